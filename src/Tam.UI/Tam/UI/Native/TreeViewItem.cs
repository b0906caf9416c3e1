using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melbenex.Tam.UI.Native
{
    /// <summary>
    ///     A tree view item as the native tree view takes it (TVITEMW).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    struct TreeViewItem
    {
        public TreeViewItemMasks mask;
        public IntPtr hItem;
        public TreeViewItemStates state;
        public TreeViewItemStates stateMask;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszText;
        public int cchTextMax;
        public int iImage;
        public int iSelectedImage;
        public TreeViewItemChildCount cChildren;
        public IntPtr lParam;

        /// <summary>
        ///     An item that sets the text of the native item of a node.
        /// </summary>
        public TreeViewItem(TreeNode node, string text)
        {
            this = default;
            mask = TreeViewItemMasks.Handle | TreeViewItemMasks.Text;
            hItem = node.Handle;
            pszText = text;
            cchTextMax = text?.Length ?? 0;
        }
    }
}
