/*
 * Internal event args wrapping one EcatSlaveInfo; the constructor sets no JsonContent, only
 * EventType and the property.
 */
using Managed.Cs;

namespace Managed.IoT.Publishers.Events.CncInformation
{
    class EcatSlaveInformationEventArgs : IEventArgs
    {
        public EcatSlaveInfo SlaveInfo { get; }

        public EcatSlaveInformationEventArgs(EcatSlaveInfo info)
        {
            EventType = "EcatSlaveInformation";
            SlaveInfo = info;
        }
    }
}
