using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
#if NATIVE_RESIDUE // marshalers to native COM interfaces that are not in the tree
    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class IGroupInformationMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static IGroupInformationMarshaler marshaler = null;

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // A zero pointer is ignored. Any other value must point to a _tagIGroupInfoArray,
            // because it is cast without a check.
            if (pNativeData != System.IntPtr.Zero)
            {
                _tagIGroupInfoArray* pStruct = (_tagIGroupInfoArray*)pNativeData.ToPointer();
                // The whole group-info array is released by its native helper, and pStruct must
                // not be used after this call.
                L2_tagIGroupInfoArray.CleanUp(pStruct);
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        public virtual void CleanUpIGroupInfoElement(IntPtr nativeObj)
        {
        }
        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            // -1 tells the interop layer that the native data is not a fixed-size value type.
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Parameters:
        //   cookie:
        //     A cookie passed to the MarshalAsAttribute.System.Runtime.InteropServices.ICustomMarshaler.GetInstance(System.String)
        //     method at run time to identify the specific implementation to return.
        //     This cookie identifies this implementation as opposed to those of other
        //     types.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance(string cookie)
        {
            // One instance is created on first use and shared from then on. The cookie is ignored,
            // so every attribute naming this type gets the same object.
            if (marshaler == null)
            {
                marshaler = new IGroupInformationMarshaler();
            }
            return marshaler;
        }
    }
    public partial class INTFSHolePunchMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static INTFSHolePunchMarshaler marshaler = null;

        // Summary:
        //     Converts the specified managed object to a COM object.
        //
        // Parameters:
        //   managedObj:
        //     The managed object to convert.
        //
        // Returns:
        //     An System.IntPtr representing the COM object.
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The result is always a zero pointer, so native code receives null for any managed
            // value passed in.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // The pointer must be zero or point to a _tagHolePunchInfoArray, because the cast is
            // not checked.
            if (pNativeData != System.IntPtr.Zero)
            {
                _tagHolePunchInfoArray* pStruct = (_tagHolePunchInfoArray*)pNativeData.ToPointer();
                // The native helper releases the hole-punch array, so the pointer is invalid after
                // this call.
                L2_tagHolePunchInfoArray.CleanUp(pStruct);
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Parameters:
        //   cookie:
        //     A cookie passed to the MarshalAsAttribute.System.Runtime.InteropServices.ICustomMarshaler.GetInstance(System.String)
        //     method at run time to identify the specific implementation to return.
        //     This cookie identifies this implementation as opposed to those of other
        //     types.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance(string cookie)
        {
            // The cookie is not read, so all callers share a single instance.
            if (marshaler == null)
            {
                marshaler = new INTFSHolePunchMarshaler();
            }
            return marshaler;
        }
    }
    /// <summary>
    /// Provides an ICustomMarshaler to marshal the L2_VdPathMgmt IPathManagement COM interface from
    /// managed objects directly to COM objects.
    /// </summary>
    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class IPathManagementMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static IPathManagementMarshaler marshaler = null;

        // Summary:
        //     Converts the specified managed object to a COM object.
        //
        // Parameters:
        //   managedObj:
        //     The managed object to convert.
        //
        // Returns:
        //     An System.IntPtr representing the COM object.
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The result is always a zero pointer, whatever the input, so no native data is
            // allocated here.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // The pointer must be zero or point to a _VD_PATH_INFO_ARRAY.
            if (pNativeData != System.IntPtr.Zero)
            {
                _VD_PATH_INFO_ARRAY* pStruct = (_VD_PATH_INFO_ARRAY*)pNativeData.ToPointer();
                // The path info array is released by L2_VdPathMgmtArray, so pStruct must not be
                // used after this call.
                L2_VdPathMgmtArray.CleanUp(pStruct);
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        public virtual void CleanUpVDPathInfoElement(IntPtr nativeObj)
        {
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Parameters:
        //   cookie:
        //     A cookie passed to the MarshalAsAttribute.System.Runtime.InteropServices.ICustomMarshaler.GetInstance(System.String)
        //     method at run time to identify the specific implementation to return.
        //     This cookie identifies this implementation as opposed to those of other
        //     types.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance(string cookie)
        {
            // A single shared instance serves all uses, whatever cookie is given.
            if (marshaler == null)
            {
                marshaler = new IPathManagementMarshaler();
            }
            return marshaler;
        }
    }
    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class ITransportProtocolBufferMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static ITransportProtocolBufferMarshaler marshaler = null;

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // The pointer must be zero or point to a _PROTOCOLINFO__BUFFER.
            if (pNativeData != System.IntPtr.Zero)
            {
                _PROTOCOLINFO__BUFFER* pStruct = (_PROTOCOLINFO__BUFFER*)pNativeData.ToPointer();
                // The buffer is released by its native helper, so it must not be used afterwards.
                L2_PROTOCOLINFO__BUFFER.CleanUp(pStruct);
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Parameters:
        //   cookie:
        //     A cookie passed to the MarshalAsAttribute.System.Runtime.InteropServices.ICustomMarshaler.GetInstance(System.String)
        //     method at run time to identify the specific implementation to return.
        //     This cookie identifies this implementation as opposed to those of other
        //     types.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance(string cookie)
        {
            // One instance is created lazily and then reused for every cookie.
            if (marshaler == null)
            {
                marshaler = new ITransportProtocolBufferMarshaler();
            }
            return marshaler;
        }
    }

    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class ITransportProtocolMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static ITransportProtocolMarshaler marshaler = null;

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // The pointer must be zero or point to a single _PROTOCOLINFO.
            if (pNativeData != System.IntPtr.Zero)
            {
                _PROTOCOLINFO* pStruct = (_PROTOCOLINFO*)pNativeData.ToPointer();
                // The native helper releases the protocol info, so pStruct is invalid after this
                // call.
                L2_PROTOCOLINFO.CleanUp(pStruct);
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Parameters:
        //   cookie:
        //     A cookie passed to the MarshalAsAttribute.System.Runtime.InteropServices.ICustomMarshaler.GetInstance(System.String)
        //     method at run time to identify the specific implementation to return.
        //     This cookie identifies this implementation as opposed to those of other
        //     types.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance(string cookie)
        {
            // The shared instance is created once and returned for every cookie.
            if (marshaler == null)
            {
                marshaler = new ITransportProtocolMarshaler();
            }
            return marshaler;
        }
    }
#endif

    /// <summary>
    /// Implement a holder for automatic object-cleanup patterns
    /// </summary>
    public class AutoManagedNativeString : IDisposable
    {
        /// <summary>
        /// The native UTF-16 copy of the string, allocated in the constructor. It stays valid until
        /// Dispose is called.
        /// </summary>
        public unsafe UInt16* wszString;

        /// <summary>
        /// Allocates the native copy at once, so an instance always owns one native string until it
        /// is disposed.
        /// </summary>
        public unsafe AutoManagedNativeString(String s)
        {
            //allocate native string
            wszString = StringMarshaler.ManagedToNativeComString(s);
        }
        unsafe void ReleaseNativeString()
        {
            //release native string
            StringMarshaler.CleanUpNativeComString(wszString);
            wszString = null;
        }

        /// <summary>
        /// Only a manual Dispose releases the string. There is no finalizer, so a holder that is
        /// never disposed keeps its native string.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManualDispose)
        {
            if (bManualDispose)
            {
                ReleaseNativeString();
            }
        }


        #region IDisposable Members
        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="AutoManagedNativeString"/> is reclaimed by garbage collection
        /// </summary>
        public void Dispose()
        {
            // Frees the native string.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }


    /// <summary>
    /// Provides an ICustomMarshaler to marshal the L2_StorageVolumeArray IStorageVolumeArray COM interface from
#if NATIVE_RESIDUE // marshalers to native structs and L2_* helpers that are not in the tree
    /// managed objects directly to COM objects.
    /// </summary>
    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class StorageVolumeMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static StorageVolumeMarshaler marshaler = null;

        // Summary:
        //     Converts the specified COM object to a managed object.
        //
        // Parameters:
        //   pNativeData:
        //     An object that represents the COM object to convert.
        //
        // Returns:
        //     The contents of pNativeData as a System.Object.
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDAPIWCFInterfaces.StorageVolume[] results = null;
            SDAPIWCFInterfaces.StorageVolume volume = null;

            //Marshalers required to transform the 
            //native datatypes to equivalent Managed Data types
            System.Runtime.InteropServices.ICustomMarshaler L2_StorageVolumeMarshaler = null;


            // A zero pointer yields null rather than an empty array, so callers must tell "no
            // list" apart from "empty list". A native array whose length is 0 still produces a
            // zero-length managed array.
            if (pNativeData != System.IntPtr.Zero)
            {
                L2_StorageVolumeArray.StorageVolumeArray* pStruct = (L2_StorageVolumeArray.StorageVolumeArray*)pNativeData.ToPointer();

                //Allocate memory for the output .Net structure
                results = new SDAPIWCFInterfaces.StorageVolume[L2_StorageVolumeArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                //Get the marshaler interface
                L2_StorageVolumeMarshaler = StorageVolumeMarshaler.GetInstance();

                // The length is re-read on every pass, so the native array must not change size
                // while it is being converted. Each element goes through this type's own element
                // converter, MarshalNativeToManaged, and the results keep native order: element i
                // becomes results[i].
                for (i = 0; i < L2_StorageVolumeArray.GetLength(pStruct); ++i)
                {
                    // The element address is wrapped as it stands. No copy of the native element
                    // is made here, so the element must stay alive until MarshalNativeToManaged
                    // returns.
                    IntPtr pVolume = new IntPtr(L2_StorageVolumeArray.GetArrayElement(pStruct, i));
                    volume = (SDAPIWCFInterfaces.StorageVolume)L2_StorageVolumeMarshaler.MarshalNativeToManaged(pVolume);
                    results[i] = volume;
                }
                managedObj = results;
            }

            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // Zero is ignored, so this method may be called on a list the native side never
            // filled.
            if (pNativeData != System.IntPtr.Zero)
            {
                L2_StorageVolumeArray.StorageVolumeArray* pStruct = (L2_StorageVolumeArray.StorageVolumeArray*)pNativeData.ToPointer();
                Storage_Volume* pArrayElement = null;

                // Each element is freed before the array itself is cleaned up. The element
                // pointers are read through the array, so they cannot be reached once
                // CleanUpStorageVolumeArray has run.
                for (uint i = 0; i < L2_StorageVolumeArray.GetLength(pStruct); ++i)
                {
                    pArrayElement = (Storage_Volume*)L2_StorageVolumeArray.GetArrayElement(pStruct, i);
                    // Empty slots are skipped. Every non-null element must come from the COM task
                    // allocator, because FreeCoTaskMem is the only release used for it.
                    if (pArrayElement != null)
                    {
                        Marshal.FreeCoTaskMem(new IntPtr(pArrayElement));
                        // The pointer is cleared right after freeing so the freed address is not
                        // carried into the next pass.
                        pArrayElement = null;
                    }
                }

                // The array is cleaned up only after all of its elements are gone. Swapping this
                // step with the loop above would make GetArrayElement read from a released array.
                L2_StorageVolumeArray.CleanUpStorageVolumeArray(pStruct);
                L2_StorageVolumeArray.StorageVolumeArray* pTemp = pStruct;
                if (pTemp != null)
                {
                    // Drops the one reference held on the array structure, which may free it. This
                    // must be the last step, since nothing may touch pStruct after it.
                    L2_StorageVolumeArray.ReleaseAndMaybeFree(pTemp, 1u);
                }
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            // This overload takes no cookie and is called directly by MarshalNativeToManagedList
            // to reach the element converter.
            if (marshaler == null)
            {
                marshaler = new StorageVolumeMarshaler();
            }
            return marshaler;
        }
    }

    /// <summary>
    /// Provides an ICustomMarshaler to marshal the L2_StorageSystemVolumeSnapMirrorStatusArray IStorageSystemVolumeSnapMirrorStatusArray COM interface from
    /// managed objects directly to COM objects.
    /// </summary>
    public partial class StorageSystemVolumeSnapMirrorStatusMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static StorageSystemVolumeSnapMirrorStatusMarshaler marshaler = null;

        /// <summary>
        /// Converts the specified managed object to a COM object.
        /// </summary>
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The result is always a zero pointer. CleanUpNativeData therefore never has anything
            // of this marshaler's to free.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }
        /// <summary>
        /// converts the specified COM object to a managed object.
        /// </summary>
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDAPIWCFInterfaces.StorageSystemVolumeSnapMirrorStatus[] results = null;
            SDAPIWCFInterfaces.StorageSystemVolumeSnapMirrorStatus storageStatus = null;

            //Marshalers required to transform the 
            //native datatypes to equivalent Managed Data types
            System.Runtime.InteropServices.ICustomMarshaler L2_StorageSystemVolumeSnapMirrorStatusMarshaler = null;


            if (pNativeData != System.IntPtr.Zero)
            {
                L2_StorageSystemVolumeSnapMirrorStatusArray.StorageSystemVolumeSnapMirrorStatusArray* pStruct = (L2_StorageSystemVolumeSnapMirrorStatusArray.StorageSystemVolumeSnapMirrorStatusArray*)pNativeData.ToPointer();

                //Allocate memory for the output .Net structure
                results = new SDAPIWCFInterfaces.StorageSystemVolumeSnapMirrorStatus[L2_StorageSystemVolumeSnapMirrorStatusArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                //Get the marshaler interface
                L2_StorageSystemVolumeSnapMirrorStatusMarshaler = StorageSystemVolumeSnapMirrorStatusMarshaler.GetInstance();

                for (i = 0; i < L2_StorageSystemVolumeSnapMirrorStatusArray.GetLength(pStruct); ++i)
                {
                    IntPtr pStorageStatus = new IntPtr(L2_StorageSystemVolumeSnapMirrorStatusArray.GetArrayElement(pStruct, i));
                    storageStatus = (SDAPIWCFInterfaces.StorageSystemVolumeSnapMirrorStatus)L2_StorageSystemVolumeSnapMirrorStatusMarshaler.MarshalNativeToManaged(pStorageStatus);
                    results[i] = storageStatus;
                }
                managedObj = results;
            }

            return managedObj;
        }

        /// <summary>
        /// Performs necessary cleanup of the specified COM object when it is no
        /// longer needed.
        /// </summary>
        /// <param name="pNativeData"></param>
        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // No native memory is released here. The native status list stays owned by its
            // producer.
            ;
        }
        /// <summary>
        /// Performs necessary cleanup of the specified managed object.
        /// </summary>
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        /// <summary>
        /// Returns the size of the native data to be marshaled.
        /// </summary>
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        /// <summary>
        ///     Returns an instance of the custom marshaler.
        /// </summary>
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new StorageSystemVolumeSnapMirrorStatusMarshaler();
            }
            return marshaler;
        }
    }

    /// <summary>
    /// Provides an ICustomMarshaler to marshal the L2_SnapMirrorStatusArray ISnapMirrorStatusArray COM interface from
    /// managed objects directly to COM objects.
    /// </summary>
    public partial class SnapMirrorStatusMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static SnapMirrorStatusMarshaler marshaler = null;

        /// <summary>
        /// Converts the specified COM object to a managed object.
        /// </summary>
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] results = null;
            SDAPIWCFInterfaces.SnapMirrorRelationshipStatus storageStatus = null;

            //Marshalers required to transform the 
            //native datatypes to equivalent Managed Data types
            System.Runtime.InteropServices.ICustomMarshaler L2_StorageSystemVolumeSnapMirrorStatusMarshaler = null;

            // This entry log is written even for a zero pointer, which returns null.
            LogUtility.WriteLog("SnapMirrorStatusMarshaler::MarshalNativeToManagedList entered");
            if (pNativeData != System.IntPtr.Zero)
            {
                L2_SnapMirrorStatusArray.SnapMirrorStatusArray* pStruct = (L2_SnapMirrorStatusArray.SnapMirrorStatusArray*)pNativeData.ToPointer();
                // The native count is logged before allocating, so a failed allocation can be
                // matched to the length that caused it.
                LogUtility.WriteLog("SnapMirrorStatusMarshaler::MarshalNativeToManagedList debug 1, total=" + L2_SnapMirrorStatusArray.GetLength(pStruct));

                //Allocate memory for the output .Net structure
                results = new SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[L2_SnapMirrorStatusArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                //Get the marshaler interface
                L2_StorageSystemVolumeSnapMirrorStatusMarshaler = SnapMirrorStatusMarshaler.GetInstance();

                for (i = 0; i < L2_SnapMirrorStatusArray.GetLength(pStruct); ++i)
                {
                    IntPtr pStorageStatus = new IntPtr(L2_SnapMirrorStatusArray.GetArrayElement(pStruct, i));
                    storageStatus = (SDAPIWCFInterfaces.SnapMirrorRelationshipStatus)L2_StorageSystemVolumeSnapMirrorStatusMarshaler.MarshalNativeToManaged(pStorageStatus);
                    // Logged between the conversion and the store, so a failure in one element
                    // shows up as a missing index in the log.
                    LogUtility.WriteLog("SnapMirrorStatusMarshaler::MarshalNativeToManagedList debug 2, index=" + i);
                    results[i] = storageStatus;
                    LogUtility.WriteLog("SnapMirrorStatusMarshaler::MarshalNativeToManagedList debug 3, index=" + i);
                }
                managedObj = results;
            }

            return managedObj;
        }

        /// <summary>
        /// Performs necessary cleanup of the specified COM object when it is no
        /// longer needed.
        /// </summary>
        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // The SnapMirror status list is never freed by this marshaler, so ownership stays with
            // the native side.
            ;
        }
        /// <summary>
        /// Performs necessary cleanup of the specified managed object.
        /// </summary>
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        /// <summary>
        /// Returns the size of the native data to be marshaled.
        /// </summary>
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        /// <summary>
        /// Returns an instance of the custom marshaler.
        /// </summary>
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new SnapMirrorStatusMarshaler();
            }
            return marshaler;
        }
    }

    /// <summary>
    /// Provides an ICustomMarshaler to marshal the L2_SnapMirrorRelationshipArray ISnapMirrorRelationshipArray COM interface from
    /// managed objects directly to COM objects.
    /// </summary>
    public partial class SnapMirrorRelationshipMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static SnapMirrorRelationshipMarshaler marshaler = null;

        /// <summary>
        /// converts the specified COM object to a managed object.
        /// </summary>
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDAPIWCFInterfaces.SnapMirrorRelationship[] results = null;
            SDAPIWCFInterfaces.SnapMirrorRelationship volume = null;

            //Marshalers required to transform the 
            //native datatypes to equivalent Managed Data types
            System.Runtime.InteropServices.ICustomMarshaler L2_SnapMirrorRelationshipMarshaler = null;

            // This entry log is written for every call, including one with a zero pointer.
            LogUtility.WriteLog("SnapMirrorRelationshipMarshaler::MarshalNativeToManagedList entered");
            if (pNativeData != System.IntPtr.Zero)
            {
                L2_SnapMirrorRelationshipArray.SnapMirrorRelationshipArray* pStruct = (L2_SnapMirrorRelationshipArray.SnapMirrorRelationshipArray*)pNativeData.ToPointer();

                //Allocate memory for the output .Net structure
                LogUtility.WriteLog("SnapMirrorRelationshipMarshaler::MarshalNativeToManagedList debug 1, total=" + L2_SnapMirrorRelationshipArray.GetLength(pStruct));
                results = new SDAPIWCFInterfaces.SnapMirrorRelationship[L2_SnapMirrorRelationshipArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                //Get the marshaler interface
                L2_SnapMirrorRelationshipMarshaler = SnapMirrorRelationshipMarshaler.GetInstance();

                for (i = 0; i < L2_SnapMirrorRelationshipArray.GetLength(pStruct); ++i)
                {
                    IntPtr pVolume = new IntPtr(L2_SnapMirrorRelationshipArray.GetArrayElement(pStruct, i));
                    volume = (SDAPIWCFInterfaces.SnapMirrorRelationship)L2_SnapMirrorRelationshipMarshaler.MarshalNativeToManaged(pVolume);
                    // The index log surrounds the store, so the log shows which element was being
                    // handled when a failure happened.
                    LogUtility.WriteLog("SnapMirrorRelationshipMarshaler::MarshalNativeToManagedList debug 2, index=" + i);
                    results[i] = volume;
                    LogUtility.WriteLog("SnapMirrorRelationshipMarshaler::MarshalNativeToManagedList debug 3, index=" + i);
                }
                managedObj = results;
            }

            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData != System.IntPtr.Zero)
            {
                L2_SnapMirrorRelationshipArray.SnapMirrorRelationshipArray* pStruct = (L2_SnapMirrorRelationshipArray.SnapMirrorRelationshipArray*)pNativeData.ToPointer();
                SnapMirror_Relationship* pArrayElement = null;

                for (uint i = 0; i < L2_SnapMirrorRelationshipArray.GetLength(pStruct); ++i)
                {
                    pArrayElement = (SnapMirror_Relationship*)L2_SnapMirrorRelationshipArray.GetArrayElement(pStruct, i);
                    if (pArrayElement != null)
                    {
                        Marshal.FreeCoTaskMem(new IntPtr(pArrayElement));
                        pArrayElement = null;
                    }
                }

                // This must run after the element loop, because the loop reads element pointers
                // out of this array.
                L2_SnapMirrorRelationshipArray.CleanUpSnapMirrorRelationshipArray(pStruct);
                L2_SnapMirrorRelationshipArray.SnapMirrorRelationshipArray* pTemp = pStruct;
                if (pTemp != null)
                {
                    // The final release of the single reference. pStruct must not be used after
                    // this call.
                    L2_SnapMirrorRelationshipArray.ReleaseAndMaybeFree(pTemp, 1u);
                }
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

            ;
        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new SnapMirrorRelationshipMarshaler();
            }
            return marshaler;
        }
    }

    public partial class SnapShotRestoreParamsMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static SnapShotRestoreParamsMarshaler marshaler = null;

        // Summary:
        //     Converts the specified COM object to a managed object.
        //
        // Parameters:
        //   pNativeData:
        //     An object that represents the COM object to convert.
        //
        // Returns:
        //     The contents of pNativeData as a System.Object.
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDDRInterfaces.SnapShotRestoreParam[] results = null;
            SDDRInterfaces.SnapShotRestoreParam pair = null;

            //Marshalers required to transform the 
            //native datatypes to equivalent Managed Data types
            System.Runtime.InteropServices.ICustomMarshaler L2_SnapShotRestoreParamMarshaler = null;

            if (pNativeData != System.IntPtr.Zero)
            {
                L2_SnapShotRestoreParamsArray.SnapShotRestoreParamsArray* pStruct = (L2_SnapShotRestoreParamsArray.SnapShotRestoreParamsArray*)pNativeData.ToPointer();

                //Allocate memory for the output .Net structure
                results = new SDDRInterfaces.SnapShotRestoreParam[L2_SnapShotRestoreParamsArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                //Get the marshaler interface
                L2_SnapShotRestoreParamMarshaler = SnapShotRestoreParamsMarshaler.GetInstance();

                for (i = 0; i < L2_SnapShotRestoreParamsArray.GetLength(pStruct); ++i)
                {
                    IntPtr pPair = new IntPtr(L2_SnapShotRestoreParamsArray.GetArrayElement(pStruct, i));
                    pair = (SDDRInterfaces.SnapShotRestoreParam)L2_SnapShotRestoreParamMarshaler.MarshalNativeToManaged(pPair);
                    results[i] = pair;
                }
                managedObj = results;
            }

            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData != System.IntPtr.Zero)
            {
                L2_SnapShotRestoreParamsArray.SnapShotRestoreParamsArray* pStruct = (L2_SnapShotRestoreParamsArray.SnapShotRestoreParamsArray*)pNativeData.ToPointer();
                Storage_Volume_Snapshot* pArrayElement = null;

                for (uint i = 0; i < L2_SnapShotRestoreParamsArray.GetLength(pStruct); ++i)
                {
                    pArrayElement = (Storage_Volume_Snapshot*)L2_SnapShotRestoreParamsArray.GetArrayElement(pStruct, i);
                    if (pArrayElement != null)
                    {
                        Marshal.FreeCoTaskMem(new IntPtr(pArrayElement));
                        pArrayElement = null;
                    }
                }

                // The array cleanup comes after its elements are freed, for the same reason as in
                // the volume marshaler.
                L2_SnapShotRestoreParamsArray.CleanUpSnapShotRestoreParamsArray(pStruct);
                L2_SnapShotRestoreParamsArray.SnapShotRestoreParamsArray* pTemp = pStruct;
                if (pTemp != null)
                {
                    // The last step releases one reference on the parameter array. Nothing may
                    // read pStruct afterwards.
                    L2_SnapShotRestoreParamsArray.ReleaseAndMaybeFree(pTemp, 1u);
                }
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new SnapShotRestoreParamsMarshaler();
            }
            return marshaler;
        }
    }

    public partial class SnapShotRestoreOpResultMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static SnapShotRestoreOpResultMarshaler marshaler = null;

        /// <summary>
        /// Converts the specified managed object to a COM object.
        /// </summary>
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The result is always a zero pointer, so the managed argument is never sent to native
            // code.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }

        // Summary:
        //     Converts the specified COM object to a managed object.
        //
        // Parameters:
        //   pNativeData:
        //     An object that represents the COM object to convert.
        //
        // Returns:
        //     The contents of pNativeData as a System.Object.
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDDRInterfaces.SnapShotRestoreParam[] results = null;
            SDDRInterfaces.SnapShotRestoreParam pair = null;

            //Marshalers required to transform the 
            //native datatypes to equivalent Managed Data types
            System.Runtime.InteropServices.ICustomMarshaler L2_SnapShotRestoreOpResultMarshaler = null;

            LogUtility.WriteLog("entered SnapShotRestoreOpResultMarshaler::MarshalNativeToManagedList");
            if (pNativeData != System.IntPtr.Zero)
            {
                // The operation results are read with the snapshot restore parameter array layout,
                // and each element becomes a SnapShotRestoreParam.
                L2_SnapShotRestoreParamsArray.SnapShotRestoreParamsArray* pStruct = (L2_SnapShotRestoreParamsArray.SnapShotRestoreParamsArray*)pNativeData.ToPointer();

                //Allocate memory for the output .Net structure
                results = new SDDRInterfaces.SnapShotRestoreParam[L2_SnapShotRestoreParamsArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                //Get the marshaler interface
                L2_SnapShotRestoreOpResultMarshaler = SnapShotRestoreOpResultMarshaler.GetInstance();

                for (i = 0; i < L2_SnapShotRestoreParamsArray.GetLength(pStruct); ++i)
                {
                    IntPtr pPair = new IntPtr(L2_SnapShotRestoreParamsArray.GetArrayElement(pStruct, i));
                    // Each element is converted by this type's own MarshalNativeToManaged, not by
                    // SnapShotRestoreParamsMarshaler, so the two element converters may differ.
                    pair = (SDDRInterfaces.SnapShotRestoreParam)L2_SnapShotRestoreOpResultMarshaler.MarshalNativeToManaged(pPair);
                    results[i] = pair;
                }
                LogUtility.WriteLog("exited SnapShotRestoreOpResultMarshaler::MarshalNativeToManagedList");
                managedObj = results;
            }

            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            // Nothing is freed here, so the native result list stays owned by whoever produced it.
            ;
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new SnapShotRestoreOpResultMarshaler();
            }
            return marshaler;
        }
    }

    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class StorageConnectParamsMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static StorageConnectParamsMarshaler marshaler = null;

        //
        // Summary:
        //     Converts the specified COM object to a managed object.
        //
        // Parameters:
        //   pNativeData:
        //     An object that represents the COM object to convert.
        //
        // Returns:
        //     The contents of pNativeData as a System.Object.
        public virtual object MarshalNativeToManaged(IntPtr pNativeData)
        {
            // This always returns null, whatever native data arrives.
            object managedObj = null;
            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }
        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new StorageConnectParamsMarshaler();
            }
            return marshaler;
        }
    }

    /// <summary>
    /// Provides an ICustomMarshaler to marshal the L2_StorageDisconnectParamsArray IStorageDisconnectParamsArray COM interface from
    /// managed objects directly to COM objects.
    /// </summary>
    public partial class StorageDisconnectParamsMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static StorageDisconnectParamsMarshaler marshaler = null;

        // Summary:
        //     Converts the specified COM object to a managed object.
        //
        // Parameters:
        //   pNativeData:
        //     An object that represents the COM object to convert.
        //
        // Returns:
        //     The contents of pNativeData as a System.Object.
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDDRInterfaces.StorageDisconnectParams[] results = null;
            SDDRInterfaces.StorageDisconnectParams parameter = null;

            //Marshalers required to transform the 
            //native datatypes to equivalent Managed Data types
            StorageDisconnectParamsMarshaler L2_StorageDisconnectParamMarshaler = null;

            if (pNativeData != System.IntPtr.Zero)
            {
                L2_StorageDisconnectParamsArray.StorageDisconnectParamsArray* pStruct = (L2_StorageDisconnectParamsArray.StorageDisconnectParamsArray*)pNativeData.ToPointer();

                //Allocate memory for the output .Net structure
                results = new SDDRInterfaces.StorageDisconnectParams[L2_StorageDisconnectParamsArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                //Get the marshaler interface
                L2_StorageDisconnectParamMarshaler = (StorageDisconnectParamsMarshaler)StorageDisconnectParamsMarshaler.GetInstance();
                for (i = 0; i < L2_StorageDisconnectParamsArray.GetLength(pStruct); ++i)
                {
                    // The element address is widened through long before being wrapped as IntPtr.
                    IntPtr p = new IntPtr((long)L2_StorageDisconnectParamsArray.GetArrayElement(pStruct, i));
                    parameter = (SDDRInterfaces.StorageDisconnectParams)L2_StorageDisconnectParamMarshaler.MarshalNativeToManaged(p);
                    results[i] = parameter;
                }
                managedObj = results;
            }

            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        unsafe public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData != System.IntPtr.Zero)
            {
                L2_StorageDisconnectParamsArray.StorageDisconnectParamsArray* pStruct = (L2_StorageDisconnectParamsArray.StorageDisconnectParamsArray*)pNativeData.ToPointer();
                Storage_Disconnect_Params* pArrayElement = null;

                for (uint i = 0; i < L2_StorageDisconnectParamsArray.GetLength(pStruct); ++i)
                {
                    pArrayElement = (Storage_Disconnect_Params*)L2_StorageDisconnectParamsArray.GetArrayElement(pStruct, i);
                    if (pArrayElement != null)
                    {
                        Marshal.FreeCoTaskMem(new IntPtr(pArrayElement));
                        pArrayElement = null;
                    }
                }

                // This must follow the element loop, since the loop still reads element addresses
                // out of the array.
                L2_StorageDisconnectParamsArray.CleanUpStorageDisconnectParamsArray(pStruct);
                L2_StorageDisconnectParamsArray.StorageDisconnectParamsArray* pTemp = pStruct;
                if (pTemp != null)
                {
                    // Releases the one reference held on the disconnect array. After this the
                    // structure may already be freed.
                    L2_StorageDisconnectParamsArray.ReleaseAndMaybeFree(pTemp, 1u);
                }
            }
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new StorageDisconnectParamsMarshaler();
            }
            return marshaler;
        }
    }

    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class InitiatorInformationMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static InitiatorInformationMarshaler marshaler = null;

        /// <summary>
        /// Converts the specified COM object to a managed object.
        /// </summary>
        public virtual object MarshalNativeToManaged(IntPtr pNativeData)
        {
            // The result is null for every input, and pNativeData is not read.
            object managedObj = null;
            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new InitiatorInformationMarshaler();
            }
            return marshaler;
        }
    }

    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class HostInitiatorPortsMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static HostInitiatorPortsMarshaler marshaler = null;

        /// <summary>
        /// Converts the specified COM object to a managed object.
        /// </summary>
        public virtual Object MarshalNativeToManaged(IntPtr pNativeData)
        {
            // The result is null for every input, and the pointer is not dereferenced.
            object managedObj = null;
            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }

        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new HostInitiatorPortsMarshaler();
            }
            return marshaler;
        }
    }

    /// <summary>
    /// Provides an ICustomMarshaler to marshal the L2_StorageConnectedParamsArray IStorageConnectedParamsArray COM interface from
    /// managed objects directly to COM objects.
    /// </summary>
    public partial class SDProvisionConnectStorageResponseConnectedStorageMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static SDProvisionConnectStorageResponseConnectedStorageMarshaler marshaler = null;

        // Summary:
        //     Converts the specified managed object to a COM object.
        //
        // Parameters:
        //   managedObj:
        //     The managed object to convert.
        //
        // Returns:
        //     An System.IntPtr representing the COM object.
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The result is always a zero pointer, whatever managedObj holds.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }

        // Summary:
        //     Converts the specified COM object to a managed object.
        //
        // Parameters:
        //   pNativeData:
        //     An object that represents the COM object to convert.
        //
        // Returns:
        //     The contents of pNativeData as a System.Object.
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            int i;

            //Unmarshalled data in .Net types
            SDDRInterfaces.ConnectedStorage[] results = null;
            SDDRInterfaces.ConnectedStorage parameter = null;

            SDManagedInterfaces.LogUtility.WriteLog("entered SDProvisionConnectStorageResponseConnectedStorageMarshaler::MarshalNativeToManagedList");
            // A zero pointer is logged and returns null. It does not return an empty array.
            if (pNativeData == System.IntPtr.Zero)
            {
                SDManagedInterfaces.LogUtility.WriteLog("exited SDProvisionConnectStorageResponseConnectedStorageMarshaler::MarshalNativeToManagedList, input is null");
                managedObj = null;
            }
            else
            {
                L2_StorageConnectedParamsArray.StorageConnectedParamsArray* pStruct = (L2_StorageConnectedParamsArray.StorageConnectedParamsArray*)pNativeData.ToPointer();
                // The native length is cast to int once and reused. A length above int.MaxValue
                // would turn negative, and the allocation below would then throw. For a native
                // length of 3 the managed array gets 3 slots, filled from indices 0, 1 and 2.
                int count = (int)L2_StorageConnectedParamsArray.GetLength(pStruct);
                SDManagedInterfaces.LogUtility.WriteLog("SDProvisionConnectStorageResponseConnectedStorageMarshaler::MarshalNativeToManagedList: total native=" + count);

                //Allocate memory for the output .Net structure
                results = new SDDRInterfaces.ConnectedStorage[count];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                for (i = 0; i < count; ++i)
                {
                    // The index goes back to uint for the native accessor. The element address is
                    // widened through long so the same code builds IntPtr on both 32-bit and
                    // 64-bit processes.
                    IntPtr p = new IntPtr((long)L2_StorageConnectedParamsArray.GetArrayElement(pStruct, (uint)i));
                    // GetInstance is called on every pass. It returns the one shared instance, so
                    // every element goes through the same converter.
                    parameter = (SDDRInterfaces.ConnectedStorage)SDProvisionConnectStorageResponseConnectedStorageMarshaler.GetInstance().MarshalNativeToManaged(p);
                    results[i] = parameter;
                }
                // The logged managed total always equals the native total logged above, because
                // every slot is assigned exactly once.
                SDManagedInterfaces.LogUtility.WriteLog("exited SDProvisionConnectStorageResponseConnectedStorageMarshaler::MarshalNativeToManagedList: total managed=" + results.Length);
                managedObj = results;
            }

            return managedObj;
        }

        // Summary:
        //     Converts the specified managed list to a COM object.
        //
        // Parameters:
        //   managedObj:
        //     The managed object to convert.
        //
        // Returns:
        //     An System.IntPtr representing the COM object.
        public virtual IntPtr MarshalManagedToNativeList(Object managedObj)
        {
            // The managed list is not converted, and native code receives a zero pointer.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new SDProvisionConnectStorageResponseConnectedStorageMarshaler();
            }
            return marshaler;
        }
    }

    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class SDProvisionDisconnectStorageResponseDisconnectedStorageMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static SDProvisionDisconnectStorageResponseDisconnectedStorageMarshaler marshaler = null;

        // Summary:
        //     Converts the specified managed object to a COM object.
        //
        // Parameters:
        //   managedObj:
        //     The managed object to convert.
        //
        // Returns:
        //     An System.IntPtr representing the COM object.
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The result is always a zero pointer, so nothing is allocated that would need
            // cleanup.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }

        // Summary:
        //     Converts the specified COM object to a managed object.
        //
        // Parameters:
        //   pNativeData:
        //     An object that represents the COM object to convert.
        //
        // Returns:
        //     The contents of pNativeData as a System.Object.
        unsafe public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object managedObj = null;
            uint i;

            //Unmarshalled data in .Net types
            SDDRInterfaces.ConnectedStorage[] results = null;
            SDDRInterfaces.ConnectedStorage parameter = null;

            if (pNativeData != System.IntPtr.Zero)
            {
                // This list reads the connected-parameter array layout and produces
                // ConnectedStorage items, the same shapes as the connect response.
                L2_StorageConnectedParamsArray.StorageConnectedParamsArray* pStruct = (L2_StorageConnectedParamsArray.StorageConnectedParamsArray*)pNativeData.ToPointer();

                //Allocate memory for the output .Net structure
                results = new SDDRInterfaces.ConnectedStorage[L2_StorageConnectedParamsArray.GetLength(pStruct)];
                if (results == null)
                    throw new Exception("Could not allocate memory");

                for (i = 0; i < L2_StorageConnectedParamsArray.GetLength(pStruct); ++i)
                {
                    // The element address is widened through long before the IntPtr is built, as
                    // in the connect response marshaler.
                    IntPtr p = new IntPtr((long)L2_StorageConnectedParamsArray.GetArrayElement(pStruct, i));
                    parameter = (SDDRInterfaces.ConnectedStorage)SDProvisionDisconnectStorageResponseDisconnectedStorageMarshaler.GetInstance().MarshalNativeToManaged(p);
                    results[i] = parameter;
                }
                managedObj = results;
            }

            return managedObj;
        }

        // Summary:
        //     Performs necessary cleanup of the specified COM object when it is no
        //     longer needed.
        //
        // Parameters:
        //   pNativeData:
        //     The COM object to be cleaned up.
        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {

        }
        // Summary:
        //     Performs necessary cleanup of the specified managed object.
        //
        // Parameters:
        //   ManagedObj:
        //     The managed object to be cleaned up.
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        // Summary:
        //     Returns the size of the native data to be marshaled.
        //
        // Returns:
        //     The size, in bytes, of the native data.
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new SDProvisionDisconnectStorageResponseDisconnectedStorageMarshaler();
            }
            return marshaler;
        }
    }

    // Summary:
    //     Provides an ICustomMarshaler implementation to marshal COM interface
    //     objects.
    public partial class SDHostMarshaler : System.Runtime.InteropServices.ICustomMarshaler
    {
        private static SDHostMarshaler marshaler = null;

        /// <summary>
        /// Converts the specified managed object to a COM object.
        /// </summary>
        public virtual IntPtr MarshalManagedToNative(object managedObj)
        {
            // The result is always a zero pointer, whatever managedObj holds.
            IntPtr native = System.IntPtr.Zero;
            return native;
        }

        /// <summary>
        /// Performs necessary cleanup of the specified COM object when it is no
        /// longer needed.
        /// </summary>
        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {

        }

        /// <summary>
        /// Performs necessary cleanup of the specified managed object.
        /// </summary>
        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        /// <summary>
        /// Returns the size of the native data to be marshaled.
        /// </summary>
        public virtual int GetNativeDataSize()
        {
            int size = -1;
            return size;
        }
        //
        // Summary:
        //     Returns an instance of the custom marshaler.
        //
        // Returns:
        //     The custom marshaler instance for the specified type.
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
            {
                marshaler = new SDHostMarshaler();
            }
            return marshaler;
        }
    }
#endif
}
