/*
 * Event args for a tool's arc time, with the cumulative time, the change since the last report,
 * the cutting process and an Initial flag; the IoT publisher drops events whose Initial flag is
 * set. EventType comes from resources.
 */
using Managed.IoT.Process.Emissions;
using Managed.Properties;
using Newtonsoft.Json.Linq;
using System;

namespace Managed.IoT.Publishers.Events.Tools
{
    public class ArcTimeEventArgs : IEventArgs
    {
        public Guid ToolGuid { get; }
        public string ToolType { get; }
        public int ArcTimeDelta { get; }
        public int ArcTime { get; }
        public EmissionsProcessInformation ProcessInformation { get; }
        public bool Initial { get; }

        public ArcTimeEventArgs(Guid toolGuid, string toolType, int arcTime, int arcTimeDelta, EmissionsProcessInformation emissionsProcessInformation, bool initial)
        {
            EventType = Resources.EventTypeEmissions;
            ToolGuid = toolGuid;
            ToolType = toolType;
            ArcTime = arcTime;
            ArcTimeDelta = arcTimeDelta;
            ProcessInformation = emissionsProcessInformation;
            Initial = initial;
            // ProcessInformation must be non-null because it is read here; Units is stored as
            // text, so generic senders turn it into a property, while the integer arc times become
            // metrics.
            JsonContent = new JObject
            {
                {"ToolType", ToolType },
                {"ArcTimeDelta", ArcTimeDelta },
                {"ArcTime", ArcTime },
                {"MaterialType", ProcessInformation.MaterialType },
                {"MaterialThickness", ProcessInformation.MaterialThickness },
                {"Units", ProcessInformation.Units.ToString() }
            };
        }
    }
}
