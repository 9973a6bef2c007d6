/*
 * Event args for the selected cut mode; the mode is also stored in JsonContent under the key
 * CutMode for JSON-based senders.
 */
using Managed.Cs;
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.CncInformation
{
    public class CutModeEventArgs : IEventArgs
    {
        public CutMode Mode { get; }

        public CutModeEventArgs(CutMode mode)
        {
            EventType = "CutMode";
            Mode = mode;
            JsonContent = new JObject
            {
                new JProperty("CutMode", Mode)
            };
        }
    }
}
