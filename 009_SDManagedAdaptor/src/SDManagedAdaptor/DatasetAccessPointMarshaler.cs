/*
 * Custom marshaler whose single and list native-to-managed conversions both return null for any
 * pointer, handed out as one lazily created shared instance through GetInstance.
 */
using System;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    // from IntPtr to .Net type String
    public class DatasetAccessPointMarshaler : ICustomMarshaler
    {
        // Singleton pattern
        private static DatasetAccessPointMarshaler marshaler = null;
        public static byte isList = 1;


        /// <summary>
        /// pNativeData is never read, so callers get null even for a nonzero pointer.
        /// </summary>
        public virtual unsafe object MarshalNativeToManaged(IntPtr pNativeData)
        {
            object pvar = null;
 
            return pvar;

        }

        public virtual object MarshalNativeToManagedList(IntPtr pNativeData)
        {
            object pvar = null;
 
            return pvar;

        }

        public virtual void CleanUpManagedData(object ManagedObj)
        {

        }

        /// <summary>
        /// Returns -1 on every call; no size is computed.
        /// </summary>
        public unsafe virtual int GetNativeDataSize()
        {
            int iRet = -1;

            return iRet;
        }


        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
                marshaler = new DatasetAccessPointMarshaler();
            var pmarshaler = marshaler;
            return marshaler;
        }
    }
}
