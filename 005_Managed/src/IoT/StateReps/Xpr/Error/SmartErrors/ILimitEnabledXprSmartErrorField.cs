/*
 * Exposes a Limit flag that Json.NET leaves out of its output while it equals its default, false.
 */
using Newtonsoft.Json;

namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public interface ILimitEnabledXprSmartErrorField
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [System.ComponentModel.DefaultValue(false)]
        bool Limit { get; }
    }
}
