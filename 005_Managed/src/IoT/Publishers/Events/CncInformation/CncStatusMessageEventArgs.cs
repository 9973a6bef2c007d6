/*
 * Event args for a CNC status text; JsonContent copies the text under Message at construction, so
 * setting Message later does not change it.
 */
using Newtonsoft.Json.Linq;


namespace Managed.IoT.Publishers.Events.CncInformation
{
    public class CncStatusMessageEventArgs : IEventArgs
    {
        public string Message { get; set; }

        public CncStatusMessageEventArgs(string message)
        {
            EventType = "CncStatusMessage";
            Message = message;
            JsonContent = new JObject
            {
                new JProperty("Message", Message)
            };
        }
    }
}
