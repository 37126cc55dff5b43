using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using System.Xml.XPath;
using System.IO.Ports;

using Microsoft.VisualC;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    /// <summary>
    /// Pointers returned by the ManagedToNative methods live in COM task memory and must be
    /// released with the matching CleanUpNative method. A null string gives a null pointer, and
    /// cleanup of a null pointer does nothing.
    /// </summary>
    public class StringMarshaler
    {
        public static unsafe ushort* ManagedToNativeComString(string strCLR)
        {
            ushort* result;
            if (strCLR == null)
            {
                LogUtility.WriteLog("ManagedToNativeComString returned because null");
                result = null;
            }
            else
            {
                IntPtr ptr = Marshal.StringToCoTaskMemUni(strCLR);
                result = (ushort*)ptr;
            }
            return result;
        }

        public static unsafe byte* ManagedToNativeAnsiString(string strCLR)
        {
            byte* result;
            if (strCLR == null)
            {
                result = null;
            }
            else
            {
                IntPtr ptr = Marshal.StringToCoTaskMemAnsi(strCLR);
                result = (byte*)ptr;
            }
            return result;
        }

        public static unsafe void CleanUpNativeComString(ushort* strNative)
        {
            if (strNative != null)
            {
                // FreeCoTaskMem matches StringToCoTaskMemUni, so only pointers from
                // ManagedToNativeComString belong here.
                Marshal.FreeCoTaskMem((IntPtr)strNative);
            }
        }

        public static unsafe void CleanUpNativeAnsiString(byte* strNative)
        {
            if (strNative != null)
            {
                // FreeCoTaskMem matches StringToCoTaskMemAnsi, so only pointers from
                // ManagedToNativeAnsiString belong here.
                Marshal.FreeCoTaskMem((IntPtr)strNative);
            }
        }

        /// <summary>
        /// A null pointer gives null. If the read throws, the message is written to the console and
        /// string.Empty is returned, so the two cases stay distinguishable.
        /// </summary>
        public static unsafe string NativeToManagedString(byte* strNative)
        {
            string result = string.Empty;
            try
            {
                if (strNative == null)
                {
                    return null;
                }
                result = Marshal.PtrToStringAnsi((IntPtr)strNative);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        public static unsafe string NativeToManagedString(sbyte* strNative, int iCount)
        {
            string result = string.Empty;
            try
            {
                if (strNative == null)
                {
                    return null;
                }
                // Copies exactly iCount bytes and does not stop at a zero byte, so embedded zero
                // bytes end up in the result. A negative iCount throws, and the catch turns that
                // into an empty string.
                result = Marshal.PtrToStringAnsi((IntPtr)strNative, iCount);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        public static unsafe string NativeToManagedString(sbyte* strNative)
        {
            string result = string.Empty;
            try
            {
                if (strNative == null)
                {
                    LogUtility.WriteLog("NativeToManagedString2 returned because null");
                    return null;
                }
                result = Marshal.PtrToStringAnsi((IntPtr)strNative);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        public static unsafe string NativeToManagedString(ushort* strNative)
        {
            string result = string.Empty;
            try
            {
                if (strNative == null)
                {
                    LogUtility.WriteLog("NativeToManagedString returned because null");
                    return null;
                }
                result = Marshal.PtrToStringUni((IntPtr)strNative);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        public static unsafe string NativeBSTRToManagedString(ushort* strNative)
        {
            string result = string.Empty;
            try
            {
                if (strNative == null)
                {
                    return null;
                }
                // PtrToStringUni reads up to the first null character, so the BSTR length prefix
                // is not consulted and an embedded null ends the result. The BSTR is not freed
                // here.
                result = Marshal.PtrToStringUni((IntPtr)strNative);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

    }

#if NATIVE_RESIDUE // marshalers to native structs that are not in the tree
    public partial class VDCreateInfoMarshaler : ICustomMarshaler
    {
        private static VDCreateInfoMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                // A null pointer is skipped here, so Module1.CleanUp never receives one from this
                // path.
                Module1.CleanUp((_VD_CREATE_INFO*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            // -1 tells the runtime the native data is not a fixed-size value type.
            int num = -1;
            return num;
        }

        /// <summary>
        /// The cookie is ignored, and every caller shares one instance of this stateless marshaler.
        /// </summary>
        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDCreateInfoMarshaler.marshaler == null;
            if (flag)
            {
                VDCreateInfoMarshaler.marshaler = new VDCreateInfoMarshaler();
            }
            return VDCreateInfoMarshaler.marshaler;
        }
    }

    public partial class VDCreateParamMarshaler : ICustomMarshaler
    {
        private static VDCreateParamMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.CleanUp((_VD_CREATE_PARAM*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDCreateParamMarshaler.marshaler == null;
            if (flag)
            {
                VDCreateParamMarshaler.marshaler = new VDCreateParamMarshaler();
            }
            return VDCreateParamMarshaler.marshaler;
        }
    }

    public partial class VDVmfsDataStoreMarshaler : ICustomMarshaler
    {
        private static VDVmfsDataStoreMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.CleanUp((_VD_VS_DATASTORE*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDVmfsDataStoreMarshaler.marshaler == null;
            if (flag)
            {
                VDVmfsDataStoreMarshaler.marshaler = new VDVmfsDataStoreMarshaler();
            }
            return VDVmfsDataStoreMarshaler.marshaler;
        }
    }

    public partial class VDMSCSNodeInitiatorsArrayMarshaler : ICustomMarshaler
    {
        private static VDMSCSNodeInitiatorsArrayMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.FreeNativeBuffer((_VD_MSCS_NODE_INITIATORS_ARRAY*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDMSCSNodeInitiatorsArrayMarshaler.marshaler == null;
            if (flag)
            {
                VDMSCSNodeInitiatorsArrayMarshaler.marshaler = new VDMSCSNodeInitiatorsArrayMarshaler();
            }
            return VDMSCSNodeInitiatorsArrayMarshaler.marshaler;
        }
    }


    public partial class VDInitiatorsArrayMarshaler : ICustomMarshaler
    {
        private static VDInitiatorsArrayMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.FreeNativeBuffer((_VD_INITIATOR_ARRAY*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDInitiatorsArrayMarshaler.marshaler == null;
            if (flag)
            {
                VDInitiatorsArrayMarshaler.marshaler = new VDInitiatorsArrayMarshaler();
            }
            return VDInitiatorsArrayMarshaler.marshaler;
        }
    }


    public partial class VDInfoMarshaler : ICustomMarshaler
    {
        private static VDInfoMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.CleanUpVirtualDiskInfo((_VD_INFO*)((void*)pNativeData), 1U);
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDInfoMarshaler.marshaler == null;
            if (flag)
            {
                VDInfoMarshaler.marshaler = new VDInfoMarshaler();
            }
            return VDInfoMarshaler.marshaler;
        }
    }

    public partial class VDInfo2Marshaler : ICustomMarshaler
    {
        private static VDInfo2Marshaler marshaler = null;

        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            bool flag = managedObj == null;
            IntPtr result;
            if (flag)
            {
                result = IntPtr.Zero;
            }
            else
            {
                // managedObj must be a boxed IntPtr, because the unboxing cast throws
                // InvalidCastException for any other type. Null maps to IntPtr.Zero, which
                // CleanUpNativeData then skips.
                result = (IntPtr)managedObj;
            }
            return result;
        }

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.CleanUpVirtualDiskInfo2((_VD_INFO_2*)((void*)pNativeData), 1U);
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDInfo2Marshaler.marshaler == null;
            if (flag)
            {
                VDInfo2Marshaler.marshaler = new VDInfo2Marshaler();
            }
            return VDInfo2Marshaler.marshaler;
        }
    }

    public partial class VDConnectInfoMarshaler : ICustomMarshaler
    {
        private static VDConnectInfoMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.CleanUp((_VD_CONNECT_INFO*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDConnectInfoMarshaler.marshaler == null;
            if (flag)
            {
                VDConnectInfoMarshaler.marshaler = new VDConnectInfoMarshaler();
            }
            return VDConnectInfoMarshaler.marshaler;
        }
    }

    public partial class VDConnectParamMarshaler : ICustomMarshaler
    {
        private static VDConnectParamMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.CleanUp((_VD_CONNECT_PARAM*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDConnectParamMarshaler.marshaler == null;
            if (flag)
            {
                VDConnectParamMarshaler.marshaler = new VDConnectParamMarshaler();
            }
            return VDConnectParamMarshaler.marshaler;
        }
    }

    public partial class VDExpandInfoMarshaler : ICustomMarshaler
    {
        private static VDExpandInfoMarshaler marshaler = null;

        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The native side always receives a null pointer. Nothing is allocated, so
            // CleanUpNativeData has nothing to release.
            IntPtr result = IntPtr.Zero;
            return result;
        }

        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDExpandInfoMarshaler.marshaler == null;
            if (flag)
            {
                VDExpandInfoMarshaler.marshaler = new VDExpandInfoMarshaler();
            }
            return VDExpandInfoMarshaler.marshaler;
        }
    }

    public partial class VDExpandParamMarshaler : ICustomMarshaler
    {
        private static VDExpandParamMarshaler marshaler = null;

        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // As with VDExpandInfoMarshaler, this always passes a null pointer and allocates
            // nothing.
            IntPtr result = IntPtr.Zero;
            return result;
        }

        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDExpandParamMarshaler.marshaler == null;
            if (flag)
            {
                VDExpandParamMarshaler.marshaler = new VDExpandParamMarshaler();
            }
            return VDExpandParamMarshaler.marshaler;
        }
    }

    public partial class VDSysInfoBufferMarshaler : ICustomMarshaler
    {
        private static VDSysInfoBufferMarshaler marshaler = null;

        public unsafe virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            bool flag = pNativeData == IntPtr.Zero;
            if (!flag)
            {
                Module1.rym((_VD_SYS_INFO_BUFFER*)((void*)pNativeData));
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            int num = -1;
            return num;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            bool flag = VDSysInfoBufferMarshaler.marshaler == null;
            if (flag)
            {
                VDSysInfoBufferMarshaler.marshaler = new VDSysInfoBufferMarshaler();
            }
            return VDSysInfoBufferMarshaler.marshaler;
        }
    }
#endif
}

#if NATIVE_RESIDUE // CRT start-up code and native helpers
internal partial class Module1
{
    internal static unsafe SDManagedAdaptor.CVirtualDiskConnection ResolveConnection(ApwRecord* ptr)
    {
        // The first eight bytes of the record hold a GCHandle as a 64-bit integer. The cast throws
        // InvalidCastException if the target is not a CVirtualDiskConnection, and a null target
        // yields null.
        IntPtr handle = new IntPtr(*(long*)ptr);
        GCHandle gchandle = (GCHandle)handle;
        return (SDManagedAdaptor.CVirtualDiskConnection)gchandle.Target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDllMainReason()
    {
        return Module1.__native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainAttach()
    {
        return Module1.__native_dllmain_reason == 1U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainDetach()
    {
        return Module1.__native_dllmain_reason == 0U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasVcclritReason()
    {
        return Module1.__native_vcclrit_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldSkipDllMain()
    {
        // Returns true when no DllMain reason is recorded (uint.MaxValue), when a vcclrit reason
        // is recorded, or when the reason is neither attach (1) nor detach (0).
        bool flag = Module1.__native_dllmain_reason == uint.MaxValue;
        bool result;
        if (flag)
        {
            result = true;
        }
        else
        {
            bool flag2 = Module1.__native_vcclrit_reason != uint.MaxValue;
            if (flag2)
            {
                result = true;
            }
            else
            {
                bool flag3 = Module1.__native_dllmain_reason != 1U && Module1.__native_dllmain_reason != 0U;
                result = flag3;
            }
        }
        return result;
    }

    internal unsafe static int CrtExitNoOp(void* cookie)
    {
        // This only returns 0; the KeepAlive call touches no object the module uses.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsExitPending()
    {
        // True when pqu() holds and juq is not set, or when pqv() holds, jut is not set and the
        // startup state is still uninitialized.
        bool flag = (Module1.pqu() && !Module1.juq) || (Module1.pqv() && !Module1.jut && Module1.__native_startup_state == __enative_startup_state.__uninitialized);
        return flag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsModuleInitialized()
    {
        return Module1.jus;
    }

    internal static void ClearAppExitArmed()
    {
        Module1.juo = 0;
    }

    internal static void ClearAppExitEntered()
    {
        Module1.jum = 0;
    }

    internal static void ClearUnloadPending()
    {
        Module1.jud = false;
    }

    internal static void ResetLoadProgress()
    {
        Module1.jub = CrtImplementationDetails.Progress.State.Unknown;
    }

    internal static void ResetInitProgress()
    {
        Module1.juj = CrtImplementationDetails.Progress.State.Unknown;
    }

    internal static void ResetRegisterProgress()
    {
        Module1.jur = CrtImplementationDetails.Progress.State.Unknown;
    }

    internal static void ResetUnloadProgress()
    {
        Module1.jug = CrtImplementationDetails.Progress.State.Unknown;
    }

    internal unsafe static void ReportAppDomainInitFailure(CrtImplementationDetails.LanguageSupport* languageSupport)
    {
        // The message is stored in the handle before pqy runs, so the failure is reported with
        // this text.
        Module1.SetHandleTarget((BkwRecord*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.pqy();
    }

    [DebuggerStepThrough]
    internal unsafe static void SubscribeUnloadEvents(CrtImplementationDetails.LanguageSupport* languageSupport)
    {
        // The message is stored before the unload handler is registered, so a failure during
        // registration reports this text.
        Module1.SetHandleTarget((BkwRecord*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        Module1.ptt(new EventHandler(Module1.OnAppDomainUnload));
    }

    internal static void InvokeAppExitCallback()
    {
        Module1._app_exit_callback();
    }

    internal unsafe static int RunCrtExitCleanup(void* cookie)
    {
        Module1._exit_callback();
        Module1.juq = false;
        // _cexit runs only when jvc is set. jvc is cleared together with the startup state reset,
        // so a second call does not run _cexit again. juq and jut are cleared on every call, and
        // both feed IsExitPending.
        bool flag = Module1.jvc;
        if (flag)
        {
            Module1._cexit();
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Module1.jvc = false;
        }
        Module1.jut = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnAppDomainUnload(object source, EventArgs arguments)
    {
        // Runs only while juo is armed. Interlocked.Exchange on jum lets just the first caller
        // through, so a repeated unload event cannot run the exit callback or decrement juu twice.
        // ClearAppExitEntered reopens this gate.
        bool flag = Module1.juo != 0 && Interlocked.Exchange(ref Module1.jum, 1) == 0;
        if (flag)
        {
            // The exit callback runs for every domain that gets this far; prp runs only for the
            // one that brings juu to zero.
            bool flag2 = Interlocked.Decrement(ref Module1.juu) == 0;
            Module1.InvokeAppExitCallback();
            bool flag3 = flag2;
            if (flag3)
            {
                Module1.prp();
            }
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void CompleteUnloadAfterFailure(CrtImplementationDetails.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            // This is the same release path as OnAppDomainUnload, without the armed check. An
            // exception raised here is passed to pts together with the original failure, not in
            // place of it.
            bool flag = Interlocked.Decrement(ref Module1.juu) == 0;
            Module1.InvokeAppExitCallback();
            bool flag2 = flag;
            if (flag2)
            {
                Module1.prp();
            }
        }
        catch (Exception ex)
        {
            Module1.pts(innerException, (Exception)ex);
        }
        catch
        {
            Module1.pts(innerException, null);
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void TryLoadNativeModule(CrtImplementationDetails.LanguageSupport* languageSupport)
    {
        bool flag = false;
        // The increment of Module1.juu sits in the finally of an empty try inside a constrained
        // region, so a thread abort cannot land between the increment and setting flag. The catch
        // blocks use flag to call CompleteUnloadAfterFailure only when the counter was raised,
        // which keeps juu balanced.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The message goes into the handle before any work, so a failure is reported by ptp
            // with this text through GetHandleTarget.
            Module1.SetHandleTarget((BkwRecord*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref Module1.juu);
                flag = true;
            }
            Module1.prm(languageSupport);
        }
        catch (Exception ex)
        {
            bool flag2 = flag;
            if (flag2)
            {
                Module1.CompleteUnloadAfterFailure(languageSupport, (Exception)ex);
            }
            Module1.ptp(Module1.GetHandleTarget((BkwRecord*)languageSupport), (Exception)ex);
        }
        catch
        {
            bool flag3 = flag;
            if (flag3)
            {
                Module1.CompleteUnloadAfterFailure(languageSupport, null);
            }
            Module1.ptp(Module1.GetHandleTarget((BkwRecord*)languageSupport), null);
        }
    }

    internal unsafe static CrtImplementationDetails.LanguageSupport* InitializeNativeHandle(CrtImplementationDetails.LanguageSupport* languageSupport)
    {
        // Returns the same pointer so the call can be chained.
        Module1.AllocateHandleSlot((BkwRecord*)languageSupport);
        return languageSupport;
    }

    internal unsafe static void ReleaseNativeHandle(CrtImplementationDetails.LanguageSupport* languageSupport)
    {
        Module1.FreeHandleSlot((BkwRecord*)languageSupport);
    }

    [DebuggerStepThrough]
    internal unsafe static BkwRecord* AllocateHandleSlot(BkwRecord* slot)
    {
        // Allocates a normal GCHandle with no target and keeps it as a 64-bit value in the first
        // eight bytes of the slot. Every slot filled here must be released exactly once through
        // FreeHandleSlot.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)slot = value.ToInt64();
        return slot;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeHandleSlot(BkwRecord* slot)
    {
        // After this the slot holds zero. GetHandleTarget, SetHandleTarget or FreeHandleSlot on
        // that slot would turn IntPtr.Zero into a GCHandle, which throws
        // InvalidOperationException.
        IntPtr intPtr = new IntPtr(*(long*)slot);
        GCHandle gchandle = (GCHandle)intPtr;
        gchandle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    internal unsafe static BkwRecord* SetHandleTarget(BkwRecord* slot, string str)
    {
        IntPtr intPtr = new IntPtr(*(long*)slot);
        GCHandle gchandle = (GCHandle)intPtr;
        gchandle.Target = str;
        return slot;
    }

    internal unsafe static string GetHandleTarget(BkwRecord* slot)
    {
        IntPtr intPtr = new IntPtr(*(long*)slot);
        GCHandle gchandle = (GCHandle)intPtr;
        return (string)gchandle.Target;
    }

    internal unsafe static void _AtModuleExit_m(delegate*<void> pfn)
    {
        // A nonzero result from registration ends the process through abort instead of returning
        // an error.
        bool flag = Module1._atexit_m_appdomain(pfn) != 0;
        if (flag)
        {
            Module1.abort();
        }
    }

    internal unsafe static void _Fac_tidy_m()
    {
        bool flag = false;
        int num = 0;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // ptw(num) runs in a finally that an abort cannot cut short, and flag records that it
            // ran. As a result, ptx(num) in the outer finally is called exactly when ptw was.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Module1.ptw(num);
                flag = true;
            }
            while (Module1.jwu != null)
            {
                std._Fac_node* ptr = Module1.jwu;
                // The first field of a node is the next pointer, so it must be read into jwu
                // before the node is freed.
                Module1.jwu = *(std._Fac_node**)ptr;
                Module1.FreeFacNode(ptr, 1U);
            }
        }
        finally
        {
            bool flag2 = flag;
            if (flag2)
            {
                Module1.ptx(num);
            }
        }
    }

    internal unsafe static void* FreeFacNode(std._Fac_node* node, uint flags)
    {
        Module1.psb(node);
        // Bit 0 of flags decides whether the node memory itself is deleted after psb. _Fac_tidy_m
        // passes 1, so every node it pops is deleted.
        bool flag = (flags & 1U) > 0U;
        if (flag)
        {
            Module1.delete((void*)node);
        }
        return (void*)node;
    }

    [SpecialName]
    internal unsafe static FacKeyType* AssignKd(FacKeyType* left, FacKeyType* right)
    {
        return left;
    }

    [DebuggerStepThrough]
    internal unsafe static ValueType GetStoredHandleValue()
    {
        // Zero in jxg means no handle is stored; otherwise the handle comes back boxed as a
        // ValueType.
        bool flag = Module1.jxg != 0L;
        ValueType result;
        if (flag)
        {
            IntPtr handle = new IntPtr(Module1.jxg);
            result = GCHandle.FromIntPtr(handle);
        }
        else
        {
            result = null;
        }
        return result;
    }

    [DebuggerStepThrough]
    internal unsafe static void SetStoredHandleValue(object value)
    {
        // jxg is cleared before psh stores the value, so GetStoredHandleValue returns null until
        // jxg is set again.
        Module1.jxg = 0L;
        Module1.psh(value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool HasLockObject()
    {
        return Module1.psi() != null;
    }

    [DebuggerStepThrough]
    internal unsafe static void BeginLockUse()
    {
        // The lock object is created lazily, and the use count is reset to zero before the
        // increment, so the first user leaves jxf at 1.
        bool flag = !Module1.HasLockObject();
        if (flag)
        {
            object value = new object();
            Module1.jxg = 0L;
            Module1.psh(value);
            Module1.jxf = 0;
        }
        Module1.jxf = Module1.jxf + 1;
    }

    [DebuggerStepThrough]
    internal static void EndLockUse()
    {
        // Every BeginLockUse, including the one inside InitializeLockObject, must be matched by
        // one EndLockUse or ReleaseLockUse. psj runs when the count returns to zero.
        Module1.jxf = Module1.jxf + -1;
        bool flag = Module1.jxf == 0;
        if (flag)
        {
            Module1.psj();
        }
    }

    [DebuggerStepThrough]
    internal static void AcquireLock()
    {
        // Monitor.Enter throws ArgumentNullException when psi() returns null; TryAcquireLock
        // checks for that first. Each Enter must be paired with an Exit on the same thread.
        Monitor.Enter(Module1.psi());
    }

    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        Monitor.Exit(Module1.psi());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool TryAcquireLock()
    {
        bool result = false;
        bool flag = Module1.HasLockObject();
        if (flag)
        {
            Monitor.Enter(Module1.psi());
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool TryReleaseLock()
    {
        bool result = false;
        bool flag = Module1.HasLockObject();
        if (flag)
        {
            Monitor.Exit(Module1.psi());
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool InitializeLockObject()
    {
        // Every call raises the use count, so each call needs a matching release.
        Module1.BeginLockUse();
        return Module1.HasLockObject();
    }

    [DebuggerStepThrough]
    internal static void ReleaseLockUse()
    {
        Module1.jxf = Module1.jxf + -1;
        bool flag = Module1.jxf == 0;
        if (flag)
        {
            Module1.psj();
        }
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool flag = true;
        // Returns 1 only when the lock object exists after InitializeLockObject. Otherwise it
        // returns 0 and no list is allocated.
        int result = 0;
        bool flag2 = Module1.InitializeLockObject() == flag;
        if (flag2)
        {
            // 256 bytes hold 32 function pointers of eight bytes each, which is the 32 stored as
            // the list size. Begin and end start equal, so the list starts empty.
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            delegate*<void>* ptr = (delegate*<void>*)Module1._encode_pointer((void*)intPtr);
            Module1.jxd = ptr;
            Module1.jxe = Module1.jxd;
            Module1.jxc = 32UL;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool flag = true;
        // Unlike _initatexit_m, this returns 1 even when the lock object is missing and no list
        // was allocated.
        bool flag2 = Module1.InitializeLockObject() == flag;
        if (flag2)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            delegate*<void>* ptr = (delegate*<void>*)Module1._encode_pointer((void*)intPtr);
            Module1.__onexitbegin_app_domain = ptr;
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32UL;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
        // The pointer value is used as a metadata token and cut to its low 32 bits. It is resolved
        // only against this module.
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}

namespace msclr
{
    internal struct _detail_class
    {
        public static string _safe_true = _detail_class.dummy_struct.dummy_string;

        public static string _safe_false = null;

        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        }
    }
}
#endif
