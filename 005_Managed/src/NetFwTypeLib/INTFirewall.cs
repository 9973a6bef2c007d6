/*
 * Declares the part of the Windows Firewall COM API used for rules: INetFwPolicy2 yields the
 * INetFwRules collection, which adds an INetFwRule and removes a rule by name, while INetFwRule2
 * holds the rule fields. The Guids bind each interface, and the DispIds each member, to the type
 * library, so none of those numbers may change.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
    [TypeIdentifier]
    [Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
    [ComImport]
    public interface INetFwPolicy2
    {
        [DispId(7)]
        INetFwRules Rules
        {
            // InternalCall leaves the body to COM interop, and the result comes back as an
            // interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(7)]
            get;
        }
    }

    /// <summary>
    /// Has no members; it is the parameter type of INetFwRules.Add, and INetFwRule2 inherits from
    /// it.
    /// </summary>
    [TypeIdentifier]
    [Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2")]
    [ComImport]
    public interface INetFwRule
    {
    }

    [TypeIdentifier]
    [Guid("9C27C8DA-189B-4DDE-89F7-8B39A316782C")]
    [ComImport]
    public interface INetFwRule2 : INetFwRule
    {
        /// <summary>
        /// Name is also the value INetFwRules.Remove takes; strings cross as BSTR.
        /// </summary>
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            set;
        }
        /// <summary>
        /// IP protocol number, for example 6 for TCP or 17 for UDP.
        /// </summary>
        [DispId(5)]
        int Protocol
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// A single BSTR holding the ports, such as a comma-separated list or a range.
        /// </summary>
        [DispId(6)]
        string LocalPorts
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(14)]
        bool Enabled
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(15)]
        string Grouping
        {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Bitmask of NET_FW_PROFILE_TYPE2_ flags; for example, Domain plus Private is 1 | 2 = 3.
        /// </summary>
        [DispId(16)]
        int Profiles
        {
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Uses NET_FW_ACTION_, where BLOCK is 0, ALLOW is 1, and MAX at 2 lies one past them.
        /// </summary>
        [DispId(18)]
        NET_FW_ACTION_ Action
        {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    [Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009")]
    [TypeIdentifier]
    [ComImport]
    public interface INetFwRules : System.Collections.IEnumerable
    {
        /// <summary>
        /// Accepts the base interface, so an INetFwRule2 with its fields already set can be passed
        /// in.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In][MarshalAs(UnmanagedType.Interface)]INetFwRule rule);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In][MarshalAs(UnmanagedType.BStr)] string Name);
        
    }

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_ACTION_")]
    public enum NET_FW_ACTION_
    {
        NET_FW_ACTION_BLOCK = 0,
        NET_FW_ACTION_ALLOW = 1,
        NET_FW_ACTION_MAX = 2
    }

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_PROFILE_TYPE2_")]
    public enum NET_FW_PROFILE_TYPE2_
    {
        NET_FW_PROFILE2_DOMAIN = 1,
        NET_FW_PROFILE2_PRIVATE = 2,
        NET_FW_PROFILE2_PUBLIC = 4,
        /// <summary>
        /// int.MaxValue sets every bit below the sign bit, so ALL covers 1, 2 and 4.
        /// </summary>
        NET_FW_PROFILE2_ALL = int.MaxValue
    }
}
