/*
 * Meets the property-pages contract for the scope with a plain control. Synchronize, refresh,
 * select, commit and revert do nothing, and commit returns an already completed task. InsertPage
 * ignores its index and image and moves the page's child controls directly onto this control, so
 * no tabs are shown. TamTree is only stored.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI;

namespace Melbenex.Tam.Scope
{
    internal sealed class ScopePropertyPage : Control, ITamPropertyPages
    {
        private System.ComponentModel.IContainer components;

        public ScopePropertyPage()
        {
            InitializeComponent();
        }

        public ITamTree TamTree { get; set; }

        void ITamPropertyPages.Synchronize(ITamNode previouslySelectedTamNode, ITamNode selectedTamNode, bool refillRows)
        {
        }

        void ITamPropertyPages.RefreshGrids()
        {
        }

        public void InsertPage(int index, TabPage page, Image image)
        {
            // ToArray takes a snapshot first, because adding each control to this parent removes
            // it from the page's own Controls collection during the loop.
            Controls.AddRange(page.Controls.OfType<Control>().ToArray());
        }
        public void SelectPage(TabPage page)
        {
        }

        Task ITamPropertyPages.Commit(IRegisterComponent component) => Task.CompletedTask;

        void ITamPropertyPages.Revert(IRegisterComponent component)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
