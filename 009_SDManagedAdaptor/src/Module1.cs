/*
 * Declares the native functions and the fixed-address static fields that other parts of Module1
 * use to reach unmanaged code. No method here has a managed body, so every call leaves the
 * runtime. DllImport declarations bind exports of STRSAFE.dll or MSVCR100.dll by entry-point
 * string. The remaining declarations carry only PreserveSig and Unmanaged and name no library.
 * Callers hold native objects (NativeStringHandle*, NarrowString*, Bundle* and the many structure
 * pointers) as raw addresses, pass them in, and get addresses back, so ownership and lifetime stay
 * with the caller. The static fields are shared by every caller, and nothing in this class orders
 * or locks access to them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for its whole lifetime, so native
	/// code can be handed a pointer to it and keep using that pointer. The same holds for every
	/// field below.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ActiveState;

	/// <summary>
	/// A managed bool takes one byte at its fixed address, so native code reading it through a
	/// pointer must read a single byte, not a four-byte BOOL.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsReady;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State PendingState;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State FinalState;

	[FixedAddressValueType]
	internal static int RetryCount;

	[FixedAddressValueType]
	internal static int MaxRetries;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ResetState;

	/// <summary>
	/// A 64-bit unsigned count, stored beside the two function-pointer slots that follow.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Points at a slot holding an unmanaged-style function pointer of type delegate*&lt;void&gt;,
	/// which takes no arguments and returns nothing. Dereferencing this field once gives the
	/// callable pointer.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Same element type as the field above, so both fields can address slots of one array of
	/// parameterless function pointers.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static int ErrorCode;

	/// <summary>
	/// The field's own address is fixed; the void* value stored in it can still be changed by any
	/// code that writes it.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ContextHandle;

	/// <summary>
	/// Every DllImport below follows this pattern. The export is found by the EntryPoint string,
	/// not by the C# method name. Cdecl makes the caller pop the arguments. With SetLastError, the
	/// runtime saves the thread's last native error right after the call, so
	/// Marshal.GetLastWin32Error can read it. With ExactSpelling false and the default Ansi
	/// character set, the runtime may also try the name with an A suffix. Pointer parameters are
	/// blittable, so [In] and [Out] on them only record direction, and the address passes
	/// unchanged.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?toupper@?5??getchar@@YAHXZ@YADDABV?$ctype@D@locale@std@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NarrowString* Append([In] [Out] NarrowString* p0, sbyte* p1);

	/// <summary>
	/// Overload of Append whose second argument is a NarrowString* instead of an sbyte*. C# picks
	/// between the two by the static pointer type, so a bare null literal in that position is
	/// ambiguous and will not compile. SuppressUnmanagedCodeSecurity, here as on every declaration,
	/// drops the per-call stack walk for unmanaged-code permission on .NET Framework.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?toupper@?5??getchar@@YAHXZ@YADAB$$QAD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NarrowString* Append([In] [Out] NarrowString* p0, [In] NarrowString* p1);

	/// <summary>
	/// Returns nothing. The only status the runtime records for this call is the last-error value
	/// it saves because of SetLastError.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?toupper@?5??getchar@@YAHXZ@YAXABD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseHandle([In] NarrowString* p0);

	/// <summary>
	/// Returns an address into native memory. The managed side gets only the pointer, so the bytes
	/// are read in place. For example, new string(sbyte*) copies them up to the first zero byte.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?toupper@?5??getchar@@YAHXZ@YAPADABD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* GetCharPointer([In] NarrowString* p0);

	/// <summary>
	/// Binds the same decorated export as Assign, ReleaseWide, both Concatenate forms, GetWideData,
	/// Combine, AllocateMemory2, Duplicate, Insert, ClearWide and GetLength. Each declaration
	/// changes only how its managed arguments are pushed and how the return value is read. Here the
	/// second argument is a ushort* to UTF-16 code units.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* AssignFromWide([In] [Out] NativeStringHandle* p0, [In] ushort* p1);

	/// <summary>
	/// Both arguments are NativeStringHandle* addresses. The result is typed as the same pointer
	/// kind, but the native code decides which address it returns.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* Assign([In] [Out] NativeStringHandle* p0, [In] NativeStringHandle* p1);

	/// <summary>
	/// Because cdecl callers clean the stack themselves, this one-argument declaration and the
	/// two-argument ones on the same export never unbalance the stack, whatever the export reads.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseWide([In] NativeStringHandle* p0);

	/// <summary>
	/// Overloaded by the ushort* Concatenate further down, so a null literal as the second argument
	/// cannot be resolved between the two.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* Concatenate([In] [Out] NativeStringHandle* p0, [In] NativeStringHandle* p1);

	/// <summary>
	/// Binds a different decorated export from the group around it. p0 is marked [Out]: the caller
	/// supplies storage of NativeStringHandle size for the native side to fill, and p1 is the
	/// handle read from.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "??0?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QAE@ABV01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* CopyConstruct([Out] NativeStringHandle* p0, [In] NativeStringHandle* p1);

	/// <summary>
	/// Returns a ushort* into native memory. Casting it to char* and calling new string(char*)
	/// copies the UTF-16 units up to the first zero unit.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* GetWideData([In] NativeStringHandle* p0);

	/// <summary>
	/// Same calling shape as Assign, but with Bundle* addresses. The result pointer is whatever the
	/// native side hands back.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern Bundle* Combine([In] [Out] Bundle* p0, [In] Bundle* p1);

	/// <summary>
	/// The size argument is a C# ulong, which is 64 bits in every process, and the result is an
	/// untyped address.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* AllocateMemory2(ulong p0);

	/// <summary>
	/// Laid out like the Win32 LocalFree. Under that contract a null result means success, and
	/// getting the handle back means the free failed.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "LocalFree", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* LocalFree([In] void* p0);

	/// <summary>
	/// Takes no arguments and returns a plain int straight from the export.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Takes one untyped pointer and returns an int, with no translation by the marshaler.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow([In] void* p0);

	/// <summary>
	/// Under the Win32 contract, the critical section must have been initialized, and no thread may
	/// own it or wait on it at this point. It must not be entered again afterwards unless it is
	/// re-initialized.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DeleteCriticalSection([Out] _RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// Under the Win32 contract a null BSTR is accepted and ignored, which is why the parameter is
	/// marked optional.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "SysFreeString", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SysFreeString([In] [Optional] ushort* p0);

	/// <summary>
	/// Laid out like the OLE SysStringByteLen, which returns the byte length without the
	/// terminator. A BSTR holding "abc" gives 6, and a null BSTR gives 0.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "SysStringByteLen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SysStringByteLen([In] [Optional] ushort* p0);

	/// <summary>
	/// Laid out like the MSVC runtime _CxxThrowException: the thrown object's address, then its
	/// throw description. Under that contract the call does not return normally.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException([In] void* p0, [In] _s__ThrowInfo* p1);

	/// <summary>
	/// The result is an HRESULT returned as a plain int. Nothing turns a failure into an exception,
	/// so the caller must test the sign: negative means failure.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "OleRun", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int OleRun([In] IUnknown* p0);

	/// <summary>
	/// Has no DllImport, so no library or entry point is named here. PreserveSig keeps the native
	/// signature as written, so the int argument is passed through untouched.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _com_issue_error([In] int p0);

	/// <summary>
	/// Takes the same untyped pointer kind that __CxxRegisterExceptionObject receives as its first
	/// argument, plus an int.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject([In] void* p0, int p1);

	/// <summary>
	/// delete is an ordinary identifier in C#, not a keyword, so this name needs no @ escape.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "delete", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete([In] void* p0);

	/// <summary>
	/// Under the Win32 GlobalUnlock contract, each call lowers the lock count by one. It returns
	/// nonzero while the object stays locked and 0 once the count reaches zero, so a block locked
	/// twice returns nonzero on the first unlock and 0 on the second.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GlobalUnlock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GlobalUnlock([In] [Optional] void* p0);

	/// <summary>
	/// Under the OLE contract, the medium is freed according to its type, or its release object is
	/// called when one is set.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "ReleaseStgMedium", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseStgMedium([In] [Out] tagSTGMEDIUM* p0);

	/// <summary>
	/// Four arguments, three of them untyped pointers, and a raw int result. The marshaler converts
	/// none of them.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter([In] void* p0, [In] void* p1, int p2, [In] void* p3);

	/// <summary>
	/// Binds a decorated export that has its own name, separate from the large shared group. It
	/// takes one optional untyped pointer.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?release@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QAEXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void FreeBlock([In] [Optional] void* p0);

	/// <summary>
	/// Takes no arguments and returns nothing. Only the side effects of the native export matter.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	/// <summary>
	/// Under the Win32 Sleep contract the argument is in milliseconds, and 0 gives up the rest of
	/// the current time slice.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	/// <summary>
	/// Under the OLE contract this only sets the variant type to empty and frees nothing. Calling
	/// it on a variant that already holds a BSTR or interface loses that value without releasing
	/// it.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "VariantInit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VariantInit([In] tagVARIANT* p0);

	/// <summary>
	/// Under the OLE contract p1 bytes are copied from p0 with no character conversion, and a
	/// terminator is added. Two bytes in give a BSTR whose SysStringByteLen is 2.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "SysAllocStringByteLen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* SysAllocStringByteLen([In] sbyte* p0, uint p1);

	/// <summary>
	/// Returns an int and takes two untyped pointers, the first marked in-out so the native side
	/// may write through it.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject([In] [Out] void* p0, [In] void* p1);

	/// <summary>
	/// Under the OLE contract the destination is cleared before the copy. The destination must
	/// therefore already be initialized, for example by VariantInit, or the clear acts on garbage.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "VariantCopy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VariantCopy([In] [Out] tagVARIANT* p0, [In] tagVARIANT* p1);

	/// <summary>
	/// Under the Win32 contract each successful lock raises the lock count and returns the first
	/// byte of the block. It needs a matching GlobalUnlock; a null result means failure.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GlobalLock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GlobalLock([In] [Optional] void* p0);

	/// <summary>
	/// Under the Win32 contract, registering the same name again returns the same identifier, and 0
	/// means failure.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegisterClipboardFormatW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint RegisterClipboardFormatW([In] [Optional] ushort* p0);

	/// <summary>
	/// No DllImport: a byte count as a 64-bit ulong in, an untyped address out, with the signature
	/// kept as written.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* AllocateRaw(ulong p0);

	/// <summary>
	/// Laid out like the COM CoCreateInstance: the class id, an optional outer object, the context
	/// flags, the interface id, and a slot that receives the interface pointer. A non-negative
	/// HRESULT means the caller now owns one reference in that slot.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "CoCreateInstance", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CoCreateInstance([In] _GUID* p0, [In] [Optional] IUnknown* p1, uint p2, [In] _GUID* p3, void** p4);

	/// <summary>
	/// The first of three CopyException overloads that all bind the same export. They differ only
	/// in the second argument: an exception pointer here, an sbyte** in the next, and none in the
	/// third.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "??0exception@std@@QAE@ABQBD@T01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* CopyException([Out] std.exception* p0, [In] [Optional] std.exception* p1);

	/// <summary>
	/// The sbyte** form. A null literal as the second argument would be ambiguous with the
	/// exception-pointer overload above.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "??0exception@std@@QAE@ABQBD@T01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* CopyException([Out] std.exception* p0, [In] [Optional] sbyte** p1);

	/// <summary>
	/// Passes only the target storage, so the export reads whatever the caller has left in the
	/// second argument slot of the stack.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "??0exception@std@@QAE@ABQBD@T01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* CopyException([Out] std.exception* p0);

	/// <summary>
	/// Takes the same std.exception* kind that the CopyException overloads fill, and returns
	/// nothing.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "??1exception@std@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseException([In] std.exception* p0);

	/// <summary>
	/// A single in-out handle pointer in, and the same pointer kind out.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* Duplicate([In] [Out] NativeStringHandle* p0);

	/// <summary>
	/// Second overload of Concatenate, taking an optional ushort* of UTF-16 units instead of
	/// another handle.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* Concatenate([In] [Out] NativeStringHandle* p0, [In] [Optional] ushort* p1);

	/// <summary>
	/// Same shape as the ushort* Concatenate: a handle to update and an optional wide-string
	/// pointer.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* Insert([In] [Out] NativeStringHandle* p0, [In] [Optional] ushort* p1);

	/// <summary>
	/// One handle pointer in, no result. Any effect is on the native object at that address.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ClearWide([In] NativeStringHandle* p0);

	/// <summary>
	/// Returns a 64-bit ulong length. p0 carries no direction attribute, which changes nothing for
	/// a blittable pointer.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?copy@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEIPAGII@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong GetLength(NativeStringHandle* p0);

	/// <summary>
	/// Under the COM contract, a 0-byte request still returns a valid pointer, and failure returns
	/// null. The block must be freed with CoTaskMemFree or resized with CoTaskMemRealloc, never
	/// with free or LocalFree.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "CoTaskMemAlloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CoTaskMemAlloc(ulong p0);

	/// <summary>
	/// Laid out like the CRT case-insensitive wide compare: negative, zero or positive by order.
	/// "ABC" against "abd" gives a negative result because c sorts before d once case is ignored.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "wcsicmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcsicmp([In] ushort* p0, [In] ushort* p1);

	/// <summary>
	/// Under the COM contract a null pointer is accepted and nothing happens.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "CoTaskMemFree", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CoTaskMemFree([In] [Optional] void* p0);

	/// <summary>
	/// MarshalAs U1 makes the runtime read a single byte from the native return, where 0 means
	/// false and any other value true. Without it, bool marshals as a four-byte value, and stray
	/// upper bytes could turn false into true.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?empty@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBE_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool IsEqualTo([In] NativeStringHandle* p0, [In] [Optional] ushort* p1);

	/// <summary>
	/// Laid out like the CRT _itow: the value, the output buffer, then the radix. Under that
	/// contract 255 with radix 16 writes "ff" plus a terminator, and the buffer must be large
	/// enough, since no size is passed.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "_itow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* _itow(int p0, ushort* p1, int p2);

	/// <summary>
	/// Takes no arguments and returns a pointer to a ResourceLoader object owned on the native
	/// side.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?NewInstance@ResourceLoader@I18N@GaldaLor@@SAPAV123@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern GaldaLor.I18N.ResourceLoader* GetResourceLoader();

	/// <summary>
	/// Three arguments: an in-out handle, a ResourceLoader.EnumApp value passed by value at its
	/// enum width, and a second handle pointer.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?NewInstance@ResourceLoader@I18N@GaldaLor@@SAPAV123@PAU?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@W4EnumApp@123@VBString@23@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern GaldaLor.I18N.ResourceLoader* OpenResourceLoader([In] [Out] NativeStringHandle* p0, GaldaLor.I18N.ResourceLoader.EnumApp p1, NativeStringHandle* p2);

	/// <summary>
	/// The ResourceLoader pointer is marked [Out], and the EnumLocale value is passed by value. The
	/// result is a module-handle pointer.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?LoadResource@ResourceLoader@I18N@GaldaLor@@AAEPAUHINSTANCE__@@W4EnumLocale@123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* GetLocaleHandle([Out] GaldaLor.I18N.ResourceLoader* p0, GaldaLor.I18N.ResourceLoader.EnumLocale p1);

	/// <summary>
	/// Seven arguments, with three 32-bit uints before and one after the output buffer p4. The
	/// runtime passes all of them exactly as typed to the decorated export.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?GetNLSMessage@ResourceLoader@I18N@GaldaLor@@SIKKKPAGPAU?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint FormatMessageW(uint p0, [In] [Optional] void* p1, uint p2, uint p3, [Out] ushort* p4, uint p5, [In] [Optional] sbyte** p6);

	/// <summary>
	/// One wide-string pointer in, a module-handle pointer out. The export is the decorated name
	/// given, not one named after this method.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?LoadLocaleResource@ResourceLoader@I18N@GaldaLor@@AAEXW4EnumLocale@123@W4EnumLoadLocale@123@PAU?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* LoadLibraryW(ushort* p0);

	/// <summary>
	/// Takes a module-handle pointer and returns an int status, which is passed through without
	/// translation.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?GetString@ResourceLoader@I18N@GaldaLor@@QAE?AV?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@IIIPAG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FreeLibrary([In] HINSTANCE__* p0);

	/// <summary>
	/// Under the OLE contract p0 is reserved and must be 0. S_FALSE, a non-negative result, means
	/// no error object exists. On success the caller owns one reference to the object written at
	/// p1.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetErrorInfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetErrorInfo(uint p0, [Out] IErrorInfo** p1);

	/// <summary>
	/// The first of many CleanUp overloads. Each takes a different structure pointer, and the call
	/// is chosen at compile time by the argument's static pointer type. That also means
	/// CleanUp(null) is ambiguous and will not compile without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _HyperVSystemDetails2* p0);

	/// <summary>
	/// Shares its parameter type with ReleaseSysInfo further down. The two names do not compete in
	/// overload resolution, so each call picks its target by name alone.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_SYS_INFO_BUFFER* p0);

	/// <summary>
	/// Laid out like the Win32 GetComputerNameW: p1 holds the buffer capacity in characters on
	/// input and, on success, the count written without the terminator.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetComputerNameW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetComputerNameW([Out] [Optional] ushort* p0, uint* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _AUTH_PARAMS* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SD_ISCSI_SESSION* p0);

	/// <summary>
	/// Binds a decorated export outside the large shared group: an in-out handle and a wide-string
	/// pointer in, a handle pointer out.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "?assign@?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QBEAAV123@PBGI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeStringHandle* Extract([In] [Out] NativeStringHandle* p0, [In] ushort* p1);

	/// <summary>
	/// Has its own name and an extra uint beside the pointer, so it never takes part in CleanUp
	/// overload resolution.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUpVirtualDiskInfo2([Out] _VD_INFO_2* p0, uint p1);

	/// <summary>
	/// Laid out like the CRT wcscpy_s: destination, its capacity in characters, then source. The
	/// capacity travels as a 64-bit ulong, and a nonzero result is an error code.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "wcscpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcscpy_s([Out] [Optional] ushort* p0, ulong p1, ushort* p2);

	/// <summary>
	/// Takes the structure pointer plus a uint, like CleanUpVirtualDiskInfo2, but for the non-2
	/// structure.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUpVirtualDiskInfo([Out] _VD_INFO* p0, uint p1);

	/// <summary>
	/// Under the CRT wcscat_s contract, the capacity counts the whole buffer, including text
	/// already in it. A 10-character buffer holding "abc" can take "defghi" (3+6+1 = 10) but not
	/// "defghij".
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "wcscat_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcscat_s([Out] [Optional] ushort* p0, ulong p1, ushort* p2);

	/// <summary>
	/// Like GetComputerNameW, but with a leading _COMPUTER_NAME_FORMAT value that selects which
	/// name is returned.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetComputerNameExW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetComputerNameExW(_COMPUTER_NAME_FORMAT p0, [Out] [Optional] ushort* p1, uint* p2);

	/// <summary>
	/// The narrow-character twin of wcscpy_s: the capacity counts bytes and includes the
	/// terminator.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "strcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s([Out] [Optional] sbyte* p0, ulong p1, sbyte* p2);

	/// <summary>
	/// Under the Win32 contract the FILETIME counts 100-nanosecond intervals since 1601 in UTC. The
	/// converted fields are written into the _SYSTEMTIME at p1, and 0 means failure.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "FileTimeToSystemTime", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FileTimeToSystemTime([In] _FILETIME* p0, [In] [Out] _SYSTEMTIME* p1);

	/// <summary>
	/// Laid out like the Win32 GetTimeFormatW: locale, flags, time, optional format, output buffer,
	/// and its size in characters. A size of 0 returns the required length instead of writing.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetTimeFormatW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetTimeFormatW(uint p0, uint p1, [In] _SYSTEMTIME* p2, [In] [Optional] ushort* p3, [Out] [Optional] ushort* p4, int p5);

	/// <summary>
	/// _PROTOCOLINFO and the _PROTOCOLINFO__BUFFER overload below are distinct pointer types, so
	/// passing one where the other is expected does not compile without an explicit cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _PROTOCOLINFO* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _PROTOCOLINFO__BUFFER* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _tagHolePunchInfoArray* p0);

	/// <summary>
	/// Like every CleanUp overload, this returns nothing, so the caller has no status to check
	/// after it.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SNAPSHOT_DRIVE_INPUT* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SPACE_RES_MON_SETTINGS* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _ISCSI_PORTAL_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_CONNECT_PARAM* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_CREATE_PARAM* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_MSCS_NODE_INITIATORS_ARRAY* p0);

	/// <summary>
	/// The array-style structures (_VOLUMEINFO_ARRAY, _FILEINFO_ARRAY and the rest) each have their
	/// own overload, so adding a new structure type needs a new declaration before CleanUp will
	/// accept it.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VOLUMEINFO_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _FILEINFO_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SD_ISCSI_CONNECTION_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SD_EVTETO_ISCSI_ADAPTER_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _ISCSI_EVTETO_DRIVER_PROP* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SD_MSFT_ISCSI_ADAPTER_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SD_CONNECTED_ISCSI_TARGET_ARRAY* p0);

	/// <summary>
	/// Takes the same _VD_SYS_INFO_BUFFER* as one of the CleanUp overloads but has its own name.
	/// Callers choose between the two explicitly.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseSysInfo([In] [Out] _VD_SYS_INFO_BUFFER* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_INITIATOR_ARRAY* p0);

	/// <summary>
	/// ReleaseDriverPropBuffer further down takes this same _VD_DRIVER_PROP_BUFFER* type under a
	/// different name.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_DRIVER_PROP_BUFFER* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _ISCSI_TARGET_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _ISCSI_MSFT_DRIVER_PROP* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_ISCSI_INITIATOR* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_FCP_ADAPTER_PROP_BUFFER* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _tagIGroupInfoArray* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_FCP_PORT_PROP_BUFFER* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _PREFERRED_IP_ADDRESS_BUFFER* p0);

	/// <summary>
	/// Single-structure and array overloads sit side by side, for example _tagIGroupInfo and
	/// _tagIGroupInfoArray. The argument's declared type alone decides which one runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _SNAPLIST3* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_VS_DATASTORE* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_PATH_INFO_ARRAY* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_SHARED_RES_INFO* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_CONNECT_INFO* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_CREATE_INFO* p0);

	/// <summary>
	/// Under the Win32 contract a null time-zone pointer means the currently active time zone. The
	/// UTC input at p1 is converted into p2, and 0 means failure.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "SystemTimeToTzSpecificLocalTime", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SystemTimeToTzSpecificLocalTime([In] [Optional] _TIME_ZONE_INFORMATION* p0, [In] _SYSTEMTIME* p1, [Out] _SYSTEMTIME* p2);

	/// <summary>
	/// Same argument layout as GetTimeFormatW, including the rule that a size of 0 returns the
	/// required length.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetDateFormatW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetDateFormatW(uint p0, uint p1, [In] _SYSTEMTIME* p2, [In] [Optional] ushort* p3, [Out] [Optional] ushort* p4, int p5);

	/// <summary>
	/// Under the CRT memmove_s contract the source and destination may overlap, and the copy is
	/// refused with an error code when the count exceeds the destination size.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "memmove_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memmove_s([Out] void* p0, ulong p1, void* p2, ulong p3);

	/// <summary>
	/// Laid out like the Win32 RegSetValueExW: key, value name, reserved 0, value type, data, and
	/// data size in bytes. For a string value the size includes the terminator, so "ab" takes 6
	/// bytes.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegSetValueExW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegSetValueExW([In] HKEY__* p0, [In] [Optional] ushort* p1, uint p2, uint p3, [In] byte* p4, uint p5);

	/// <summary>
	/// Under the Win32 contract, a key handle from RegOpenKeyExW or RegCreateKeyExW is closed here
	/// exactly once. The result is a status code, where 0 means success.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegCloseKey", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegCloseKey([In] HKEY__* p0);

	/// <summary>
	/// Under the Win32 contract the index p1 starts at 0 and rises by one per call, until the
	/// status ERROR_NO_MORE_ITEMS (259) comes back. p3 holds the name buffer capacity in characters
	/// on input.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegEnumKeyExW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegEnumKeyExW([In] HKEY__* p0, uint p1, [Out] ushort* p2, uint* p3, [In] [Out] [Optional] uint* p4, [Out] [Optional] ushort* p5, [In] [Out] [Optional] uint* p6, [Out] [Optional] _FILETIME* p7);

	/// <summary>
	/// Under the Win32 contract, at a terminator the same pointer is returned, so a loop on this
	/// call must also test for the zero unit.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "CharNextW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* CharNextW([In] ushort* p0);

	/// <summary>
	/// A case-insensitive wide compare returning negative, zero or positive, with the second
	/// pointer marked optional.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "lstrcmpiW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lstrcmpiW([In] ushort* p0, [In] [Optional] ushort* p1);

	/// <summary>
	/// Laid out like the Win32 RegOpenKeyExW: parent key, subkey name, options, access mask, and a
	/// slot that receives the new handle. A 0 result means success and a handle that must later go
	/// to RegCloseKey.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegOpenKeyExW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegOpenKeyExW([In] HKEY__* p0, [In] [Optional] ushort* p1, uint p2, uint p3, [Out] HKEY__** p4);

	/// <summary>
	/// Under the CRT memcpy_s contract, a count larger than the destination size is refused with an
	/// error code instead of writing past it.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "memcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memcpy_s([Out] [Optional] void* p0, ulong p1, [In] [Optional] void* p2, ulong p3);

	/// <summary>
	/// Laid out like the OLE VarUI4FromStr: string, locale id, flags, and the output slot. Text
	/// beyond the 32-bit range, such as "4294967296", fails with an overflow HRESULT and leaves
	/// nothing usable at p3.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "VarUI4FromStr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VarUI4FromStr([In] ushort* p0, uint p1, uint p2, [Out] uint* p3);

	/// <summary>
	/// Under the Win32 contract the owning thread may enter again, but each Enter needs its own
	/// Leave. The structure must stay at one address from InitializeCriticalSection until
	/// DeleteCriticalSection.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "EnterCriticalSection", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void EnterCriticalSection([Out] _RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// Removes one named value under the open key given in p0. The int status is passed through as
	/// returned.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegDeleteValueW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegDeleteValueW([In] HKEY__* p0, [In] [Optional] ushort* p1);

	/// <summary>
	/// Returns the thread's last-error value as a uint. Marshal.GetLastWin32Error instead returns
	/// the copy the runtime saved after the most recent SetLastError import.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetLastError", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetLastError();

	/// <summary>
	/// Laid out like the Win32 RaiseException: code, flags, argument count, and the argument array.
	/// Under that contract the count may not exceed 15.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RaiseException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void RaiseException(uint p0, uint p1, uint p2, ulong* p3);

	/// <summary>
	/// Under the Win32 contract the result excludes the terminator, and a null pointer gives 0.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "lstrlenW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lstrlenW([In] ushort* p0);

	/// <summary>
	/// Under the Win32 contract a source length of -1 means null-terminated and counts the
	/// terminator, so "abc" gives 4. An output size of 0 returns the required size without writing.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "MultiByteToWideChar", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int MultiByteToWideChar(uint p0, uint p1, [In] sbyte* p2, int p3, [Out] [Optional] ushort* p4, int p5);

	/// <summary>
	/// Under the CRT _recalloc contract the new size is p1 times p2, for example 4 × 8 = 32 bytes,
	/// and any bytes beyond the old size are zeroed.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "_recalloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _recalloc([In] [Optional] void* p0, ulong p1, ulong p2);

	/// <summary>
	/// Under the Win32 contract a null module means the current executable. When the buffer is too
	/// small, the path is cut and the return equals p2, so a 5-character buffer returns 5.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetModuleFileNameW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetModuleFileNameW([In] [Optional] HINSTANCE__* p0, [Out] [Optional] ushort* p1, uint p2);

	/// <summary>
	/// Takes two wide-string pointers and returns a pointer into native memory, or whatever the
	/// export yields.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "_wcsrchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* WideStringChr([In] ushort* p0, [In] ushort* p1);

	/// <summary>
	/// Must run on the thread that entered, once per EnterCriticalSection, or other threads stay
	/// blocked.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "LeaveCriticalSection", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void LeaveCriticalSection([Out] _RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// Under the Win32 contract the subkey is deleted only if it has no subkeys of its own.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegDeleteKeyW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegDeleteKeyW([In] HKEY__* p0, [In] [Optional] ushort* p1);

	/// <summary>
	/// Under the COM contract p4 is the count of tagMULTI_QI entries at p5, and each entry receives
	/// its own HRESULT and interface pointer.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "CoCreateInstanceEx", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CoCreateInstanceEx([In] _GUID* p0, [In] [Optional] IUnknown* p1, uint p2, [In] [Optional] _COSERVERINFO* p3, uint p4, [In] [Out] [Optional] tagMULTI_QI* p5);

	/// <summary>
	/// Takes the module and the resource handle from FindResourceW, and returns the size in bytes,
	/// or 0 on failure.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "SizeofResource", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SizeofResource([In] [Optional] HINSTANCE__* p0, [In] HRSRC__* p1);

	/// <summary>
	/// Under the Win32 contract, every counter and size pointer may be null when that value is not
	/// wanted. The class buffer at p1 is paired with its in-out length at p2.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegQueryInfoKeyW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegQueryInfoKeyW([In] HKEY__* p0, [In] [Out] [Optional] ushort* p1, [In] [Out] [Optional] uint* p2, [Out] [Optional] uint* p3, [Out] [Optional] uint* p4, [Out] [Optional] uint* p5, [Out] [Optional] uint* p6, [Out] [Optional] uint* p7, [Out] [Optional] uint* p8, [Out] [Optional] uint* p9, [Out] [Optional] uint* p10, [Out] [Optional] _FILETIME* p11);

	/// <summary>
	/// Must run before any Enter, Leave or Delete on the same structure, and only once per
	/// structure until it is deleted.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "InitializeCriticalSection", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void InitializeCriticalSection([Out] _RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// Like RegOpenKeyExW, but it creates the subkey when missing. The optional p8 reports whether
	/// the key was created or an existing one was opened.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "RegCreateKeyExW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegCreateKeyExW([In] HKEY__* p0, [In] [Optional] ushort* p1, uint p2, [In] [Optional] ushort* p3, uint p4, uint p5, [In] [Optional] _SECURITY_ATTRIBUTES* p6, [Out] HKEY__** p7, [Out] [Optional] uint* p8);

	/// <summary>
	/// Under the Win32 contract a null name returns the current executable's module. The reference
	/// count is not raised, so this handle must not be given to a free-library call.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "GetModuleHandleW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* GetModuleHandleW([In] [Optional] ushort* p0);

	/// <summary>
	/// Under the CRT wcsncpy contract, no terminator is added when the source reaches the count:
	/// "abcdef" with count 3 leaves "abc" unterminated. Shorter sources are padded with zeros.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "wcsncpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* wcsncpy([Out] [Optional] ushort* p0, [In] [Optional] ushort* p1, ulong p2);

	/// <summary>
	/// Memory from this call must go back through free, not CoTaskMemFree or LocalFree.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* malloc(ulong p0);

	/// <summary>
	/// Releases a block obtained from malloc. Under the CRT contract a null pointer is ignored.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free([In] void* p0);

	/// <summary>
	/// Under the COM contract a null result means failure, and the original block stays valid.
	/// Assigning the result straight over the only pointer would lose that block.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "CoTaskMemRealloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CoTaskMemRealloc([In] void* p0, ulong p1);

	/// <summary>
	/// Under the Win32 contract p1 is reserved and must be null, and p2 holds the load flags.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "LoadLibraryExW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* LoadLibraryExW([In] ushort* p0, [In] void* p1, uint p2);

	/// <summary>
	/// The handle from FindResourceW goes in here. The size of the data it returns comes from
	/// SizeofResource with the same two handles.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "LoadResource", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* LoadResource([In] [Optional] HINSTANCE__* p0, [In] HRSRC__* p1);

	/// <summary>
	/// Under the Win32 contract the name and type may be integer ids packed into the pointer, not
	/// real strings. A null result means the resource was not found.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "FindResourceW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HRSRC__* FindResourceW([In] [Optional] HINSTANCE__* p0, [In] ushort* p1, [In] ushort* p2);

	/// <summary>
	/// Under the CRT contract a count of _TRUNCATE copies as much as fits and still terminates the
	/// string.
	/// </summary>
	[DllImport("STRSAFE.dll", ExactSpelling = false, EntryPoint = "wcsncpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcsncpy_s([Out] [Optional] ushort* p0, ulong p1, ushort* p2, ulong p3);

	/// <summary>
	/// The _VD_INFO_BUFFER_2 overload, distinct from the _VD_INFO_BUFFER overload declared a few
	/// entries below.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_INFO_BUFFER_2* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_PATHS_PARAM* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _tagIGroupInfo* p0);

	/// <summary>
	/// Takes the same pointer type as CleanUp(_VD_DRIVER_PROP_BUFFER*). Only the method name picks
	/// which one is called.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseDriverPropBuffer([In] [Out] [Optional] _VD_DRIVER_PROP_BUFFER* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_INFO_BUFFER* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CleanUp([In] [Out] [Optional] _VD_VS_DATASTORE_ARRAY* p0);

	/// <summary>
	/// No arguments and no DllImport. It returns an untyped address straight from the native side.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Laid out like the MSVC runtime _amsg_exit: it takes a runtime error number and ends the
	/// process instead of returning.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	/// <summary>
	/// No arguments, no result and no DllImport. Any effect is on native state.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	/// <summary>
	/// The string argument is marshaled as a null-terminated ANSI char*, because no CharSet is
	/// given. The runtime converts the managed text before the call.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReportError(string p0, Exception p1);

	/// <summary>
	/// The one-argument form on the same MSVCR100.dll export as the two-argument form above. Under
	/// cdecl the caller cleans the stack either way.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReportError(string p0);

	/// <summary>
	/// Calls the MSVCR100.dll export WinGetCommandLine with no arguments and ignores any return
	/// value.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "WinGetCommandLine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Shutdown();

	/// <summary>
	/// Passes two managed Exception references to the WinSetCommandLine export. The runtime decides
	/// how each object is marshaled.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "WinSetCommandLine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ChainException(Exception p0, Exception p1);

	/// <summary>
	/// The delegate is marshaled as a native function pointer. The delegate object must stay
	/// referenced for as long as native code may call it, or the garbage collector can reclaim it.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterHandler(EventHandler p0);

	/// <summary>
	/// Under the CRT contract, exit handlers run and streams are flushed, but the process keeps
	/// running afterwards.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	/// <summary>
	/// Passes the _EXCEPTION_POINTERS address through marked in-out, and returns the int filter
	/// result unchanged.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter([In] [Out] _EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Under the C++ runtime contract, terminate does not return.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// Takes a facet pointer and returns a facet pointer from the MSVCR100.dll export named in
	/// EntryPoint.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "__newctype<wchar_t>.id", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.locale.facet* RegisterFacet(std.locale.facet* p0);

	/// <summary>
	/// Forwards one int to the _global_unwind2 export and returns nothing.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_global_unwind2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetMode(int p0);

	/// <summary>
	/// Forwards one int to the _local_unwind2 export and returns nothing.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_local_unwind2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetFlags(int p0);

	/// <summary>
	/// Under the C runtime contract, abort ends the process at once and does not return.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void abort();

	/// <summary>
	/// Under the MSVC runtime contract, _decode_pointer reverses this call: decoding an encoded
	/// pointer in the same process gives back the original address.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer([In] void* p0);

	/// <summary>
	/// Only values produced by _encode_pointer or _encoded_null in this process decode to
	/// meaningful addresses.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	/// <summary>
	/// Returns the encoded form of a null pointer. Comparing a stored value against this result
	/// tells whether it encodes null, without decoding it.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();
}
