namespace Managed.Cs
{
  using Newtonsoft.Json;
  using Newtonsoft.Json.Converters;

  /// <summary>
  /// The cnc awaiting operator input type.
  /// </summary>
  [JsonConverter(typeof(StringEnumConverter))]
  public enum CncAwaitingOperatorInputType
  {
    NotRequested = 0,
    ReadyToCut = 1,
    ReturnToStart = 2,
  }
}
