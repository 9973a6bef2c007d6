/*
 * JsonContent is built by serializing the public members of the given revision; the class keeps no
 * other state.
 */
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.Tools
{
    public class FirmwareVersionEventArgs : IEventArgs
    {
        public FirmwareVersionEventArgs(StateReps.IFirmwareRevision revision)
        {
            EventType = "FirmwareVersion";
            JsonContent = JObject.FromObject(revision);
        }
    }
}
