using System;

namespace Managed.Shared
{
    /// <summary>
    /// Tells ApplicationInsightsReflection how to report a class or property: the key a class's
    /// values are reported under, whether a class is reported only when it changes, and which
    /// properties are left out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class AppInsightsAttribute : Attribute
    {
        public string Key { get; set; }
        public bool ReportOnChange { get; set; }
        public bool Ignore { get; set; }
    }
}
