/*
 * Declares opaque native value types whose members are never described. Each struct has one
 * private field that no code reads and a StructLayout Size that fixes its byte count, so managed
 * code can allocate, copy and point to native objects of the right length. NativeCppClass marks
 * each one as an unmanaged type. UnsafeValueType, placed on some of them, marks types that hold an
 * unmanaged array that might overflow. ITransportProtocol2 and IVirtualDisk8 are public because
 * SDConnection returns pointers to them, and the rest stay internal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591

/// <summary>
/// The long field covers only the first bytes, and Size extends the struct to 118 bytes. Because
/// the field is private, the struct is only ever handled as a whole, by copy or by pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 118)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer118
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 130)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer130
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 134)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer134
{
    private long data;
}

/// <summary>
/// The smaller buffers follow the same rule: Size gives the byte count, including odd values such
/// as 31, and the long field fills only the start.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 31)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer31
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 33)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer33
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer35
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer36
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 37)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer37
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 38)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer38
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 39)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer39
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer40
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 41)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer41
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 42)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer42
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 43)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer43
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 45)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer45
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer47
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 49)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer49
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 50)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer50
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 51)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer51
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 53)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer53
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 58)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer58
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 62)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer62
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 66)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer66
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 68)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBuffer68
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 73)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBuffer73
{
    private long data;
}

/// <summary>
/// The NativeRecord structs hold an int field instead of a long, and Size still sets their full
/// length, 20 bytes here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeRecord20A
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeRecord36A
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeRecord12A
{
    private int data;
}

/// <summary>
/// This struct has the same size and field as NativeRecord20A but is a distinct type, so a pointer
/// to one cannot be used as a pointer to the other without an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeRecord20B
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeRecord28
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeRecord36B
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct NativeRecord44
{
    private int data;
}

/// <summary>
/// This struct likewise has the same shape as NativeRecord12A but is kept as a separate type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeRecord12B
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord
{
    private long data;

    /// <summary>
    /// The nested declaration adds no field to EHExceptionRecord, so EHParameters' 32 bytes do not
    /// count toward the outer 64. Code refers to it as EHExceptionRecord.EHParameters, and it is
    /// public with CLSCompliant(false).
    /// </summary>
    [CLSCompliant(false)]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    public struct EHParameters
    {
        private long data;
    }
}

/// <summary>
/// The handle-named structs from here are 4-byte opaque types with an int field, and only their
/// size and type identity matter to managed code.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HDC__
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HKEY__
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HRSRC__
{
    private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
    private int data;
}

/// <summary>
/// The interface-named structs from here are 8-byte opaque types with a long field, and they serve
/// as pointee types, the way SDConnection uses IVirtualDisk8* and ITransportProtocol2*.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICatRegister
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IConnectionPoint
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IConnectionPointContainer
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICreateErrorInfo
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IDispatch
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IErrorInfo
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IErrorLog
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IGlobalInterfaceTable
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IObjectWithSite
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IPersist
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IPersistStream
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IPropertyBag
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IProvideClassInfo2
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IRegistrar
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IRegistrarBase
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ISequentialStream
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IStream
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ITransportProtocol
{
    private long data;
}

/// <summary>
/// This struct is public rather than internal because SDConnection's public
/// TransportProtocolService property returns a pointer to it, and C# rejects a public member whose
/// type is less accessible.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ITransportProtocol2
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ITypeInfo
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ITypeInfo2
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ITypeLib
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IVirtualDisk
{
    private long data;
}

/// <summary>
/// This struct is public for the same reason as ITransportProtocol2, since VirtualDiskService
/// exposes IVirtualDisk8*.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct IVirtualDisk8
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[UnsafeValueType]
[NativeCppClass]
internal struct _ACCESS_ALLOWED_ACE
{
    private int data;
}

/// <summary>
/// Listing the attributes in a different order changes nothing, because attribute order does not
/// affect a type's layout.
/// </summary>
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct _ACCESS_DENIED_ACE
{
    private int data;
}

/// <summary>
/// The short field sets only the start, and Size pads the struct to 4 bytes. Unlike its neighbours
/// it carries no UnsafeValueType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct _ACE_HEADER
{
    private short data;
}

/// <summary>
/// This struct uses the same short field pattern, with Size setting 8 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _ACL
{
    private short data;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct _ACL_SIZE_INFORMATION
{
    private int data;
}

/// <summary>
/// This struct and the two after it use a long field with Size of 32 or 16 bytes and no
/// UnsafeValueType.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _COSERVERINFO
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _Collvec
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _Ctypevec
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
[NativeCppClass]
internal struct _Cvtvec
{
    private int data;
}

/// <summary>
/// Explicit layout requires every field to carry a FieldOffset, so the single long sits at offset 0
/// and Size makes up the rest of the 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _Dconst
{
    [FieldOffset(0)]
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
    private long data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _FILER_IPADDRESS_BUFFER
{
    private long data;
}

/// <summary>
/// The int field plus Size gives 8 bytes, the same total as the interface structs, which use a long
/// field instead.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _FILETIME
{
    private int data;
}

/// <summary>
/// This struct keeps the int field pattern at 16 bytes and is marked UnsafeValueType like the
/// buffers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _GUID
{
    private int data;
}

/// <summary>
/// This last struct follows the same pattern with a short field and a 64-byte Size, and its
/// reordered attributes have no effect.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct _IMAGE_DOS_HEADER
{
    private short data;
}
