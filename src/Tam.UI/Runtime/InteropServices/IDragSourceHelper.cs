using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Melbenex.Runtime.InteropServices
{
    /// <summary>
    /// Exposes methods that configure the drag image for a shell-end drag-and-drop operation.
    /// This interface is implemented by the shell and is available to applications running under Windows Vista and later.
    /// </summary>
    [ComImport]
    [ComVisible(true)]
    [Guid("DE5BF786-477A-11D2-839D-00C04FD918D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IDragSourceHelper
    {
        /// <summary>
        /// Initializes a drag image from a GDI bitmap.
        /// </summary>
        /// <param name="dragImage">Pointer to a SHDRAGIMAGE struct.</param>
        /// <param name="dataObject">The IDataObject interface of the dragged object.</param>
        void InitializeFromBitmap([In, MarshalAs(UnmanagedType.Struct)] ref ShDragImage dragImage, [In, MarshalAs(UnmanagedType.Interface)] IDataObject dataObject);

        /// <summary>
        /// Initializes the drag image from a window or desktop.
        /// </summary>
        /// <param name="hwnd">
        /// Parent window or desktop. If this is a parent window, that window receives DI_GETDRAGIMAGE and DI_MOUSEOFFSET query messages.
        /// </param>
        /// <param name="pt">
        /// The cursor position in window coordinates. This value is used to associate the cursor hot spot
        /// with the specified position in the drag image.
        /// </param>
        /// <param name="dataObject">The IDataObject interface of the dragged object.</param>
        void InitializeFromWindow([In] IntPtr hwnd, [In] ref Win32Point pt, [In, MarshalAs(UnmanagedType.Interface)] IDataObject dataObject);
    }

    /// <summary>
    /// Mirrors SHDRAGIMAGE; field order and types must match the native layout exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct ShDragImage
    {
        /// <summary>
        /// Bitmap size in pixels.
        /// </summary>
        public Win32Size sizeDragImage;
        /// <summary>
        /// Cursor hot spot position inside the drag image.
        /// </summary>
        public Win32Point ptOffset;
        /// <summary>
        /// GDI bitmap handle.
        /// </summary>
        public IntPtr hbmpDragImage;
        /// <summary>
        /// Color treated as transparent in the bitmap, as a COLORREF.
        /// </summary>
        public int crColorKey;
    }
    /// <summary>
    /// Mirrors the Win32 POINT layout of two 32-bit ints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct Win32Point
    {
        public int x;
        public int y;
    }
    /// <summary>
    /// Mirrors the Win32 SIZE layout of two 32-bit ints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct Win32Size
    {
        public int cx;
        public int cy;
    }
}
