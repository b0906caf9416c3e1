using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Melbenex.Runtime.InteropServices
{
    /// <summary>
    /// Extends the IDragSourceHelper interface and exposes a new method that determines whether drag images are allowed.
    /// This interface is implemented by the shell and is available to applications running under Windows Vista and later.
    /// </summary>
    [ComImport]
    [ComVisible(true)]
    [Guid("83E07D0D-0C5F-4163-BF1A-60B274051E40")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IDragSourceHelper2 
    {
        // IDragSourceHelper
        void InitializeFromBitmap(
            [In,MarshalAs(UnmanagedType.Struct)] ref ShDragImage dragImage,
            [In,MarshalAs(UnmanagedType.Interface)] IDataObject dataObject);

        /// <summary>
        /// The vtable order must match IDragSourceHelper, so the inherited methods are declared
        /// again here ahead of SetFlags.
        /// </summary>
        void InitializeFromWindow([In] IntPtr hwnd, [In] ref Win32Point pt,
            [In, MarshalAs(UnmanagedType.Interface)] IDataObject dataObject);

        /// <summary>
        /// Added in IDragSourceHelper2; it must stay last in the vtable.
        /// </summary>
        void SetFlags([In] int dwFlags);
    }
}
