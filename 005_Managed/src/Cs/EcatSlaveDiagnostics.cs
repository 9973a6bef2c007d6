using System.Runtime.InteropServices;

namespace Managed.Cs
{
  /// <summary>
  /// State and error counters of one EtherCAT slave, sent with OpCode.EcatSlaveDiagnostics.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class EcatSlaveDiagnostics
  {
    public uint SlaveNumber;
    public uint AlState;
    public uint AlStatusCode;
    public uint RxErrors;
    public uint LostLinks;
  }
}
