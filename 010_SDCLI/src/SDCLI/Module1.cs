/*
 * Module1 binds managed code to native entry points through DllImport declarations. The targets
 * are the C and C++ runtime libraries, Windows system libraries for the registry, COM, BSTR and
 * VARIANT handling, Winsock, console input and time formatting, and the SWProvider.dll, SWSvc.dll
 * and VCOMP100.dll exports that work on native objects through raw pointers. No method has a
 * managed body: each call goes straight into native code with the calling convention, character
 * set and last-error capture its attribute names, and pointer arguments pass through unconverted.
 * Callers own the memory behind those pointers, keep it from moving during the call and release it
 * with the function that matches its allocator. The static fields at the end are held at fixed
 * addresses so native code can keep pointers to them as shared state across calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace SDCLI
{
    [SuppressUnmanagedCodeSecurity]
    internal partial class Module1
    {
        /// <summary>
        /// SuppressUnmanagedCodeSecurity on the class applies to every import below: where code
        /// access security is enforced, the runtime skips the unmanaged-code permission check at
        /// call time, so any checking is left to the native side. _wmainCRTStartup is the C
        /// runtime's wide-character console startup routine, which prepares the runtime before the
        /// program's wmain is entered. No CallingConvention is given, so the platform default
        /// applies, and with no arguments that choice doesn't change stack cleanup.
        /// </summary>
        [DllImport("MSVCR100.dll")]
        public static extern uint _wmainCRTStartup();
        /// <summary>
        /// ThisCall passes the first argument as the object pointer in ECX on x86. Declaring any of
        /// these with another convention would shift every argument and unbalance the stack. The
        /// native side is bound by export name alone, so overloads of one name reach different
        /// exports only through their EntryPoint.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.gj* doy(std.gj* p0);
        /// <summary>
        /// SetLastError = true makes the marshaller read the thread's last error as soon as the
        /// native call returns and store it for Marshal.GetLastWin32Error. The stored value is
        /// whatever the native code last set, so for a member function that never calls a Win32 API
        /// it may be left over from an earlier call.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.gj* doy(std.gj* p0, sbyte* p1);
        /// <summary>
        /// Every pointer type here is blittable, so the marshaller passes the address unchanged and
        /// copies nothing. Memory inside a managed object must stay fixed for the whole call, while
        /// memory from stackalloc or from a native allocator needs no extra step.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.gj* doy(std.gj* p0, std.gj* p1);
        /// <summary>
        /// With ThisCall the callee pops its own stack arguments. A declaration listing more or
        /// fewer parameters than the export takes therefore leaves the stack pointer off after the
        /// call, and the void return drops any value left in the return register.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern void doz(std.gj* p0);
        /// <summary>
        /// The returned sbyte* points into native memory that the marshaller neither copies nor
        /// frees. To get a managed string, copy it with new string(sbyte*) or
        /// Marshal.PtrToStringAnsi, both of which read up to the first zero byte.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern sbyte* dpa(std.gj* p0);
        /// <summary>
        /// uint matches a 32-bit unsigned return. If the native value is pointer-sized, the two
        /// agree only in a 32-bit process; in a 64-bit process the runtime treats ThisCall as the
        /// single platform convention.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern uint dpb(std.gj* p0);
        /// <summary>
        /// The dpc overloads are the string's constructors: empty, copy, from a ushort pointer, and
        /// from a count and a ushort. Each names its own export, as the native side has no overloads.
        /// </summary>
        [DllImport("VCOMP100.dll", EntryPoint = "??0?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QAE@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpc(std.ek* p0);
        /// <summary>
        /// p0 must be raw storage that doesn't yet hold a constructed object, and p1 a constructed
        /// one. Running a constructor over a live object overwrites it without releasing what it
        /// owned, so each block is constructed once.
        /// </summary>
        [DllImport("VCOMP100.dll", EntryPoint = "??0?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QAE@ABV01@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpc(std.ek* p0, std.ek* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern void dpd(std.ek* p0);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpe(std.ek* p0, std.ek* p1);
        /// <summary>
        /// Here p1 is an address. The dpe overload taking a plain ushort passes the 16-bit value
        /// itself, widened to a full four-byte stack slot, as every x86 stack argument narrower
        /// than 32 bits is.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpe(std.ek* p0, ushort* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern uint dpf(std.ek* p0);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.iy* dpg(std.iy* p0, std.iy* p1);
        /// <summary>
        /// dph is declared with p1 as a single signed byte here and as an sbyte* further on. C#
        /// picks the overload from the argument's static type, and a char literal doesn't convert
        /// to sbyte implicitly, so reaching this form needs an explicit cast.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.gj* dph(std.gj* p0, sbyte p1);
        /// <summary>
        /// p1 must point to UTF-16 text ending in a zero ushort, since the constructor reads up to
        /// that terminator. A pointer to text without one makes the read run past the buffer.
        /// </summary>
        [DllImport("VCOMP100.dll", EntryPoint = "??0?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QAE@PBG@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpc(std.ek* p0, ushort* p1);
        /// <summary>
        /// Example: p1 = 3 and p2 = (ushort)'x' construct the text "xxx", and p1 = 0 gives an empty
        /// one. The count comes before the character, in the order the export takes them.
        /// </summary>
        [DllImport("VCOMP100.dll", EntryPoint = "??0?$basic_string@GU?$char_traits@G@std@@V?$allocator@G@2@@std@@QAE@IG@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpc(std.ek* p0, uint p1, ushort p2);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpi(std.ek* p0, ushort* p1);
        /// <summary>
        /// The returned ushort* is UTF-16 native memory. ushort and char share one 16-bit layout,
        /// so casting the pointer to char* lets new string(char*) copy the text up to the first
        /// zero.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern ushort* dpj(std.ek* p0);
        /// <summary>
        /// This overload pushes one more four-byte argument than the two-parameter dpi. Under
        /// ThisCall the callee pops exactly the bytes its own signature takes, so the argument list
        /// here has to match that signature.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpi(std.ek* p0, ushort* p1, uint p2);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern ushort* dpk(std.ek* p0);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpl(std.ek* p0, std.ek* p1, uint p2, uint p3);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern void dpm(std.lz* p0);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.gj* dph(std.gj* p0, sbyte* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.bw* dpn(std.gj* p0, std.bw* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.bw* dpo(std.gj* p0, std.bw* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern uint dpp(std.gj* p0);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern void dpq(std.gj* p0, uint p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpe(std.ek* p0, ushort p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpr(std.ek* p0, ushort* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpl(std.ek* p0, ushort* p1, uint p2);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpl(std.ek* p0, ushort* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.bv* dps(std.ek* p0, std.bv* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern ushort* dpt(std.ek* p0, uint p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern uint dpu(std.ek* p0);
        /// <summary>
        /// U1 makes the marshaller read only the low byte of the return register as the bool. The
        /// default bool marshalling reads a four-byte Win32 BOOL, and stray upper bytes left by a
        /// one-byte native return would then turn false into true. CharSet has no effect because no
        /// string or char is marshalled.
        /// </summary>
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dpv(std.ek* p0);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern uint dpw(std.ek* p0, ushort* p1, uint p2);
        /// <summary>
        /// dpx and dpy share one signature, so C# can't tell them apart by arguments and only the
        /// method name selects the export. Swapping the two names at a call site still compiles and
        /// calls the other function.
        /// </summary>
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern uint dpx(std.ek* p0, ushort p1, uint p2);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern uint dpy(std.ek* p0, ushort p1, uint p2);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dpz(std.ek* p0, std.ek* p1, uint p2, uint p3);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern int dqa(std.ek* p0, ushort* p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ii* dqb(std.ii* p0, uint p1);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.lz* dqc(std.lz* p0, int p1, int p2);
        [DllImport("VCOMP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern void dqd(std.ek* p0, std.ek* p1);
        /// <summary>
        /// The @ lets the C# keyword new serve as the method name; the export looked up is plain
        /// new. Cdecl leaves popping the byte-count argument to the caller.
        /// </summary>
        [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void* @new(uint p0);
        /// <summary>
        /// LocalFree returns null when it succeeds and hands back p0 when it fails, so success is
        /// tested against null. It accepts only memory from the Local or Global heap functions,
        /// such as buffers some Win32 calls allocate for their caller.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void* LocalFree(void* p0);
        /// <summary>
        /// The registry calls report their result as the return value, zero for success, and need
        /// not set the thread's last error. p2 is reserved and must be 0. p5 counts bytes, not
        /// characters: a string value "abc" needs (3 + 1) × 2 = 8, terminator included.
        /// </summary>
        [DllImport("ADVAPI32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int RegSetValueExW(HKEY__* p0, ushort* p1, uint p2, uint p3, byte* p4, uint p5);
        /// <summary>
        /// DebugBreak raises a breakpoint exception in the calling process. With no debugger
        /// attached it is treated like any other unhandled exception, which normally ends the
        /// process.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void DebugBreak();
        /// <summary>
        /// Each key opened or created through RegOpenKeyExW or RegCreateKeyExW needs one
        /// RegCloseKey, and the handle must not be used after it is closed.
        /// </summary>
        [DllImport("ADVAPI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int RegCloseKey(HKEY__* p0);
        /// <summary>
        /// These C++ exception-support routines take no strings, so CharSet.Unicode affects only
        /// the entry-point search. Without ExactSpelling the runtime looks for a name ending in W
        /// first and falls back to the exact name.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int __CxxQueryExceptionSize();
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int __CxxDetectRethrow(void* p0);
        /// <summary>
        /// No CallingConvention is given for the SWProvider.dll and SWSvc.dll imports, so the
        /// runtime uses Winapi, which is StdCall on 32-bit Windows. The callee then pops its
        /// arguments, and the native export has to use the same convention.
        /// </summary>
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void ConstructErrorString(uint p0, int p1, ushort* p2);
        /// <summary>
        /// The critical section must have been set up by InitializeCriticalSection, and no thread
        /// may own it when this runs. Afterwards it has to be initialized again before any further
        /// use.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
        /// <summary>
        /// _wtol and _wtoi skip leading white space, read an optional sign and digits, and stop at
        /// the first other character. "12ab" gives 12 and "ab" gives 0, so a result of 0 doesn't by
        /// itself show that the text was "0".
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int _wtol(ushort* p0);
        /// <summary>
        /// in_addr is passed by value, copied onto the stack. The returned text lives in a buffer
        /// Winsock keeps for the calling thread; it stays valid only until the next Winsock call on
        /// that thread and must not be freed, so callers copy it out at once.
        /// </summary>
        [DllImport("WS2_32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern sbyte* inet_ntoa(in_addr p0);
        /// <summary>
        /// The text behind p0 is single-byte characters ending in zero. atol and atoi parse by the
        /// same rules as _wtol, so CharSet.Ansi plays no part beyond the entry-point search.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int atol(sbyte* p0);
        /// <summary>
        /// wcscspn returns the index of the first character of p0 that occurs anywhere in p1, or
        /// the length of p0 when none does. For "ab:cd" and ":" it returns 2; for "abcd" and ":" it
        /// returns 4.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern uint wcscspn(ushort* p0, ushort* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int IsEqual(ushort* p0, ushort* p1);
        /// <summary>
        /// SysFreeString releases a BSTR made by the SysAlloc functions and does nothing for null.
        /// A pointer from another allocator, or one freed twice, corrupts the heap.
        /// </summary>
        [DllImport("OLEAUT32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void SysFreeString(ushort* p0);
        /// <summary>
        /// Memory from CoTaskMemAlloc goes back through CoTaskMemFree or is resized with
        /// CoTaskMemRealloc. Null comes back when the request can't be met. COM uses this allocator
        /// for buffers handed across interfaces.
        /// </summary>
        [DllImport("OLE32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void* CoTaskMemAlloc(uint p0);
        /// <summary>
        /// SysStringByteLen gives a BSTR's length in bytes and SysStringLen in characters, both
        /// without the terminator and both 0 for null. A BSTR made by SysAllocStringLen(p, 3)
        /// reports 6 and 3.
        /// </summary>
        [DllImport("OLEAUT32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern uint SysStringByteLen(ushort* p0);
        /// <summary>
        /// _CxxThrowException raises a C++ exception as a structured exception and doesn't return
        /// normally. p0 is the thrown object and p1 describes its type to the handlers.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
        [DllImport("WS2_32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern uint inet_addr(sbyte* p0);
        /// <summary>
        /// wcsicmp compares without regard to case and returns a value less than, equal to or
        /// greater than zero. Only the sign carries meaning, so callers compare the result with 0,
        /// not with a specific number.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int wcsicmp(ushort* p0, ushort* p1);
        /// <summary>
        /// p4 receives the opened key only when the return value is 0. p2 holds options and p3 the
        /// access mask, and the call fails with a nonzero code if the mask asks for more access
        /// than the caller is granted.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int RegOpenKeyExW(HKEY__* p0, ushort* p1, uint p2, uint p3, HKEY__** p4);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int GetCanCreateSnapshot(ushort* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int IsFilerOrVolumeNameCorrect(ushort* p0);
        /// <summary>
        /// CoTaskMemFree does nothing for null. Once a block is freed, its pointer must not be
        /// passed to any other free function.
        /// </summary>
        [DllImport("OLE32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void CoTaskMemFree(void* p0);
        /// <summary>
        /// dqe and dqf are Cdecl, while dqg and dqh are ThisCall and receive their first pointer in
        /// ECX, so each convention stays paired with its export. ResourceLoader.EnumApp and
        /// EnumLocale values travel as their underlying integer, int unless the enum declares
        /// another, and the native parameter must have that width.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern GaldaLor.I18N.ResourceLoader* dqe();
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern GaldaLor.I18N.ResourceLoader* dqf(std.ek* p0, GaldaLor.I18N.ResourceLoader.EnumApp p1, std.ek* p2);
        /// <summary>
        /// This form returns a one-byte bool read through U1. The bool parameter p5 is also sent as
        /// a single byte, because without MarshalAs a bool parameter is widened to a four-byte
        /// BOOL.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dqg(GaldaLor.I18N.ResourceLoader* p0, uint p1, GaldaLor.I18N.ResourceLoader.EnumLocale p2, ushort* p3, uint p4, [MarshalAs(UnmanagedType.U1)] bool p5);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.ek* dqg(GaldaLor.I18N.ResourceLoader* p0, std.ek* p1, uint p2, GaldaLor.I18N.ResourceLoader.EnumLocale p3, [MarshalAs(UnmanagedType.U1)] bool p4);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern HINSTANCE__* dqh(GaldaLor.I18N.ResourceLoader* p0, GaldaLor.I18N.ResourceLoader.EnumLocale p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        public static extern void _com_issue_error(int p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* ConvertTimestampToText(int p0, ushort* p1);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void __CxxUnregisterExceptionObject(void* p0, int p1);
        /// <summary>
        /// Cdecl leaves popping p0 to the caller. delete isn't a C# keyword, so unlike new it needs
        /// no @ prefix.
        /// </summary>
        [DllImport("MSVCP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void delete(void* p0);
        /// <summary>
        /// The runtime may itself call Win32 functions between a P/Invoke and this one, so the
        /// value read here need not come from the preceding import. The value captured by
        /// SetLastError on that import is read with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern uint GetLastError();
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int GetReserveAvailablePercent(ushort* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool SearchForFilerAndPath(_VD_INFO_BUFFER* p0, ushort* p1, ushort* p2, ushort* p3);
        /// <summary>
        /// _wsplitpath takes no buffer sizes, so each output must be large enough for any component
        /// of p0, and a null output skips that component. Example: "C:\dir\file.txt" gives "C:",
        /// "\dir\", "file" and ".txt", with the trailing separator kept in the directory.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void _wsplitpath(ushort* p0, ushort* p1, ushort* p2, ushort* p3, ushort* p4);
        /// <summary>
        /// lstrlenW counts UTF-16 units before the terminating zero and returns 0 for null.
        /// lstrlenA counts bytes the same way.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int lstrlenW(ushort* p0);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
        /// <summary>
        /// p3 is the source length in bytes, or -1 for zero-terminated text, in which case the
        /// count returned includes the terminator. p5 = 0 asks only for the size needed in UTF-16
        /// units: "abc" with -1 needs 4. A return of 0 means failure, with the cause in the last
        /// error.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, ushort* p4, int p5);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void dqi(void* p0);
        /// <summary>
        /// fopen takes single-byte path and mode strings and returns null when the file can't be
        /// opened. The stream it returns belongs to this C runtime and is read with this runtime's
        /// fgets.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern _iobuf* fopen(sbyte* p0, sbyte* p1);
        /// <summary>
        /// FileTimeToSystemTime splits a count of 100-nanosecond intervals into calendar fields
        /// without any time-zone shift, and returns zero when the value is out of range. Converting
        /// to local time is a separate step.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int FileTimeToSystemTime(_FILETIME* p0, _SYSTEMTIME* p1);
        /// <summary>
        /// wcsrchr returns a pointer to the last occurrence of p1 in p0, or null. For "a\b\c" and
        /// '\' it points at "\c"; searching for 0 returns the terminator's address.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern ushort* wcsrchr(ushort* p0, ushort p1);
        /// <summary>
        /// p1 is a byte rather than a bool so that exactly one byte is passed with no marshalling;
        /// a plain bool parameter would be marshalled as a four-byte BOOL.
        /// </summary>
        [DllImport("SWSvc.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern std.ek* stringifyYesNo(std.ek* p0, byte p1);
        /// <summary>
        /// fgets reads at most p1 - 1 bytes, stops after a newline, which it keeps, and ends the
        /// buffer with a zero. It returns null at end of file or on error. Example: with p1 = 5 and
        /// input "abcdef", the buffer holds "abcd".
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);
        /// <summary>
        /// _invalid_parameter_noinfo calls the C runtime's invalid-parameter handler, whose default
        /// ends the process.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void _invalid_parameter_noinfo();
        [DllImport("SWSvc.dll", CharSet = CharSet.Unicode)]
        public static extern void printInputError(uint p0);
        /// <summary>
        /// PathRemoveBlanksW strips leading and trailing spaces from p0 in place, so the buffer
        /// must be writable: "  a b  " becomes "a b".
        /// </summary>
        [DllImport("SHLWAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void PathRemoveBlanksW(ushort* p0);
        /// <summary>
        /// p2 null formats the current local time, and p3 null uses the locale's own format. p5 = 0
        /// returns the buffer size needed in characters, terminator included. A return of 0 means
        /// failure.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int GetTimeFormatW(uint p0, uint p1, _SYSTEMTIME* p2, ushort* p3, ushort* p4, int p5);
        /// <summary>
        /// The CleanUp overloads differ only in the pointer type. C# picks one by that type, and
        /// each EntryPoint names a separate native export. None of them sets CallingConvention, so
        /// all use Winapi, and p0 must point to a structure of exactly the declared type.
        /// </summary>
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_SNAPSHOT_DRIVE_INPUT@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_SNAPSHOT_DRIVE_INPUT* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_DRIVER_PROP_BUFFER@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_DRIVER_PROP_BUFFER* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_HYPERV_VM_INFO_DETAIL_ARRAY_2@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_HYPERV_VM_INFO_DETAIL_ARRAY_2* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_INFO_BUFFER_2@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_INFO_BUFFER_2* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_tagIGroupInfoArray@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_tagIGroupInfoArray* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_UNCPATH_INFO@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_UNCPATH_INFO* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_PROTOCOLINFO@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_PROTOCOLINFO* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_PROTOCOLINFO__BUFFER@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_PROTOCOLINFO__BUFFER* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_tagHolePunchInfoArray@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_tagHolePunchInfoArray* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_MOUNTINFO_BUFFER@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_MOUNTINFO_BUFFER* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_SPACE_RES_MON_SETTINGS@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_SPACE_RES_MON_SETTINGS* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_PREFERRED_IP_ADDRESS_BUFFER@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_PREFERRED_IP_ADDRESS_BUFFER* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_INITIATOR@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_INITIATOR* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_CONNECT_INFO@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_CONNECT_INFO* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_SHARED_RES_INFO@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_SHARED_RES_INFO* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_INFO_BUFFER@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_INFO_BUFFER* p0);
        [DllImport("SWProvider.dll", EntryPoint = "?CleanUp@@YGXPAU_VD_INFO@@@Z", CharSet = CharSet.Unicode)]
        unsafe public static extern void CleanUp(_VD_INFO* p0);
        /// <summary>
        /// SysAllocStringLen makes a BSTR of p1 characters plus a terminator, copying from p0, or
        /// leaving the characters unset when p0 is null. It returns null when memory runs out, and
        /// the result is released with SysFreeString.
        /// </summary>
        [DllImport("OLEAUT32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern ushort* SysAllocStringLen(ushort* p0, uint p1);
        /// <summary>
        /// _ultow writes p0 in radix p2, from 2 to 36, into p1 and returns p1: 255 in radix 16
        /// gives "ff". The buffer must hold up to 33 characters, the radix-2 form of the largest
        /// uint plus the terminator.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern ushort* _ultow(uint p0, ushort* p1, int p2);
        /// <summary>
        /// p4 is the number of entries in the p5 array. Each entry's own result field says whether
        /// its interface was obtained, so the overall return can report success while some entries
        /// failed. p3 null targets the local machine.
        /// </summary>
        [DllImport("OLE32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int CoCreateInstanceEx(_GUID* p0, IUnknown* p1, uint p2, _COSERVERINFO* p3, uint p4, tagMULTI_QI* p5);
        /// <summary>
        /// Sleep blocks the calling thread for at least p0 milliseconds; 0 gives up the rest of the
        /// time slice to another ready thread.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void Sleep(uint p0);
        /// <summary>
        /// CoInitializeSecurity may be called once per process, after COM is initialized and before
        /// any interface is marshalled; a later call fails. p1 = -1 lets COM choose the
        /// authentication services, in which case p2 is null.
        /// </summary>
        [DllImport("OLE32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int CoInitializeSecurity(void* p0, int p1, tagSOLE_AUTHENTICATION_SERVICE* p2, void* p3, uint p4, uint p5, void* p6, uint p7, void* p8);
        /// <summary>
        /// p2 is reserved and must be null. p5 is the buffer size in bytes on the way in and the
        /// data size on the way out. With p4 null only the size is returned, and too small a buffer
        /// gives ERROR_MORE_DATA with the needed size in p5. String data may lack a terminator, so
        /// the byte count, not a zero, bounds it.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int RegQueryValueExW(HKEY__* p0, ushort* p1, uint* p2, uint* p3, byte* p4, uint* p5);
        /// <summary>
        /// Lengths follow MultiByteToWideChar: p3 = -1 for zero-terminated input, and p5 = 0 asks
        /// for the byte count needed. p6 and p7 report default-character substitution and must be
        /// null for UTF-8 and UTF-7.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
        /// <summary>
        /// VariantInit sets the type to empty without freeing anything, so it belongs on fresh
        /// storage. VariantCopy requires its destination to have been initialized this way first.
        /// </summary>
        [DllImport("OLEAUT32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void VariantInit(tagVARIANT* p0);
        [DllImport("SWSvc.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool ReadaFile(std.ek* p0, sbyte* p1, int p2);
        /// <summary>
        /// The structure is not to be moved or copied from this call until DeleteCriticalSection.
        /// Memory inside a managed object moves unless it is fixed, so native or fixed-address
        /// memory is used.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int atoi(sbyte* p0);
        [DllImport("SWSvc.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int StringToInt(ushort* p0, ulong* p1);
        /// <summary>
        /// p2 is reserved and must be 0. p7 receives the key, whether created or opened, and it
        /// needs RegCloseKey. p8, when not null, receives whether the key was new or already
        /// existed, so one call covers both cases.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int RegCreateKeyExW(HKEY__* p0, ushort* p1, uint p2, ushort* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);
        /// <summary>
        /// StrTrimW removes in place every leading and trailing character of p0 that appears in p1,
        /// and returns nonzero when anything was removed. " xx " with " x" as p1 becomes empty,
        /// while "a b" with " " is unchanged.
        /// </summary>
        [DllImport("SHLWAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int StrTrimW(ushort* p0, ushort* p1);
        /// <summary>
        /// The two copy overloads come from different libraries. C# tells them apart by argument
        /// type, and each binds to the export named copy in its own DLL.
        /// </summary>
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern _VD_INITIATOR* copy(_VD_INITIATOR* p0, _VD_INITIATOR* p1);
        [DllImport("SWSvc.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* copy(ushort** p0, ushort* p1);
        /// <summary>
        /// SysAllocStringByteLen copies p1 bytes from p0 without converting them and adds a
        /// terminator. The result holds bytes rather than UTF-16 text, and SysStringByteLen reports
        /// p1 for it.
        /// </summary>
        [DllImport("OLEAUT32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern ushort* SysAllocStringByteLen(sbyte* p0, uint p1);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int __CxxRegisterExceptionObject(void* p0, void* p1);
        /// <summary>
        /// _getws_s reads one line from standard input into p0, whose size p1 counts characters
        /// including the terminator. The newline itself is not stored.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern ushort* _getws_s(ushort* p0, uint p1);
        /// <summary>
        /// VariantCopy clears p0 first and then copies p1, duplicating strings and adding
        /// references to interfaces. p0 must therefore already be initialized, and each copy is
        /// later cleared on its own.
        /// </summary>
        [DllImport("OLEAUT32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
        /// <summary>
        /// wcsncpy copies at most p2 characters and adds no terminator when p1 is that long or
        /// longer: copying "abcdef" with p2 = 3 leaves "abc" unterminated. A shorter source is
        /// padded with zeros up to p2.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern ushort* wcsncpy(ushort* p0, ushort* p1, uint p2);
        /// <summary>
        /// p1 goes in as the buffer size in characters, terminator included, and comes out as the
        /// name length without it. If the buffer is too small, the call returns 0 and p1 holds the
        /// size needed.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int GetComputerNameW(ushort* p0, uint* p1);
        /// <summary>
        /// malloc returns null when memory runs out. Its blocks belong to this C runtime's heap and
        /// go back through the same runtime's free.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void* malloc(uint p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        public static extern int ConvertTimeToTimeStamp(int p0, int p1, int p2, int p3, int p4);
        /// <summary>
        /// Both calls return the value after the change: 5 becomes 6 through InterlockedIncrement
        /// and 4 through InterlockedDecrement. p0 must be a 32-bit aligned int that doesn't move
        /// during the call.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int InterlockedDecrement(int* p0);
        /// <summary>
        /// MessageBoxW blocks until the user closes the box and returns the chosen button's
        /// identifier, or 0 on failure. p0 null means the box has no owner window.
        /// </summary>
        [DllImport("USER32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int MessageBoxW(HWND__* p0, ushort* p1, ushort* p2, uint p3);
        /// <summary>
        /// CoTaskMemRealloc with a null p0 allocates. On failure it returns null and leaves the old
        /// block intact, so the old pointer is kept until the new one has been checked.
        /// </summary>
        [DllImport("OLE32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern void* CoTaskMemRealloc(void* p0, uint p1);
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int InterlockedIncrement(int* p0);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int _wtoi(ushort* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool IsCorrectLUNName(ushort* p0);
        /// <summary>
        /// Each successful COM initialization on a thread needs one CoUninitialize on that same
        /// thread, made after the thread's interfaces are released.
        /// </summary>
        [DllImport("OLE32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void CoUninitialize();
        /// <summary>
        /// p0 null uses the current time-zone settings. p1 holds the UTC time and p2 receives the
        /// local one.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int SystemTimeToTzSpecificLocalTime(_TIME_ZONE_INFORMATION* p0, _SYSTEMTIME* p1, _SYSTEMTIME* p2);
        /// <summary>
        /// FreeLibrary lowers the module's reference count and unloads it when the count reaches
        /// zero. After that, pointers into the module, including resources loaded from it, are
        /// invalid.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int FreeLibrary(HINSTANCE__* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int GetVirtualDiskInfo(_VD_INFO_BUFFER* p0, ushort* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void AlertUser(int p0, ushort* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void populateInitiatorsMap(_VD_SYS_INFO_BUFFER* p0, std.lx* p1);
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int lstrlenA(sbyte* p0);
        /// <summary>
        /// wcslwr lowers p0 in place and returns the same pointer, so p0 must be writable.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern ushort* wcslwr(ushort* p0);
        /// <summary>
        /// dqj, dqk and dql are Cdecl, so the caller pops the arguments and p0 travels on the
        /// stack, not in ECX. Declared as ThisCall, p0 would leave the argument list the export
        /// reads. U1 keeps the bool return to its low byte.
        /// </summary>
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dqj(std.ek* p0, std.ek* p1);
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern std.ek* dqk(std.ek* p0, std.ek* p1, ushort* p2);
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern std.ek* dqk(std.ek* p0, ushort* p1, std.ek* p2);
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern std.ek* dqk(std.ek* p0, std.ek* p1, std.ek* p2);
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern std.go* dql(std.go* p0, ushort* p1);
        /// <summary>
        /// dqm and dqn receive the object in ECX like the other ThisCall imports. In the sbyte**
        /// overload, p1 points to a variable that holds the text's address, not to the text itself.
        /// </summary>
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.exception* dqm(std.exception* p0, std.exception* p1);
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.exception* dqm(std.exception* p0, sbyte** p1);
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.exception* dqm(std.exception* p0);
        [DllImport("VCOMP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern void dqn(std.exception* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int VerifyHostIP(ushort* p0, ushort* p1);
        /// <summary>
        /// _getwch waits for one key and returns it without echoing. Keys such as function keys
        /// arrive as two successive values, so a caller reads again after the first.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern ushort _getwch();
        [DllImport("SWSvc.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int IsIPCorrect(ushort* p0, __MIDL___MIDL_itf_SWSvc_0000_0000_0043* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* IntToString(ulong p0, ushort* p1);
        /// <summary>
        /// The CCommandLine imports pass p0 as an ordinary first stack argument under Winapi, not
        /// in ECX. The ushort* values they return point into native memory that the marshaller
        /// neither copies nor frees.
        /// </summary>
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern CCommandLine* dqo(CCommandLine* p0, ushort** p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void dqp(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dqq(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dqr(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dqs(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dqt(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dqu(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dqv(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dqw(CCommandLine* p0);
        /// <summary>
        /// dqx, drt and dru take two ushort** outputs. Each points to a caller-owned variable into
        /// which the native side can write an address.
        /// </summary>
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dqx(CCommandLine* p0, ushort** p1, ushort** p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dqy(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void dqz(CCommandLine* p0, std.nt* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dra(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drb(CCommandLine* p0, EDiskType* p1);
        /// <summary>
        /// drc and drd differ only in the signedness of their 64-bit output. The pointer is passed
        /// unchecked, so the caller's variable must be of exactly the declared type.
        /// </summary>
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drc(CCommandLine* p0, ulong* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drd(CCommandLine* p0, long* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dre(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drf(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void drg(CCommandLine* p0, std.ma* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drh(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dri(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drj(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drk(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drl(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drm(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drn(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dro(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drp(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drq(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drr(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drs(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drt(CCommandLine* p0, ushort** p1, ushort** p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dru(CCommandLine* p0, ushort** p1, ushort** p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drv(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drw(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool drx(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dry(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* drz(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsa(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dsb(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dsc(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dsd(CCommandLine* p0, ushort* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int dse(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dsf(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dsg(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern uint dsh(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsi(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsj(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsk(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int dsl(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dsm(CCommandLine* p0, ushort* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsn(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dso(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsp(CCommandLine* p0, ushort* p1, std.ma* p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsq(CCommandLine* p0, ushort* p1, std.ma* p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void dsr(CCommandLine* p0, std.nh* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void dss(CCommandLine* p0, ushort* p1, std.pn* p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dst(CCommandLine* p0, std.po* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsu(CCommandLine* p0, ushort* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int dsv(CCommandLine* p0, ushort* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsw(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsx(CCommandLine* p0, std.ek* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsy(CCommandLine* p0, std.nx* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
        /// <summary>
        /// bool* is passed without marshalling. A C# bool is one byte, so the native side must
        /// write exactly one byte there, and uint* receives a 32-bit value.
        /// </summary>
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dsz(CCommandLine* p0, uint* p1, bool* p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dta(CCommandLine* p0, std.ma* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtb(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dtc(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dtd(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dte(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int dtf(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern int dtg(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dth(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dti(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dtj(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtk(CCommandLine* p0, std.pe* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtl(CCommandLine* p0, std.pd* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtm(CCommandLine* p0, std.pc* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtn(CCommandLine* p0, std.pg* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dto(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtp(CCommandLine* p0, uint* p1, bool* p2);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtq(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtr(CCommandLine* p0, uint* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dts(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dtt(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dtu(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtv(CCommandLine* p0, std.mb* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtw(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtx(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dty(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dtz(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dua(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dub(CCommandLine* p0, _FLR_BUFFER* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool duc(CCommandLine* p0, std.lv* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dud(CCommandLine* p0, std.lu* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool due(CCommandLine* p0, long* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool duf(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static extern bool dug(CCommandLine* p0, int* p1);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* duh(CCommandLine* p0);
        [DllImport("SWProvider.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern ushort* dui(CCommandLine* p0);
        /// <summary>
        /// Parameters follow GetTimeFormatW: p2 null formats the current date, p3 null takes the
        /// locale's format, and p5 = 0 asks for the size needed, terminator included.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern int GetDateFormatW(uint p0, uint p1, _SYSTEMTIME* p2, ushort* p3, ushort* p4, int p5);
        [DllImport("SWSvc.dll", CharSet = CharSet.Unicode)]
        public static extern int GetTimeStamp();
        /// <summary>
        /// memmove_s copies p3 bytes from p2 to p0 even when the ranges overlap and returns 0 on
        /// success. Sizes count bytes, and a p3 larger than p1 is refused with a nonzero error
        /// code.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int memmove_s(void* p0, uint p1, void* p2, uint p3);
        [DllImport("OLEAUT32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        unsafe public static extern uint SysStringLen(ushort* p0);
        /// <summary>
        /// kbhit returns nonzero while a keystroke is waiting and consumes nothing, so polling it
        /// before getch lets a loop read a key without blocking. getch itself waits and doesn't
        /// echo.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int getch();
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int kbhit();
        /// <summary>
        /// Without CallingConvention this import uses Winapi. With no arguments there is nothing to
        /// pop, so the convention doesn't change the call.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern void* _getFiberPtrId();
        /// <summary>
        /// _amsg_exit reports a runtime error for code p0 and ends the process; it doesn't return.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void _amsg_exit(int p0);
        /// <summary>
        /// The security cookie has to be set before any function that checks it starts. Set later,
        /// a function entered earlier would find a different cookie when it returns.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode)]
        public static extern void __security_init_cookie();
        /// <summary>
        /// With no CharSet given, the C# default is Ansi, so p0 is copied into a temporary
        /// single-byte buffer for the call and freed afterwards. The native side must not keep that
        /// pointer.
        /// </summary>
        [DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void duj(string p0, std.exception* p1);
        [DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void duj(string p0);
        [DllImport("MSVCP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void duk();
        [DllImport("MSVCP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void dul(std.exception* p0, std.exception* p1);
        /// <summary>
        /// The delegate is turned into a native function pointer for the call. The delegate object
        /// has to stay referenced from managed code for as long as native code may call through
        /// that pointer, or the collector can reclaim it.
        /// </summary>
        [DllImport("MSVCP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void dum(System.EventHandler p0);
        /// <summary>
        /// _cexit runs the registered exit-time handlers and flushes streams, then returns without
        /// ending the process.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void _cexit();
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
        /// <summary>
        /// terminate calls the current terminate handler, which by default is abort; neither
        /// returns.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void terminate();
        [DllImport("MSVCP100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        unsafe public static extern std.locale.facet* duo(std.locale.facet* p0);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void dup(int p0);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void duq(int p0);
        /// <summary>
        /// abort ends the process at once with an abnormal exit and doesn't run atexit handlers.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void abort();
        /// <summary>
        /// _encode_pointer scrambles a pointer with a per-process secret and _decode_pointer
        /// reverses it, so decode(encode(p)) returns p. Encoded values can't be used as addresses
        /// directly.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void* _encode_pointer(void* p0);
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void* _decode_pointer(void* p0);
        /// <summary>
        /// The encoded form of null isn't zero, so an encoded slot meaning empty is compared
        /// against _encoded_null() rather than against null.
        /// </summary>
        [DllImport("MSVCR100.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        unsafe public static extern void* _encoded_null();
        /// <summary>
        /// FixedAddressValueType keeps each static below at one address for the life of the
        /// application domain, so native code can store a pointer to it and find it unchanged
        /// later. Like any static, the fields start at zero, false or null.
        /// </summary>
        [FixedAddressValueType]
        internal static int bok;
        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State bon;
        [FixedAddressValueType]
        internal static bool bop;
        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State bos;
        [FixedAddressValueType]
        internal static int bou;
        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State box;
        [FixedAddressValueType]
        internal static CrtImplementationDetails.Progress.State bpa;
        [FixedAddressValueType]
        internal static uint __exit_list_size_app_domain;
        /// <summary>
        /// These are pointers to delegate*&lt;void&gt;, managed function pointers taking and
        /// returning nothing. Without the unmanaged keyword they are callable only from managed
        /// code, not directly by a native caller.
        /// </summary>
        [FixedAddressValueType]
        unsafe internal static delegate*<void>* __onexitbegin_app_domain;
        [FixedAddressValueType]
        unsafe internal static delegate*<void>* __onexitend_app_domain;
        [FixedAddressValueType]
        unsafe internal static void* bpx;
        [FixedAddressValueType]
        internal static int bpy;
    }
}
