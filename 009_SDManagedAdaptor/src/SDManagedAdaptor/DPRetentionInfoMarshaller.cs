using System;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    // from SDClient IntPtr(DpRetentionInfo*) to .Net type SnapDriveInterfaceLib.IDPRetentionInfo
    public class DPRetentionInfoMarshaller : ICustomMarshaler
    {
        // Singleton pattern
        private static DPRetentionInfoMarshaller marshaler = null;

        /// <summary>Converts the managed data to unmanaged data.</summary>
        /// <param name="managedObj">The managed object to convert.</param>
        /// <returns>An <see cref="T:System.IntPtr" /> that points to the unmanaged data to be marshaled. This type is used only for <see cref="F:System.Runtime.InteropServices.UnmanagedType.CustomMarshaler" />.</returns>
        public virtual IntPtr MarshalManagedToNative(Object managedObj)
        {
            IntPtr ptr;

            // Null crosses as a null native pointer.
            if (null == managedObj)
            {
                ptr = IntPtr.Zero;
            }
            else
            {
                // The boxed native pointer passes through unchanged. A non-IntPtr object throws
                // InvalidCastException.
                ptr = (IntPtr)managedObj;
            }

            return ptr;

         }

        /// <summary>
        /// Does nothing, because no managed copy is ever made.
        /// </summary>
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
        /// Returns the concrete type. The first call creates the shared instance and later calls
        /// return it.
        /// </summary>
        public static DPRetentionInfoMarshaller GetInstance()
        {
            if (null == marshaler)
                marshaler = new DPRetentionInfoMarshaller();
            var pmarshaler = marshaler;
            return marshaler;
        }
    }
}
