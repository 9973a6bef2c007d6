namespace Managed.Cs
{
  /// <summary>
  /// The possible CNC modes.
  /// </summary>
  public enum CutMode
  {
    Null = -1,
    Trial = 0,
    OxyFuel,
    Plasma,
    Plasma2,
    Laser,
    WaterJet,
    MarkCut,
  }
}
