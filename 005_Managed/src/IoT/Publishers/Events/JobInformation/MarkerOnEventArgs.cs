/*
 * Payload-free marker-on event; JsonContent is an empty object, so JSON-based senders can still
 * iterate it.
 */
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.JobInformation
{
    public class MarkerOnEventArgs : IEventArgs
    {
        public MarkerOnEventArgs()
        {
            EventType = "Marker On";
            JsonContent = new JObject();
        }
    }
}
