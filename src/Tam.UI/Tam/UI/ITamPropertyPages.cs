using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.UI
{

    /// <summary>
    /// The register editor how to display a <see cref="ITamReadonlyRegister"/> if it is of <see cref="TamEnumRegister"/> type.
    /// </summary>
    public enum RegisterViewFlavor
    {
        /// <summary>
        /// Show register value in a simple text box which is read only as applicable.This only makes sense for leaf registers.
        /// </summary>
        [Description("Show register value in a simple text box which is read only as applicable.This only makes sense for leaf registers.")]
        TextBox,

        /// <summary>
        /// Show register value in a list box. This only makes sense for enumerated registers.
        /// </summary>
        [Description("Show register value in a list box. This only makes sense for enumerated registers.")]
        ListBox,

        /// <summary>
        /// Show register value as a selected radio button, which is feasible for enumerated registers or composites.
        /// </summary>
        [Description("Show register value as a selected radio button, which is feasible for enumerated registers or composites.")]
        RadioButtons,

        /// <summary>
        /// Show register value in a drop down list, which is feasible for writable enumerated registers.
        /// </summary>
        [Description("Show register value in a drop down list, which is feasible for writable enumerated registers.")]
        DropDown
    }

    /// <summary>
    /// The register editor how to display the units attached to register enums
    /// </summary>
    public enum RegisterViewUnitDisplay
    {
        /// <summary>
        /// Never show the unit.
        /// </summary>
        [Description("Never show the unit.")]
        Never,

        /// <summary>
        /// Show the unit in the label.
        /// </summary>
        [Description("Show the unit in the label.")]

        Label,
        /// <summary>
        /// Show the unit in the tool tip. This is like Never when ToolTip is set to a value.
        /// </summary>
        [Description("Show the unit in the tool tip. This is like Never when ToolTip is set to a value.")]
        ToolTip
    }

    /// <summary>
    /// The property pages belonging to the workspace.
    /// </summary>
    public interface ITamPropertyPages
    {
        /// <summary>
        /// Gets the tree.
        /// </summary>
        /// <value>The tree.</value>
        ITamTree TamTree { get; }

        /// <summary>
        /// Should be called when the current tree node did change..
        /// </summary>
        void Synchronize(ITamNode previouslySelectedTamNode, ITamNode selectedTamNode, bool refillRows);

        /// <summary>
        /// Should be called to refresh the values of the currently visible register editor.
        /// </summary>
        void RefreshGrids();

        /// <summary>
        /// Should be used to hide or show pages according to their corresponding node state. 
        /// </summary>
        void InsertPage(int index, TabPage page, Image image);

        /// <summary>
        /// Tries to scroll the pages collection to the given page.
        /// </summary>
        /// <param name="page">The page.</param>
        void SelectPage(TabPage page);

        /// <summary>
        /// Writes back local data to the driver, i.e. changes are "committed".
        /// </summary>
        Task Commit(IRegisterComponent component);

        /// <summary>
        /// Make local data consistent to the driver, i.e. changes are "discarded".
        /// </summary>
        void Revert(IRegisterComponent component);
    }
}
