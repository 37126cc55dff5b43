/*
 * Bridges managed callers to native COM disk and transport services. SDConnection holds two raw
 * interface pointers and a server name, and its Dispose tears the connection down by disconnecting
 * before leaving COM. HostDiskManagementServiceProvider and TransportProtocolServiceProvider pass
 * requests to SDHostStorageService.HostStorageService, and only the first turns exceptions into an
 * error result. StringMarshaler and the two ICustomMarshaler classes turn native pointers into
 * managed values and free native memory with the matching allocator. ModuleUninitializer keeps a
 * stack of handlers that run under one lock when the application domain unloads or the process
 * exits.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;
using SnapDrive.Pelnetia.Common.Logging;
using System.Collections.Generic;

namespace SDAdaptor
{
    public partial class SDConnection : IDisposable
    {
        /// <summary>
        /// Raw COM interface pointers that the VirtualDiskService and TransportProtocolService
        /// getters hand out unchanged, with no reference added, so callers share the connection's
        /// own pointers.
        /// </summary>
        private unsafe ITransportProtocol2* sdTransportProtocol;
        private unsafe IVirtualDisk8* sdSrvr;
        private string _serverName;

        /// <summary>
        /// Disconnect runs before CoUninitialize because COM must still be initialized on this
        /// thread while the interface pointers are used or released.
        /// </summary>
        private void ReleaseConnection()
        {
            this.Disconnect();
            Methods.CoUninitialize();
        }

        public string ServerName
        {
            get
            {
                return _serverName;
            }
        }
        
        public unsafe IVirtualDisk8* VirtualDiskService
        {
            get
            {
                return sdSrvr;
            }            
        }
        
        public unsafe ITransportProtocol2* TransportProtocolService
        {
            get
            {
                return sdTransportProtocol;
            }            
        }

        /// <summary>
        /// Only a call with disposing set to true releases the connection, and a call with false
        /// returns at once without touching COM.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            this.ReleaseConnection();
        }

        /// <summary>
        /// Nothing records that disposal has happened, so each further call to Dispose runs
        /// ReleaseConnection again.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class HostDiskManagementServiceProvider : SnapDrive.Pelnetia.Interfaces.HostDiskManagement
    {
        /// <summary>
        /// The host's disks as the host's disk service reports them (stubs/SDHostStorageService stands in for it). A
        /// failure of that service comes back in Result with the disk list left null.
        /// </summary>
        public SnapDrive.Pelnetia.Interfaces.GetDisksResponse GetDisks(SnapDrive.Pelnetia.Interfaces.GetDisksRequest request)
        {
            // The new SDMessage gives Result a value before the catch block writes SDError and
            // Message into it. On failure Disks is never assigned.
            var response = new SnapDrive.Pelnetia.Interfaces.GetDisksResponse(new SnapDrive.Pelnetia.Interfaces.SDMessage());
            try
            {
                // Reading request.Host also happens inside the try, so a null request comes back
                // as SDAPI_INTERNAL_ERROR instead of escaping as an exception.
                response.Disks = SDHostStorageService.HostStorageService.GetDisks(request.Host, request.GetFlexCloneLevel);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("GetDisks Failed. " + ex.Message);
                response.Result.SDError = (int)SnapDrive.Pelnetia.Interfaces.SDAPIErrors.SDAPI_INTERNAL_ERROR;
                response.Result.Message = ex.Message;
            }
            return response;
        }
    }

    public class StringMarshaler
    {
        public static unsafe void CleanUpNativeComString(char* strNative)
        {
            if (strNative != null)
            {
                Methods.CoTaskMemFree(strNative);
            }
        }
        
        /// <summary>
        /// A null pointer returns null from inside the try. Otherwise the text is read up to the
        /// first zero character rather than by a BSTR length prefix, so anything after an embedded
        /// zero is dropped. A failed read is logged and returns string.Empty, which was set before
        /// the try. The native buffer stays allocated, and CleanUpNativeBSTR frees it.
        /// </summary>
        public static unsafe string NativeBSTRToManagedString(char* strNative)
        {
            string empty = null;
            Exception ex = null;
            empty = string.Empty;
            try
            {
                if (strNative == null)
                {
                    return null;
                }
                empty = (Marshal.PtrToStringUni((IntPtr)(void*)strNative));
            }
            catch (Exception ex2)
            {
                ex = ex2;
                PelnetiaLogger.LogError("NativeBSTRToManagedString Failed. " + ex.Message);
            }
            return empty;
        }

        /// <summary>
        /// SysFreeString releases BSTR memory, while CleanUpNativeComString uses CoTaskMemFree, so
        /// each string must go to the routine that matches its allocator. A null pointer is
        /// skipped.
        /// </summary>
        public static unsafe void CleanUpNativeBSTR(char* strNative)
        {
            if (strNative != null)
            {
                Methods.SysFreeString(strNative);
            }
        }
        
        /// <summary>
        /// Follows the same null, read and failure rules as NativeBSTRToManagedString, and it also
        /// leaves the native buffer allocated.
        /// </summary>
        public static unsafe string NativeToManagedString(char* strNative)
        {
            string empty = null;
            Exception ex = null;
            empty = string.Empty;
            try
            {
                if (strNative == null)
                {
                    return null;
                }
                empty = Marshal.PtrToStringUni((IntPtr)(void*)strNative);
            }
            catch (Exception ex2)
            {
                ex = ex2;
                PelnetiaLogger.LogError("NativeToManagedString Failed. " + ex.Message);
            }
            return empty;
        }
    }

    public partial class VDInfoMarshaler : ICustomMarshaler
    {
        /// <summary>
        /// GetInstance creates this shared instance on its first call and ignores the cookie, so
        /// every later call gets the same object.
        /// </summary>
        private static VDInfoMarshaler marshaler = null;

        /// <summary>
        /// The managed value is itself a pointer, so managedObj must be a boxed IntPtr and the
        /// unboxing cast throws InvalidCastException for any other type.
        /// </summary>
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            if (managedObj == null)
            {
                return IntPtr.Zero;
            }
            return (IntPtr)managedObj;
        }

        /// <summary>
        /// Frees exactly one _VD_INFO record (count 1u) through Methods.FreeVDInfo, and skips a
        /// zero pointer.
        /// </summary>
        public virtual unsafe void CleanUpNativeData(IntPtr pNativeData)
        {
            if (!(pNativeData == IntPtr.Zero))
            {
                Methods.FreeVDInfo((_VD_INFO*)pNativeData.ToPointer(), 1u);
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        /// <summary>
        /// -1 is the ICustomMarshaler value for a type that is not a value type with a fixed native
        /// size.
        /// </summary>
        public virtual int GetNativeDataSize()
        {
            return -1;
        }
        
        public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = (new VDInfoMarshaler());
            }
            return marshaler;
        }
    }

    public partial class TransportProtocolInfoMarshaler : ICustomMarshaler
    {
        private static TransportProtocolInfoMarshaler marshaler = null;

        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            if (managedObj == null)
            {
                return IntPtr.Zero;
            }
            return (IntPtr)managedObj;
        }

        public virtual unsafe void CleanUpNativeData(IntPtr pNativeData)
        {
            if (!(pNativeData == IntPtr.Zero))
            {
                _PROTOCOLINFO* ptr = (_PROTOCOLINFO*)pNativeData.ToPointer();
                this.CleanUpTransportProtocolInfo(ptr, 1u);
            }
        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            return -1;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            if (TransportProtocolInfoMarshaler.marshaler == null)
            {
                TransportProtocolInfoMarshaler.marshaler = new TransportProtocolInfoMarshaler();
            }
            return TransportProtocolInfoMarshaler.marshaler;
        }

        /// <summary>
        /// The member data is freed first and the block itself last, because the reverse order
        /// would read members from memory that was already released.
        /// </summary>
        private unsafe void CleanUpTransportProtocolInfo(_PROTOCOLINFO* p)
        {
            if (p != null)
            {
                this.CleanUpProtocolInfoMembers(p);
                Methods.CoTaskMemFree(p);
            }
        }
    }

    public class TransportProtocolServiceProvider
    {
        /// <summary>The legacy service's storage connection (transport protocol) settings.</summary>
        public List<SnapDrive.Pelnetia.Interfaces.SDConfigurationStorageConnectionSetting> GetTransportProtocolInfo()
        {
            // Unlike GetDisks, this call has no try/catch, so any exception from the host storage
            // service reaches the caller.
            return SDHostStorageService.HostStorageService.GetTransportProtocols();
        }
    }
}

namespace CrtImplementationDetails 
{
    /// <summary>
    /// Because the class derives from Stack, handlers are stored last-in, first-out, and the static
    /// constructor creates the single instance that subscribes to unload and exit.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        [SecurityCritical]
        static ModuleUninitializer()
        {
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Calling PrepareConstrainedRegions before the try makes the finally block a
            // constrained region, so the runtime prepares the lock release in advance.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken records whether the lock was actually taken, so the finally block never
                // releases a lock it does not hold.
                Monitor.Enter(_lock, ref lockTaken);
                // PrepareDelegate prepares the handler's target while it is registered, so it is
                // ready to run during unload.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_lock);
                }
            }
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so if both are raised the registered handlers run
            // twice, because the stack is never cleared.
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [PrePrepareMethod, SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(_lock, ref lockTaken);
                // A Stack enumerates the most recently pushed handler first, so handlers run in
                // reverse order of registration. The lock is held for the whole loop, and an
                // exception from one handler skips the rest.
                foreach (EventHandler handler in this)
                {
                    handler(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_lock);
                }
            }
        }
        
        internal static ModuleUninitializer _ModuleUninitializer;

        /// <summary>
        /// AddHandler and SingletonDomainUnload share this lock, so a registration cannot
        /// interleave with the unload loop.
        /// </summary>
        private static object _lock = new object();
    }

    /// <summary>
    /// [Serializable] and the protected (info, context) constructor let the exception be rebuilt
    /// after serialization.
    /// </summary>
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        
        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
}
