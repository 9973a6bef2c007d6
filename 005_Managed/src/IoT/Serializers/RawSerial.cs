/*
 * Copies a marshalable object's unmanaged memory layout into a byte array, and back into an object
 * of a given type. The array is pinned during the copy so Marshal can work on its address
 * directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Managed.IoT.Serializers
{
    public class RawSerial
    {
        public static byte[] Serialize(object anything)
        {
            int rawsize = Marshal.SizeOf(anything);
            byte[] rawdata = new byte[rawsize];
            GCHandle handle = GCHandle.Alloc(rawdata, GCHandleType.Pinned);
            IntPtr buffer = handle.AddrOfPinnedObject();
            // False means no old contents at the target are released first. The target is a
            // freshly allocated, zeroed array.
            Marshal.StructureToPtr(anything, buffer, false);
            handle.Free();
            return rawdata;
        }

        public static Object Deserialize(byte[] rawdatas, Type anytype)
        {
            // Returns null when the array is shorter than the type's unmanaged size. A longer
            // array is accepted and its trailing bytes are ignored.
            if (Marshal.SizeOf(anytype) > rawdatas.Length) return null;
            GCHandle handle = GCHandle.Alloc(rawdatas, GCHandleType.Pinned);
            IntPtr rawdata = handle.AddrOfPinnedObject();
            Object retobj = Marshal.PtrToStructure(rawdata, anytype);
            handle.Free();
            return retobj;
        }
    }
}
