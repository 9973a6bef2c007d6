/*
 * Passes the identity of each EtherCAT slave on as an EcatSlaveInformationEventArgs event. Events
 * is filled before the object registers with the publisher dispatcher. AddSlaveInfo only raises
 * OnEcatSlaveInformationEvent and stores nothing, so without a handler the info is dropped.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Managed.Cs;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CncInformation;


namespace Managed.IoT
{
    public class EcatSlaveInformation : IEventProvider
    {
        public EcatSlaveInformation(IPublisherDispatcher publisherDispatcher)
        {
            Events = new Dictionary<Type, List<EventInfo>>
            {
                {
                    typeof(EcatSlaveInformationEventArgs), 
                    new List<EventInfo> {GetType().GetEvent("OnEcatSlaveInformationEvent")}
                }
            };

            publisherDispatcher.RegisterEventProvider(this);
        }

        public Dictionary<Type, List<EventInfo>> Events { get; }
        public event EventHandler OnEcatSlaveInformationEvent;

        public void AddSlaveInfo(EcatSlaveInfo ecatSlaveInfo)
        {
            if (OnEcatSlaveInformationEvent != null)
                OnEcatSlaveInformationEvent(this, new EcatSlaveInformationEventArgs(ecatSlaveInfo));
        }
    }
}
