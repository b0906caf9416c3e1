using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Melbenex.Runtime.InteropServices
{
    /// <summary>
    /// The shell's drag-image manager (CLSID_DragDropHelper) as a drop target helper.
    /// </summary>
    /// <remarks>
    /// Where the platform has no shell drag-image manager (COM is not available, e.g. under Mono
    /// on Linux) the drop target shows no drag image and every call does nothing.
    /// </remarks>
    sealed class DragDropHelper : IDropTargetHelper
    {
        static readonly Guid DragDropHelperClassId = new Guid("4657278A-411B-11D2-839A-00C04FD918D0");

        readonly IDropTargetHelper _shellHelper;

        public DragDropHelper()
        {
            try
            {
                // Mono hands out a COM type for any class id, and creating it aborts the runtime (no
                // catchable exception), so the shell is asked only on Windows.
                var type = Environment.OSVersion.Platform == PlatformID.Win32NT ? Type.GetTypeFromCLSID(DragDropHelperClassId, false) : null;
                _shellHelper = type == null ? null : Activator.CreateInstance(type) as IDropTargetHelper;
            }
            catch (Exception e) when (e is COMException || e is DllNotFoundException || e is EntryPointNotFoundException || e is NotSupportedException || e is NotImplementedException)
            {
                _shellHelper = null;
            }
        }

        public void DragEnter(IntPtr hwndTarget, IDataObject dataObject, ref Win32Point pt, int effect) => _shellHelper?.DragEnter(hwndTarget, dataObject, ref pt, effect);

        public void DragLeave() => _shellHelper?.DragLeave();

        public void DragOver(ref Win32Point pt, int effect) => _shellHelper?.DragOver(ref pt, effect);

        public void Drop(IDataObject dataObject, ref Win32Point pt, int effect) => _shellHelper?.Drop(dataObject, ref pt, effect);

        public void Show(bool show) => _shellHelper?.Show(show);
    }
}
