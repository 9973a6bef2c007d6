using System.Runtime.InteropServices;

namespace Managed.Cs
{
  /// <summary>
  /// Sent by the EtherCAT master with OpCode.MissedUpdateWarning when it missed cycle updates.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class MissedUpdateData
  {
    public uint MissedUpdates { get; set; }
    public uint Threshold { get; set; }
  }
}
