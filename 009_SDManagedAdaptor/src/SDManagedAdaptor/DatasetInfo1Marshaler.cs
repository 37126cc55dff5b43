using System;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    // from SDClient IntPtr(DatasetInfo*) to .Net type SnapDriveInterfaceLib.IDatasetInfo
    public class DatasetInfo1Marshaler : ICustomMarshaler
    {
        // Singleton pattern
        private static DatasetInfo1Marshaler marshaler = null;

        /// <summary>Converts the managed data to unmanaged data.</summary>
        /// <param name="managedObj">The managed object to convert.</param>
        /// <returns>An <see cref="T:System.IntPtr" /> that points to the unmanaged data to be marshaled. This type is used only for <see cref="F:System.Runtime.InteropServices.UnmanagedType.CustomMarshaler" />.</returns>
        public virtual IntPtr MarshalManagedToNative(Object managedObj)
        {
            IntPtr ptr;

            // Null crosses as a null native pointer.
            if (managedObj == null)
            {
                ptr = IntPtr.Zero;
            }
            else
            {
                // The pointer is unboxed and passed through as is. Any object that is not a boxed
                // IntPtr throws InvalidCastException.
                ptr = (IntPtr)managedObj;
            }

            return ptr;

        }

        /// <summary>
        /// Frees nothing, so ownership of the native DatasetInfo stays with its producer.
        /// </summary>
        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return;
        }

            
        public virtual void CleanUpManagedData(Object ManagedObj)
        {

        }

        /// <summary>
        /// -1 is the ICustomMarshaler value for data that is not a fixed-size value type.
        /// </summary>
        public virtual int GetNativeDataSize()
        {
            int iRet = -1;

            return iRet;
        }


        /// <summary>
        /// The first call creates the shared instance and later calls return it.
        /// </summary>
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
                marshaler = new DatasetInfo1Marshaler();
            var pmarshaler = marshaler;
            return marshaler;
        }
    }
}
