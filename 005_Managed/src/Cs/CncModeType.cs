namespace Managed.Cs
{
  using Newtonsoft.Json;
  using Newtonsoft.Json.Converters;

  /// <summary>
  /// The possible CNC mode types.
  /// </summary>
  [JsonConverter(typeof(StringEnumConverter))]
  public enum CncModeType
  {
    /// <summary>
    /// The CNC is in a manual motion controlled mode.
    /// </summary>
    ManualMotion = 0,

    /// <summary>
    /// The CNC is in a programmed motion controlled mode.
    /// </summary>
    ProgrammedMotion = 1,

    /// <summary>
    /// The CNC is in some other controlled motion mode.
    /// </summary>
    Other = 2,

    /// <summary>
    /// The cnc is executing a rip file (which is different from programmed motion).
    /// </summary>
    Rip = 3,

    /// <summary>
    /// The CNC is in a setup controlled motion mode.
    /// </summary>
    Setup = 4,
  }
}
