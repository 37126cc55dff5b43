/*
 * Declares the COM IMalloc allocator interface under its standard IID, called through IUnknown.
 */
using System;
using System.Runtime.InteropServices;

namespace SnapDriveSnapIn
{
    #region IMalloc

    /// <summary>
    /// COM calls go through vtable slots in declaration order, so these methods must keep this
    /// order.
    /// </summary>
    [ComImport]
    [Guid("00000002-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMalloc
    {
        /// <summary>
        /// PreserveSig passes native results straight through, so Alloc returns a raw pointer, zero
        /// on failure, rather than throwing.
        /// </summary>
        [PreserveSig]
        IntPtr Alloc(IntPtr cb);

        [PreserveSig]
        IntPtr Realloc(IntPtr pv, IntPtr cb);

        [PreserveSig]
        void Free(IntPtr pv);

        [PreserveSig]
        IntPtr GetSize(IntPtr pv);

        [PreserveSig]
        int DidAlloc(IntPtr pv);

        [PreserveSig]
        void HeapMinimize();
    }

    #endregion
}
