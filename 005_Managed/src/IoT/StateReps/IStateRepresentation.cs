using Newtonsoft.Json;
using System;

namespace Managed.IoT.StateReps
{
    public interface IStateRepresentation
    {
        /// <summary>
        /// The date this tool has received ANY message body and has chrono'd it.
        /// </summary>
        DateTime Timestamp { get; }
        IFirmwareVersion Versions { get; }
        [JsonIgnore]
        Guid ToolGuid { get; }
    }
}
