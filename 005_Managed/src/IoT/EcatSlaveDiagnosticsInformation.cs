/*
 * Passes each EtherCAT slave diagnostics record on as an event. The constructor maps
 * EcatSlaveDiagnosticsEventArgs to OnEcatSlaveDiagnosticsEvent in Events and registers with the
 * publisher dispatcher. AddSlaveDiagnostics raises that event; nothing is kept, so a record is
 * lost when no handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Managed.Cs;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CncInformation;


namespace Managed.IoT
{
    public class EcatSlaveDiagnosticsInformation : IEventProvider
    {
        public EcatSlaveDiagnosticsInformation(IPublisherDispatcher publisherDispatcher)
        {
            Events = new Dictionary<Type, List<EventInfo>>
            {
                {
                    typeof(EcatSlaveDiagnosticsEventArgs), 
                    new List<EventInfo> {GetType().GetEvent("OnEcatSlaveDiagnosticsEvent")}
                }
            };

            publisherDispatcher.RegisterEventProvider(this);
        }

        public Dictionary<Type, List<EventInfo>> Events { get; }
        public event EventHandler OnEcatSlaveDiagnosticsEvent;

        public void AddSlaveDiagnostics(EcatSlaveDiagnostics ecatSlaveDiagnostics)
        {
            if (OnEcatSlaveDiagnosticsEvent != null)
                OnEcatSlaveDiagnosticsEvent(this, new EcatSlaveDiagnosticsEventArgs(ecatSlaveDiagnostics));
        }
    }
}
