using System;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    /// <summary>
    /// Passes native member-info pointers through as IntPtr; no conversion or copying happens here.
    /// </summary>
    public class DatasetMemberInfoMarshaler : ICustomMarshaler 
    {
        // Singleton pattern
        private static DatasetMemberInfoMarshaler marshaler = null;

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
                // Any object that is not a boxed IntPtr throws InvalidCastException.
                ptr = (IntPtr)managedObj;
            }

            return ptr;
   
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
        /// Returns the concrete type rather than ICustomMarshaler. The first call creates the
        /// shared instance.
        /// </summary>
        public static DatasetMemberInfoMarshaler GetInstance()
        {
            if (marshaler == null)
                marshaler = new DatasetMemberInfoMarshaler();
            var pmarshaler = marshaler;
            return marshaler;
        }
    }
}
