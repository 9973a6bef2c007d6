using System;
using System.Text;

namespace Managed.Cs
{
  /// <summary>
  /// Identity of one EtherCAT slave, sent with OpCode.EcatSlaveInfo: five uints, then the name in ASCII
  /// up to a NUL or the end of the datagram.
  /// </summary>
  public class EcatSlaveInfo
  {
    public uint SlaveNumber { get; set; }
    public uint VendorId { get; set; }
    public uint ProductCode { get; set; }
    public uint RevisionNumber { get; set; }
    public uint SerialNumber { get; set; }
    public string Name { get; set; }

    public static EcatSlaveInfo Deserialize(byte[] data)
    {
      var nameLength = Array.IndexOf(data, (byte)0, 20);
      return new EcatSlaveInfo
      {
        SlaveNumber = BitConverter.ToUInt32(data, 0),
        VendorId = BitConverter.ToUInt32(data, 4),
        ProductCode = BitConverter.ToUInt32(data, 8),
        RevisionNumber = BitConverter.ToUInt32(data, 12),
        SerialNumber = BitConverter.ToUInt32(data, 16),
        Name = Encoding.ASCII.GetString(data, 20, (nameLength < 0 ? data.Length : nameLength) - 20)
      };
    }
  }
}
