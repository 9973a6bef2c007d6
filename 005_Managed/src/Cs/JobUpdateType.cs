/*
 * Names the kinds of job update; the StringEnumConverter attribute makes Json.NET write each value
 * as its member name rather than its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Managed.Cs
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum JobUpdateType
    {
        NoAction,
        Cancelled,
        Completed,
        CodeModified,
        DurationEstimateModified,
        Error,
        Loaded,
        MachineCodeExecution,
        NameModified,
        NestModified,
        Paused,
        Resumed,
        ReturnedToStart,
        Saved,
        SpeedChange,
        Started
    }
}
