/*
 * Event args carrying fieldbus start information under EventType FieldbusStart; the constructor
 * sets no JsonContent, so the data lives in the property.
 */
using Managed.IoT;

namespace Managed.IoT.Publishers.Events.CncInformation
{
    public class FieldbusStartEventArgs : IEventArgs
    {
        public FieldbusStartInformation.FieldbusStartInfo fieldbusStartInfo { get; }

        public FieldbusStartEventArgs(FieldbusStartInformation.FieldbusStartInfo fieldbusinfo)
        {
            EventType = "FieldbusStart";
            fieldbusStartInfo = fieldbusinfo;
        }
    }
}
