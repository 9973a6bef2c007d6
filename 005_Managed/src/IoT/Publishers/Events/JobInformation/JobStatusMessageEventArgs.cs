/*
 * Event args for a job status text; JsonContent copies the text under Message at construction, so
 * setting Message later does not change it.
 */
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.JobInformation
{
    public class JobStatusMessageEventArgs : IEventArgs
    {
        public string Message { get; set; }

        public JobStatusMessageEventArgs(string message)
        {
            EventType = "JobStatusMessage";
            Message = message;
            JsonContent = new JObject
            {
                new JProperty("Message", Message)
            };
        }
    }
}
