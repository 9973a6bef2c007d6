/*
 * Records when the application started and reports it to the publisher dispatcher. The constructor
 * maps PhoenixLaunchEventArgs to OnApplicationStartupEvent in Events and then registers with the
 * dispatcher. Each ApplicationStarted call replaces LastStartup with the time provider's current
 * time and raises the event carrying that record.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CncInformation;

namespace Managed.IoT
{
    public class ApplicationStartupInformation : IEventProvider
    {
        private readonly ITimeProvider _timeProvider;

        public ApplicationStartupInformation(ITimeProvider timeProvider, IPublisherDispatcher publisherDispatcher)
        {
            _timeProvider = timeProvider;
            // GetEvent looks the event up by this name string, so renaming the event without
            // changing the string puts null in the list.
            Events = new Dictionary<Type, List<EventInfo>>
            {
                {
                    typeof(PhoenixLaunchEventArgs),
                    new List<EventInfo> {GetType().GetEvent("OnApplicationStartupEvent")}
                }
            };

            publisherDispatcher.RegisterEventProvider(this);
        }

        public Dictionary<Type, List<EventInfo>> Events { get; }
        public event EventHandler OnApplicationStartupEvent;

        public StartupInfo LastStartup { get; private set; }

        public void ApplicationStarted()
        {
            // LastStartup is set even when no handler is attached, so it keeps the latest start
            // either way.
            LastStartup = new StartupInfo { StartTime = _timeProvider.Now };
            if (OnApplicationStartupEvent != null)
                OnApplicationStartupEvent(this, new PhoenixLaunchEventArgs(LastStartup));
        }

        public class StartupInfo
        {
            // A field: the event then has one property and nothing to report, which Application Insights sends as is.
            public DateTime StartTime;
        }
    }
}
