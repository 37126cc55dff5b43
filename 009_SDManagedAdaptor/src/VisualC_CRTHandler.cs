/*
 * Declares fixed-size value types marked as native C++ classes, each occupying the number of bytes
 * given by its StructLayout Size. Each struct declares a single private long field, the only
 * member visible to managed code. The remaining bytes have no managed name and can be reached only
 * through the struct's address. UnsafeValueType marks each type as holding unmanaged storage that
 * can be overrun. The types have no methods and share no state; each is just a block of bytes of
 * its own length.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using std;
using SDManagedAdaptor;
using SDManagedInterfaces;

/// <summary>
/// Size = 118 makes this struct 118 bytes long, and changing it changes the size of every field,
/// array or buffer of this type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 118)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob118
{
	/// <summary>
	/// An 8-byte long sits at the start, and Size must be at least the size of the declared fields.
	/// Every struct here therefore declares a Size of 8 or more; the smallest is 29.
	/// </summary>
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 29)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob29
{
	/// <summary>
	/// The field is private with no accessor, so code outside the struct cannot reach any of these
	/// 29 bytes by name.
	/// </summary>
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 146)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob146
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 148)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob148
{
	private long data;
}
/// <summary>
/// Each size is a distinct type even where sizes differ by one byte, so a 31-byte block cannot be
/// assigned to a variable of the 33-byte type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 31)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob31
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 33)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob33
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 34)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob34
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 35)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob35
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob36
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 37)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob37
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 38)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob38
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 39)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob39
{
	private long data;
}
/// <summary>
/// With no constructor declared, default construction zero-fills all 40 bytes, as for any struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob40
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 41)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob41
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 42)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob42
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 43)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob43
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob44
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 45)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob45
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 46)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob46
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 47)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob47
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob48
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 49)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob49
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 50)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob50
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 51)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob51
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 53)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob53
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 54)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob54
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 55)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob55
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 57)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob57
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 58)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob58
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 62)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob62
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 64)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob64
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 66)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob66
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 68)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob68
{
	private long data;
}
/// <summary>
/// Same shape as the others; only the attribute order differs, which has no effect on layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 70)]
[DebugInfoInPDB]
[UnsafeValueType]
[MiscellaneousBits(65)]
[NativeCppClass]
internal struct NativeBlob70
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 73)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob73
{
	private long data;
}
