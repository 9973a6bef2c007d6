/*
 * Exposes Ecat master statistics as a publishable event. The constructor maps
 * EcatMasterStatisticsEventArgs to the OnEcatMasterStatisticsEvent handle in Events, then
 * registers with the dispatcher. After that, each AddMasterStatistics call wraps the value in
 * those args and raises the event.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Managed.Cs;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CncInformation;


namespace Managed.IoT
{
    public class EcatMasterStatisticsInformation : IEventProvider
    {
        public EcatMasterStatisticsInformation(IPublisherDispatcher publisherDispatcher)
        {
            // The event is found by its name as a string, so renaming OnEcatMasterStatisticsEvent
            // without changing this string puts a null in the list.
            Events = new Dictionary<Type, List<EventInfo>>
            {
                {
                    typeof(EcatMasterStatisticsEventArgs), 
                    new List<EventInfo> {GetType().GetEvent("OnEcatMasterStatisticsEvent")}
                }
            };

            // Registration happens after Events is built, so the dispatcher never receives this
            // provider with Events still null.
            publisherDispatcher.RegisterEventProvider(this);
        }

        public Dictionary<Type, List<EventInfo>> Events { get; }
        public event EventHandler OnEcatMasterStatisticsEvent;

        public void AddMasterStatistics(EcatMasterStatistics ecatMasterStatistics)
        {
            // With no subscribers the statistics are dropped, because nothing is stored here.
            if (OnEcatMasterStatisticsEvent != null)
                OnEcatMasterStatisticsEvent(this, new EcatMasterStatisticsEventArgs(ecatMasterStatistics));
        }
    }
}
