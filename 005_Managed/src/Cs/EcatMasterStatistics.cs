using System.Runtime.InteropServices;

namespace Managed.Cs
{
  /// <summary>
  /// Frame counters of the EtherCAT master, sent with OpCode.EcatMasterStatistics.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class EcatMasterStatistics
  {
    public uint FramesSent;
    public uint FramesReceived;
    public uint FramesLost;
    public uint WorkingCounterErrors;
  }
}
