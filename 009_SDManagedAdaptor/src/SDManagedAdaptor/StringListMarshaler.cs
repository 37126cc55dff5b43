/*
 * Converts a managed List<string> into a string vector held in CoTaskMemAlloc memory.
 * MarshalManagedToNative allocates the block, constructs the vector in place, then appends each
 * string through a temporary native COM string. The native-to-managed methods return null, and
 * both GetInstance overloads hand out one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    // from std::vector<std::wstring> to .Net type List<string>
    public class StringListMarshaler : ICustomMarshaler
    {
        static StringListMarshaler marshaler = null;

        public virtual unsafe IntPtr MarshalManagedToNative(object managedObj)
        {
            IntPtr pNativeBuffer;
            if (managedObj == null)
            {
                pNativeBuffer = IntPtr.Zero;
            }
            else
            {
                // An object that is not a List<string> gives null here, and the foreach below then
                // throws NullReferenceException.
                List<string> list = managedObj as List<string>;

                std.NativeStringHandle* cppVector = (std.NativeStringHandle*)Module1.CoTaskMemAlloc(40ul);
                // A null allocation is turned into an exception before any vector call touches the
                // memory.
                if (cppVector == null)
                {
                    throw new Exception("Could not allocate memory");
                }
                // The vector is constructed in place before PushBackString appends to it.
                Module1.ConstructStringVector(cppVector);

                foreach (string s in list)
                {
                    ushort* nativeComString = StringMarshaler.ManagedToNativeComString(s);
                    Module1.PushBackString(cppVector, nativeComString);
                    // Each temporary native string is released right after its push, before the
                    // next string is converted.
                    StringMarshaler.CleanUpNativeComString(nativeComString);
                }

                pNativeBuffer = (IntPtr)cppVector;
            }

            return pNativeBuffer;
        }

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

        public unsafe virtual int GetNativeDataSize()
        {
            int iRet = -1;

            return iRet;
        }


        public static ICustomMarshaler GetInstance()
        {
            if (marshaler == null)
                marshaler = new StringListMarshaler();
            ICustomMarshaler pmarshaler = marshaler;
            return marshaler;
        }

        /// <summary>
        /// The cookie is ignored, so this overload returns the same instance as the parameterless
        /// one.
        /// </summary>
        public static ICustomMarshaler GetInstance(string cookie)
        {
            return GetInstance();
        }
    }
}
