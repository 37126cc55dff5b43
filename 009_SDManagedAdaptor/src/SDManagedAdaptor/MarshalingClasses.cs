/*
 * Custom interop marshalers that turn native buffers into managed objects from SDManagedInterfaces
 * and release those buffers afterwards. Every class keeps one lazily created instance in a static
 * field, returns it from GetInstance whatever the cookie, reports a native size of -1 and does
 * nothing in CleanUpManagedData. Where native cleanup is done, it returns on a zero pointer, casts
 * to the native struct type, and passes the typed pointer to a Module1.CleanUp overload. C# picks
 * that overload by pointer type, so the cast decides which cleanup runs. Two conversions build a
 * managed object and fill its list from the same native pointer through another marshaler's
 * MarshalNativeToManagedList.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Xml.Serialization;



using SDManagedInterfaces;

using System.Security.Permissions;
using Microsoft.VisualC;
namespace SDManagedAdaptor
{
    public partial class VDSysInfoMarshaler : ICustomMarshaler
    {
        /// <summary>
        /// Holds the one shared instance for this type. It stays null until the first GetInstance
        /// call, and GetInstance is the only place that assigns it.
        /// </summary>
        static ICustomMarshaler marshaler = null;
        public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        /// <summary>
        /// The interop runtime uses this size for value types; -1 is what a reference-type
        /// marshaler reports, so the runtime does not rely on a fixed buffer length.
        /// </summary>
        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        /// <summary>
        /// The runtime calls this static factory when a signature names this type through MarshalAs
        /// with UnmanagedType.CustomMarshaler. The cookie is never read, so GetInstance("") and
        /// GetInstance("x") return the same object once the first call has created it.
        /// </summary>
        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VDSysInfoMarshaler();
            }

            return marshaler;
        }
    }

    public partial class ClusterGroupMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new ClusterGroupMarshaler();
            }

            return marshaler;
        }
    }

    public partial class VDDriverPropMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        /// <summary>
        /// Native cleanup for driver property buffers, called by the runtime once the native data
        /// is no longer needed.
        /// </summary>
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            // A zero pointer means there is no buffer, so the method returns before the pointer is
            // dereferenced or cast.
            if (pNativeData == IntPtr.Zero)
                return;

            // The cast fixes the pointer type, and the pointer type decides which Module1.CleanUp
            // overload the compiler binds to below.
            _VD_DRIVER_PROP_BUFFER* pNative =
                (_VD_DRIVER_PROP_BUFFER*)pNativeData.ToPointer();

            // Resolves to the _VD_DRIVER_PROP_BUFFER overload because of the pointer type.
            // Changing the cast above would silently route the buffer to a different cleanup.
            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VDDriverPropMarshaler();
            }

            return marshaler;
        }
    }

    //Fcp Adapter Marshalling

    public partial class VDFcpAdapterPropMarshaler : ICustomMarshaler
    {
        /// <summary>
        /// Shared instance for FCP adapter property buffers. GetInstance is the only place that
        /// sets it.
        /// </summary>
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Typed as an adapter property buffer so that the adapter overload of Module1.CleanUp
            // is the one chosen.
            _VD_FCP_ADAPTER_PROP_BUFFER* pNative =
                (_VD_FCP_ADAPTER_PROP_BUFFER*)pNativeData.ToPointer();

            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VDFcpAdapterPropMarshaler();
            }

            return marshaler;
        }
    }

    public partial class VDFcpPortPropMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Same cast-then-cleanup pattern as the adapter marshaler, but typed for port property
            // buffers.
            _VD_FCP_PORT_PROP_BUFFER* pNative =
                (_VD_FCP_PORT_PROP_BUFFER*)pNativeData.ToPointer();




            // Binds to the _VD_FCP_PORT_PROP_BUFFER overload of Module1.CleanUp.
            Module1.CleanUp(pNative);



        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VDFcpPortPropMarshaler();
            }

            return marshaler;
        }
    }


    public partial class IscsiMsftDriverPropMarshaller : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Managed-to-native conversion is not supported here: any object yields a zero pointer.
        /// CleanUpNativeData's zero check then returns at once for that pointer, so nothing is
        /// cleaned for it.
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // The native data for this marshaler is a single driver property struct, not a buffer
            // wrapper, and the cast matches that.
            _ISCSI_MSFT_DRIVER_PROP* pNative =
                (_ISCSI_MSFT_DRIVER_PROP*)pNativeData.ToPointer();



            // Binds to the _ISCSI_MSFT_DRIVER_PROP overload.
            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new IscsiMsftDriverPropMarshaller();
            }

            return marshaler;
        }
    }

    //IscsiEvteToDriverProp

    public class IscsiEvteToDriverPropMarshaller : ICustomMarshaler
    {
        /// <summary>
        /// Shared instance for the EvteTo driver property conversion. Unlike the other classes in
        /// this file, this one is not partial.
        /// </summary>
        static ICustomMarshaler marshaler = null;

        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        /// <summary>
        /// Builds an IscsiEvteToDriverProp from the native struct. Its only populated member is the
        /// adapter list, which comes from the VMware adapter marshaler. The native memory is not
        /// touched here; releasing it is left to CleanUpNativeData.
        /// </summary>
        unsafe public object MarshalNativeToManaged(System.IntPtr pNativeData)
        {
            // We want to marshal properties manually b/c 
            // IscsiEvteToDriverProp has a list and marshaling through for each of the entries. 

            SDManagedInterfaces.IscsiEvteToDriverProp pManaged1 = null;

            // A zero native pointer yields a null IscsiEvteToDriverProp, not an object with an
            // empty adapter list.
            if (pNativeData == IntPtr.Zero)
                return null;

            // The typed pointer is used only to be wrapped back into an IntPtr for the adapter
            // list reader. No fields of the driver property struct are read directly in this
            // method.
            _ISCSI_EVTETO_DRIVER_PROP* pNative =
                (_ISCSI_EVTETO_DRIVER_PROP*)pNativeData.ToPointer();

            //IscsiEvteToDriverProp


            pManaged1 = new IscsiEvteToDriverProp();

            if (pManaged1 == null)
                throw new System.Exception("Could not allocate memory");

            SDVMwareIscsiAdapterMarshaller pManagedMarshaller = null;
            // Fetches the VMware adapter marshaler's shared instance. The explicit cast always
            // succeeds, because that class's static field is only ever set to a new
            // SDVMwareIscsiAdapterMarshaller. The empty cookie has no effect because it is
            // ignored.
            pManagedMarshaller = (SDVMwareIscsiAdapterMarshaller)SDVMwareIscsiAdapterMarshaller.GetInstance("");

            // new IntPtr(pNative) has the same address as pNativeData. The list reader therefore
            // receives the whole driver property struct, not the address of an inner field.
            pManaged1.adapters =
                pManagedMarshaller.MarshalNativeToManagedList(
                new IntPtr(pNative));


            // The returned object holds only managed data. The native struct stays valid until
            // CleanUpNativeData hands it to Module1.CleanUp.
            return pManaged1;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Cleanup typed as the driver property struct. The adapter array inside it is covered
            // by that single call, as noted in the VMware adapter marshaler.
            _ISCSI_EVTETO_DRIVER_PROP* pNative =
                (_ISCSI_EVTETO_DRIVER_PROP*)pNativeData.ToPointer();



            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new IscsiEvteToDriverPropMarshaller();
            }

            return marshaler;
        }
    }



    public partial class VDIscsiInitiatorMarshaller : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Native cleanup for an iSCSI initiator struct. Zero pointers are ignored.
        /// </summary>
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // The _VD_ISCSI_INITIATOR cast selects the initiator overload of Module1.CleanUp.
            _VD_ISCSI_INITIATOR* pNative =
                (_VD_ISCSI_INITIATOR*)pNativeData.ToPointer();




            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VDIscsiInitiatorMarshaller();
            }

            return marshaler;
        }
    }

    public partial class SDMsftIscsiAdapterMarshaller : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // This marshaler's native data is a whole adapter array, so one call covers the array
            // as a unit, not each entry.
            _SD_MSFT_ISCSI_ADAPTER_ARRAY* pNative =
                (_SD_MSFT_ISCSI_ADAPTER_ARRAY*)pNativeData.ToPointer();




            // Binds to the _SD_MSFT_ISCSI_ADAPTER_ARRAY overload.
            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new SDMsftIscsiAdapterMarshaller();
            }

            return marshaler;
        }
    }
    public partial class SDVMwareIscsiAdapterMarshaller : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // The EvteTo adapter array is freed in one call, including entries read by
            // MarshalNativeToManagedList.
            _SD_EVTETO_ISCSI_ADAPTER_ARRAY* pNative =
                (_SD_EVTETO_ISCSI_ADAPTER_ARRAY*)pNativeData.ToPointer();




            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        /// <summary>
        /// This same instance is also fetched by IscsiEvteToDriverPropMarshaller, so the runtime
        /// and that method share one object and any state it holds.
        /// </summary>
        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new SDVMwareIscsiAdapterMarshaller();
            }

            return marshaler;
        }
    }

    public partial class IscsiPortalMarshaller : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Portal data arrives as an array struct, and the whole array is passed to the
            // _ISCSI_PORTAL_ARRAY overload in one call.
            _ISCSI_PORTAL_ARRAY* pNative =
                (_ISCSI_PORTAL_ARRAY*)pNativeData.ToPointer();


            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new IscsiPortalMarshaller();
            }

            return marshaler;
        }
    }

    public partial class ServiceFileInfoMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Returns a zero pointer for any managed object, so only native-to-managed use is
        /// meaningful for this type.
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new ServiceFileInfoMarshaler();
            }

            return marshaler;
        }
    }

    public partial class VDSharedResInfoMarshaler : ICustomMarshaler
    {
        // VDSharedResInfo
        static ICustomMarshaler marshaler = null;
        /// <summary>
        /// Same one-way rule: any object passed toward native code becomes a zero pointer.
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Shared-resource info is a single _VD_SHARED_RES_INFO struct. The cast selects that
            // overload of Module1.CleanUp.
            _VD_SHARED_RES_INFO* pNative = (_VD_SHARED_RES_INFO*)pNativeData.ToPointer();

            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VDSharedResInfoMarshaler();
            }

            return marshaler;
        }
    }

    public partial class VDNotificationInfoMarshaler : ICustomMarshaler
    {
        /// <summary>
        /// Shared instance for notification info, created lazily by GetInstance like the other
        /// marshalers here.
        /// </summary>
        static ICustomMarshaler marshaler = null;

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        /// <summary>
        /// The cookie is ignored, and the first call creates the instance that every later call
        /// returns.
        /// </summary>
        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VDNotificationInfoMarshaler();
            }

            return marshaler;
        }
    }

    public partial class ModuleStatusMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Any managed module status object becomes a zero pointer on the native side.
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj)
        {
            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            _MODULE_STATUS_BUFFER* pBuffer = (_MODULE_STATUS_BUFFER *)pNativeData.ToPointer();
        }

        public void CleanUpModuleStatus(IntPtr nativeObj)
        {
            if (nativeObj == IntPtr.Zero)
                return;
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new ModuleStatusMarshaler();
            }

            return marshaler;
        }
    }

    public partial class SDVersionMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Version data is marshaled only from native to managed. Managed objects map to a zero
        /// pointer.
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj)
        {
            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }


        public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;
        }


        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new SDVersionMarshaler();

            }



            return marshaler;
        }
    }

    public partial class PreferredIPAddressMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // The preferred IP address buffer type selects the matching Module1.CleanUp overload.
            _PREFERRED_IP_ADDRESS_BUFFER* pNative =
                (_PREFERRED_IP_ADDRESS_BUFFER*)pNativeData.ToPointer();

            Module1.CleanUp(pNative);
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new PreferredIPAddressMarshaler();
            }

            return marshaler;
        }
    }

    public partial class EVolumeCreateParameterMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        /// <summary>
        /// Returns null for every input, zero or not, so a managed parameter using this marshaler
        /// always receives null from the native side.
        /// </summary>
        unsafe public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            object pManaged1 = null;
            return pManaged1;
        }
        /// <summary>
        /// Has no body, so no native memory is released for this type through the marshaler.
        /// </summary>
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new EVolumeCreateParameterMarshaler();
            }

            return marshaler;
        }
    }

    public partial class ESharedMountPointOperationMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        /// <summary>
        /// Like the volume-create marshaler, this yields null for every native pointer.
        /// </summary>
        unsafe public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            object pManaged1 = null;
            return pManaged1;
        }
        /// <summary>
        /// Empty on purpose: nothing native is cleaned up through this marshaler.
        /// </summary>
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new ESharedMountPointOperationMarshaler();
            }

            return marshaler;
        }
    }

    public partial class FileInfoMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        /// <summary>
        /// File info is one-way. A managed object sent toward native code becomes a zero pointer.
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // The file info data is an array struct, and the whole array goes to the
            // _FILEINFO_ARRAY overload in one call.
            _FILEINFO_ARRAY* pNative =
                (_FILEINFO_ARRAY*)pNativeData.ToPointer();

            Module1.CleanUp(pNative);
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new FileInfoMarshaler();
            }

            return marshaler;
        }
    }


    public partial class VolumeInfoMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Whole-array cleanup for volume info. CleanUpVolumeInfo below handles one record's
            // pNext block instead.
            _VOLUMEINFO_ARRAY* pNative =
                (_VOLUMEINFO_ARRAY*)pNativeData.ToPointer();


            Module1.CleanUp(pNative);
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        /// <summary>
        /// Releases only the block linked from one _VOLUMEINFO record's pNext and leaves the record
        /// itself in place. pNext is compared with 0, so it holds an address as an integer, not a
        /// pointer.
        /// </summary>
        unsafe public void CleanUpVolumeInfo(IntPtr nativeObj)
        {
            if (nativeObj == IntPtr.Zero)
                return;

            _VOLUMEINFO* pNative =
                (_VOLUMEINFO*)nativeObj.ToPointer();


            // Runs only when pNext is non-zero. Trace: the first call sees a non-zero pNext, frees
            // that block and sets pNext to 0; a second call on the same record fails this test and
            // frees nothing.
            if (pNative != null && pNative->pNext != 0)
            {
                if (pNative->pNext != 0)
                {
                    // Hands the linked block to Module1.CoTaskMemFree by its stored address.
                    Module1.CoTaskMemFree(pNative->pNext);
                    // Zeroing pNext right after the free stops a later call from passing the same
                    // address to Module1.CoTaskMemFree again.
                    pNative->pNext = 0;
                }
                pNative->pNext = 0;
            }
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new VolumeInfoMarshaler();
            }

            return marshaler;
        }
    }

    public partial class ISCSITargetMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // iSCSI target data arrives as an array struct, and the whole array goes to the
            // _ISCSI_TARGET_ARRAY overload.
            _ISCSI_TARGET_ARRAY* pNative =
                (_ISCSI_TARGET_ARRAY*)pNativeData.ToPointer();


            Module1.CleanUp(pNative);
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new ISCSITargetMarshaler();
            }

            return marshaler;
        }
    }


    public partial class AuthParamsMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            _AUTH_PARAMS* pAuthParams = (_AUTH_PARAMS*)pNativeData.ToPointer();

            Module1.CleanUp(pAuthParams);


        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new AuthParamsMarshaler();
            }

            return marshaler;
        }
    }

    public partial class SDConnectedISCITargetMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Connected-target data is an array struct and is cleaned up in one call.
            _SD_CONNECTED_ISCSI_TARGET_ARRAY* pNative =
                (_SD_CONNECTED_ISCSI_TARGET_ARRAY*)pNativeData.ToPointer();

            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new SDConnectedISCITargetMarshaler();
            }

            return marshaler;
        }
    }


    // creating marshalling for session
    public partial class SDConnectedISCISessionMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Session data is a single _SD_ISCSI_SESSION struct, not an array. The cast selects
            // that overload.
            _SD_ISCSI_SESSION* pNative =
                (_SD_ISCSI_SESSION*)pNativeData.ToPointer();




            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new SDConnectedISCISessionMarshaler();
            }

            return marshaler;
        }
    }

    public partial class SDISCSIConnectionMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Connections arrive as an array struct and are passed whole to the
            // _SD_ISCSI_CONNECTION_ARRAY overload.
            _SD_ISCSI_CONNECTION_ARRAY* pNative =
                (_SD_ISCSI_CONNECTION_ARRAY*)pNativeData.ToPointer();

            Module1.CleanUp(pNative);

        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new SDISCSIConnectionMarshaler();
            }

            return marshaler;
        }
    }

    public partial class SpaceReservationMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Builds SpaceReservationSettings from the native settings struct. It copies the polling
        /// period directly and fills the entry list from the same native pointer. A zero pointer
        /// yields null, not an empty settings object.
        /// </summary>
        unsafe public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            SpaceReservationSettings pManaged = null;

            if (pNativeData == IntPtr.Zero)
                return null;

            // The typed pointer gives direct field access for the scalar copy below.
            _SPACE_RES_MON_SETTINGS* pNative =
                (_SPACE_RES_MON_SETTINGS*)pNativeData.ToPointer();

            //SpaceReservationSettings


            pManaged = new SpaceReservationSettings();

            if (pManaged == null)
                throw new System.Exception("Could not allocate memory");

            // Straight value copy, with no unit change: a native polling period of 15 minutes
            // becomes 15 in the managed object.
            pManaged.polling_period_in_minutes =
                pNative->polling_period_in_minutes;

            SpaceReservationMarshaler pManagedMarshaller = null;
            // Returns this class's own shared instance. The as-cast never yields null, because the
            // static field is only ever set to a new SpaceReservationMarshaler.
            pManagedMarshaller = SpaceReservationMarshaler.GetInstance("") as SpaceReservationMarshaler;

            // The whole settings struct, at the same address as pNativeData, is handed to the list
            // reader, which produces pEntries.
            pManaged.pEntries =
                pManagedMarshaller.MarshalNativeToManagedList(
                new IntPtr(pNative));


            // The managed result holds only copied data. The native struct is left for
            // CleanUpNativeData.
            return pManaged;
        }
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // The settings struct is released as a unit through the _SPACE_RES_MON_SETTINGS
            // overload.
            _SPACE_RES_MON_SETTINGS* pNative =
                (_SPACE_RES_MON_SETTINGS*)pNativeData.ToPointer();
            Module1.CleanUp(pNative);
        }



        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new SpaceReservationMarshaler();
            }

            return marshaler;
        }
    }

    public partial class EnumSnapShotMarshaller : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        public IntPtr MarshalManagedToNative(object managedObj)
        {

            // We really can't marshal this way.  Return zero. 
            IntPtr pNativeData = IntPtr.Zero;
            return pNativeData;
        }

        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // Snapshot lists arrive as a _SNAPLIST3 struct, which is passed whole to the matching
            // overload.
            _SNAPLIST3* pNative =
                (_SNAPLIST3*)pNativeData.ToPointer();


            Module1.CleanUp(pNative);
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }





        /// <summary>
        /// Per-record cleanup for snapshot statistics, mirroring CleanUpVolumeInfo. It releases
        /// only the block at pNext, not the record.
        /// </summary>
        unsafe public void CleanUpSnapBuffer(IntPtr nativeObj)
        {
            if (nativeObj == IntPtr.Zero)
                return;

            _Snapsvc_stats3* pNative = (_Snapsvc_stats3*)nativeObj.ToPointer();

            // The non-zero test plus the zeroing below make repeated calls harmless. After the
            // first call pNext is 0 and the block is skipped.
            if (pNative != null && pNative->pNext != 0)
            {
                if (pNative->pNext != 0)
                {
                    // Passes the stored address to Module1.CoTaskMemFree before clearing it, so
                    // the address is not used again.
                    Module1.CoTaskMemFree(pNative->pNext);
                    pNative->pNext = 0;
                }
                pNative->pNext = 0;
            }
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new EnumSnapShotMarshaller();
            }

            return marshaler;
        }
    }

    public partial class CreateSnapShotMarshaller : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Yields null for every native pointer, so this marshaler only carries the snapshot
        /// request toward native code.
        /// </summary>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            return null;
        }
        unsafe public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;

            // The snapshot drive input struct is released through its own Module1.CleanUp
            // overload.
            _SNAPSHOT_DRIVE_INPUT* pNative =
                (_SNAPSHOT_DRIVE_INPUT*)pNativeData.ToPointer();

            Module1.CleanUp(pNative);
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new CreateSnapShotMarshaller();
            }

            return marshaler;
        }
    }

    public partial class InputBackUpSetMarshaler : ICustomMarshaler
    {
        static ICustomMarshaler marshaler = null;

        /// <summary>
        /// Always returns null, so no managed backup set is ever rebuilt from native data.
        /// </summary>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            return null;
        }

        public void CleanUpManagedData(Object ManagedObj)
        {
            // Nothing to do. 
        }

        public int GetNativeDataSize()
        {
            return -1; // not a fixed size. 
        }

        /// <summary>
        /// Same lazy singleton: the first call creates the instance and the cookie never changes
        /// which object is returned.
        /// </summary>
        unsafe public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null)
            {
                marshaler = new InputBackUpSetMarshaler();
            }

            return marshaler;
        }
    }
}
