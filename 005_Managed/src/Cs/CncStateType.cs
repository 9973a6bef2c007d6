namespace Managed.Cs
{
  using Newtonsoft.Json;
  using Newtonsoft.Json.Converters;

  /// <summary>
  /// The cnc state type.
  /// </summary>
  [JsonConverter(typeof(StringEnumConverter))]
  public enum CncStateType
  {
    AligningJob = 0,

    AwaitingOperatorInput = 1,

    /// <summary>
    /// The cnc booting.
    /// </summary>
    Booting = 2,

    /// <summary>
    /// The cnc error.
    /// </summary>
    Error = 3,

    /// <summary>
    /// The cnc homing.
    /// </summary>
    Homing = 4,

    /// <summary>
    /// WJ only state.  Not to be confused for oscillation.
    /// </summary>
    Idle = 5,

    /// <summary>
    /// The cnc is in manual motion.  Used for OF and Plasma heads.
    /// </summary>
    ManualMotion = 6,

    Paused = 7,

    PhoenixCrash = 8,

    /// <summary>
    /// The cnc in programmed motion.
    /// </summary>
    ProgrammedMotion = 9,

    /// <summary>
    /// The start requested.
    /// </summary>
    ResumeRequested = 10,

    /// <summary>
    /// The cnc is moving to start position.
    /// </summary>
    ReturningToStart = 11,

    /// <summary>
    /// The cnc is executing a rip command.  This state will exist
    /// even if the CncRunState returned is <see cref="ProgrammedMotion"/> or
    /// <see cref="ManualMotion"/>
    /// </summary>
    Ripping = 12,

    /// <summary>
    /// The cnc is setting a process.
    /// </summary>
    SettingProcess = 13,

    /// <summary>
    /// The start requested.
    /// </summary>
    StartRequested = 14,

    /// <summary>
    /// The stop requested.
    /// </summary>
    StopRequested = 15
  }
}
