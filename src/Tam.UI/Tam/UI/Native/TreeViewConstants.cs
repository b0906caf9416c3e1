/*
 * Numeric constants for driving a native tree-view control through window messages: item mask
 * bits, item state bits, child-count values and message numbers. The values go to the control
 * unchanged, so editing one changes what the control receives.
 */
using System;

namespace Melbenex.Tam.UI.Native
{
    [Flags]
    enum TreeViewItemMasks
    {
        None = 0,
        Text = 0x0001,
        Image = 0x0002,
        Param = 0x0004,
        State = 0x0008,
        Handle = 0x0010,
        Selectedimage = 0x0020,
        Children = 0x0040
    }


    [Flags]
    enum TreeViewItemStates
    {
        None = 0x0000,
        Selected = 0x0002,
        Cut = 0x0004,
        DropHilited = 0x0008,
        Bold = 0x0010,
        Expanded = 0x0020,
        ExpandedOnce = 0x0040,
        ExpandPartial = 0x0080,
        OverlayMask = 0x0F00,
        /// <summary>
        /// OverlayMask and StateImageMask are multi-bit fields rather than single flags. For
        /// example, a state of 0x2000 gives a nonzero result for state &amp; StateImageMask, but
        /// HasFlag(StateImageMask) is false.
        /// </summary>
        StateImageMask = 0xF000,
        UserMask = 0xF000
    }
    enum TreeViewItemChildCount
    {
        Zero = 0,
        One = 1,
        ChildrenCallback = -1
    }
    enum TreeViewMessage
    {
        First = 0x1100,
        /// <summary>
        /// Wide-character form at First + 0x32. GetItem, SetItem, EditLabel and
        /// GetIncrementalSearchString are also wide forms, so item text sent with them is UTF-16.
        /// </summary>
        InsertItem = 0x1132,
        DeleteItem = 0x1101,
        Expand = 0x1102,
        GetItemRectangle = 0x1104,
        GetCount = 0x1105,
        GetIndent = 0x1106,
        SetIndent = 0x1107,
        GetImageList = 0x1108,
        SetImageList = 0x1109,
        GetNextItem = 0x110A,
        SelectItem = 0x110B,
        GetItem = 0x113E,
        SetItem = 0x113F,
        EditLabel = 0x1141,
        GetEditControl = 0x110F,
        GetVisibleCount = 0x1110,
        HitTest = 0x1111,
        CreateDragImage = 0x1112,
        SortChildren = 0x1113,
        EnsureVisible = 0x1114,
        SortChildrenCallback = 0x1115,
        EndEditLabelNow = 0x1116,
        GetIncrementalSearchString = 0x1140,
        SetToolTips = 0x1118,
        GetToolTips = 0x1119,
        SetIndexMark = 0x111A,
        SetItemHeight = 0x111B,
        GetItemHeight = 0x111C,
        SetBackgroundColor = 0x111D,
        SetTextColor = 0x111E,
        GetBackgroundColor = 0x111F,
        GetTextColor = 0x1120,
        SetScrollTime = 0x1121,
        GetScrollTime = 0x1122,
        SetIndexMarkColor = 0x1125,
        GetIndexMarkColor = 0x1126,
        GetItemState = 0x1127,
        SetLineColor = 0x1128,
        GetLineColor = 0x1129,
        MapAccessibilityIDToTreeItemHandle = 0x112A,
        MapTreeItemHandleToAccessibilityID = 0x112B,
        /// <summary>
        /// The cast reuses the common-control numbers 8198 and 8197, which lie outside the 0x1100
        /// range, and keeps them in step with CommonControlMessage.
        /// </summary>
        GetUnicodeFormat = (int)CommonControlMessage.GetUnicodeFormat,
        SetUnicodeFormat = (int)CommonControlMessage.SetUnicodeFormat,
    }
}
