using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Melbenex.Runtime.InteropServices
{
    /// <summary>
    /// Exposes methods that allow drop targets to display a drag image while the image is over the target window.
    /// This interface is implemented by the shell (IDropTargetHelper).
    /// </summary>
    [ComImport]
    [ComVisible(true)]
    [Guid("4657278B-411B-11D2-839A-00C04FD918D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IDropTargetHelper
    {
        /// <summary>
        /// Notifies the drag-image manager that the drop target's DragEnter method has been called.
        /// </summary>
        void DragEnter([In] IntPtr hwndTarget, [In, MarshalAs(UnmanagedType.Interface)] IDataObject dataObject, [In] ref Win32Point pt, [In] int effect);

        /// <summary>
        /// Notifies the drag-image manager that the drop target's DragLeave method has been called.
        /// </summary>
        void DragLeave();

        /// <summary>
        /// Notifies the drag-image manager that the drop target's DragOver method has been called.
        /// </summary>
        void DragOver([In] ref Win32Point pt, [In] int effect);

        /// <summary>
        /// Notifies the drag-image manager that the drop target's Drop method has been called.
        /// </summary>
        void Drop([In, MarshalAs(UnmanagedType.Interface)] IDataObject dataObject, [In] ref Win32Point pt, [In] int effect);

        /// <summary>
        /// Notifies the drag-image manager to show or hide the drag image.
        /// </summary>
        void Show([In] bool show);
    }
}
