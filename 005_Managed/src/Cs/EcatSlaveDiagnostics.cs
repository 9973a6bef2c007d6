using System.Runtime.InteropServices;

namespace Managed.Cs
{
  /// <summary>
  /// State and error counters of one EtherCAT slave, sent with OpCode.EcatSlaveDiagnostics.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class EcatSlaveDiagnostics
  {
    public uint SlaveNumber { get; set; }
    public uint AlState { get; set; }
    public uint AlStatusCode { get; set; }
    public uint RxErrors { get; set; }
    public uint LostLinks { get; set; }
  }
}
