/*
 * Payload-free pierce event; JsonContent is an empty object, so JSON-based senders can iterate it.
 */
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.JobInformation
{
    public class PierceEventArgs : IEventArgs
    {
        public PierceEventArgs()
        {
            EventType = "Pierce";
            JsonContent = new JObject();
        }
    }
}
