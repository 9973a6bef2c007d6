/*
 * Exposes a SetPoint flag that Json.NET leaves out of its output while it is false.
 */
using Newtonsoft.Json;

namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public interface ISetPointEnabledXprSmartErrorField
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [System.ComponentModel.DefaultValue(false)]
        bool SetPoint { get; }
    }
}
