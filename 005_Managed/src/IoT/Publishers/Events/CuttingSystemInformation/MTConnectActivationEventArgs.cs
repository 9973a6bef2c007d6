/*
 * Event args for whether MTConnect is active; JsonContent is left as an empty object, so IsActive
 * reaches telemetry through the property.
 */
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.CuttingSystemInformation
{
    public class MTConnectActivationEventArgs : IEventArgs
    {
        public bool IsActive{ get; }

        public MTConnectActivationEventArgs(bool isActive)
        {
            EventType = "MTConnectState";
            IsActive = isActive;
            JsonContent = new JObject();
        }
    }
}
