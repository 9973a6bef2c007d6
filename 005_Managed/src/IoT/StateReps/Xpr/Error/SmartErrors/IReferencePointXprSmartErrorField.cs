/*
 * Exposes a ReferencePoint flag omitted from Json.NET output when false, using plain Ignore rather
 * than IgnoreAndPopulate.
 */
using Newtonsoft.Json;

namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public interface IReferencePointXprSmartErrorField
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(false)]
        bool ReferencePoint { get; }
    }
}
