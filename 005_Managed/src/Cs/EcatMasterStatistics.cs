using System.Runtime.InteropServices;

namespace Managed.Cs
{
  /// <summary>
  /// Frame counters of the EtherCAT master, sent with OpCode.EcatMasterStatistics.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class EcatMasterStatistics
  {
    public uint FramesSent { get; set; }
    public uint FramesReceived { get; set; }
    public uint FramesLost { get; set; }
    public uint WorkingCounterErrors { get; set; }
  }
}
