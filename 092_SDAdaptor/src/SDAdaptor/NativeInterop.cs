using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The native disk-info and protocol-info records, opaque like the structs in SnapDrive.Pelnetia.Interfaces.cs: only
/// pointers to them are passed through.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _VD_INFO
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _PROTOCOLINFO
{
    private long data;
}

namespace SDAdaptor
{
    /// <summary>The native helper functions the adaptor calls, over the runtime's marshalling allocators.</summary>
    internal static unsafe class Methods
    {
        /// <summary>COM is not initialized by this managed adaptor, so there is nothing to undo.</summary>
        internal static void CoUninitialize()
        {
        }

        internal static void CoTaskMemFree(void* p) => Marshal.FreeCoTaskMem((IntPtr)p);

        internal static void SysFreeString(char* s) => Marshal.FreeBSTR((IntPtr)s);

        /// <summary>The records are one block from the task allocator.</summary>
        internal static void FreeVDInfo(_VD_INFO* info, uint count) => Marshal.FreeCoTaskMem((IntPtr)info);
    }

    public partial class SDConnection
    {
        /// <summary>Drops the interface pointers; the objects behind them belong to the host's service.</summary>
        public unsafe void Disconnect()
        {
            sdTransportProtocol = null;
            sdSrvr = null;
        }
    }

    public partial class VDInfoMarshaler
    {
        /// <summary>The native pointer is handed on boxed, as MarshalManagedToNative expects it back.</summary>
        public virtual object MarshalNativeToManaged(IntPtr pNativeData) => pNativeData;
    }

    public partial class TransportProtocolInfoMarshaler
    {
        public virtual object MarshalNativeToManaged(IntPtr pNativeData) => pNativeData;

        /// <summary>The opaque record holds no members this adaptor allocated.</summary>
        private unsafe void CleanUpProtocolInfoMembers(_PROTOCOLINFO* p)
        {
        }

        /// <summary>Frees count records, members first, then the block that holds them.</summary>
        private unsafe void CleanUpTransportProtocolInfo(_PROTOCOLINFO* p, uint count)
        {
            if (p == null)
            {
                return;
            }
            for (uint i = 1; i < count; i++)
            {
                this.CleanUpProtocolInfoMembers(p + i);
            }
            this.CleanUpTransportProtocolInfo(p);
        }
    }
}
