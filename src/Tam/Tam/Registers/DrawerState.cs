using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {

    ///<summary>
    /// Information about the state of a drawer.
    ///</summary>
    [Description("Information about the state of a drawer.")]
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public enum DrawerState {

        ///<summary>
        /// Drawer is not present. (0)
        ///</summary>
        [Description("Drawer is not present.")]
        DrawNotPresent = 0,

        ///<summary>
        /// Drawer is present. (8)
        ///</summary>
        [Description("Drawer is present.")]
        DrawPresent = 8,

        ///<summary>
        /// Drawer is present but switch state is invalid. (9)
        ///</summary>
        [Description("Drawer is present but switch state is invalid.")]
        DrawPresentButInvalid1 = 9,

        ///<summary>
        /// Drawer is present but switch state is invalid. (10)
        ///</summary>
        [Description("Drawer is present but switch state is invalid.")]
        DrawPresentButInvalid2 = 10,

        ///<summary>
        /// Drawer is present and is open. (11)
        ///</summary>
        [Description("Drawer is present and is open.")]
        DrawOpen = 11,

        ///<summary>
        /// Drawer is present but switch state is invalid. (12)
        ///</summary>
        [Description("Drawer is present but switch state is invalid.")]
        DrawPresentButInvalid3 = 12,

        ///<summary>
        /// Drawer is present and is in center position. (13)
        ///</summary>
        [Description("Drawer is present and is in center position.")]
        DrawInCenter = 13,

        ///<summary>
        /// Drawer is present and is closed. (14)
        ///</summary>
        [Description("Drawer is present and is closed.")]
        DrawClosed = 14,

        ///<summary>
        /// Drawer is present and not in expected position. (15)
        ///</summary>
        [Description("Drawer is present and not in expected position.")]
        DrawNotInPosition = 15,
    }
}
