/*
 * Notes each field-bus start and reports it to the publisher dispatcher. The constructor maps
 * FieldbusStartEventArgs to OnFieldbusStartEvent and registers this object once. FieldbusStarted
 * can be called on every start: each call overwrites LastFieldbusStart with the time provider's
 * current time, then raises the event with that record.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CncInformation;

namespace Managed.IoT
{
    public class FieldbusStartInformation : IEventProvider
    {
        private readonly ITimeProvider _timeProvider;

        public FieldbusStartInformation(ITimeProvider timeProvider, IPublisherDispatcher publisherDispatcher)
        {
            _timeProvider = timeProvider;
            // The event is found by its name string; if the event is renamed without updating this
            // string, the list holds null.
            Events = new Dictionary<Type, List<EventInfo>>
            {
                {
                    typeof(FieldbusStartEventArgs),
                    new List<EventInfo> {GetType().GetEvent("OnFieldbusStartEvent")}
                }
            };

            publisherDispatcher.RegisterEventProvider(this);
        }

        public Dictionary<Type, List<EventInfo>> Events { get; }
        public event EventHandler OnFieldbusStartEvent;

        public FieldbusStartInfo LastFieldbusStart { get; private set; }

        public void FieldbusStarted()
        {
            // The record is built before the handler check, so LastFieldbusStart stays current
            // even with no handler.
            LastFieldbusStart = new FieldbusStartInfo { StartTime = _timeProvider.Now };
            if (OnFieldbusStartEvent != null)
                OnFieldbusStartEvent(this, new FieldbusStartEventArgs(LastFieldbusStart));
        }

        public class FieldbusStartInfo
        {
            // A field: the event then has one property and nothing to report, which Application Insights sends as is.
            public DateTime StartTime;
        }
    }
}
