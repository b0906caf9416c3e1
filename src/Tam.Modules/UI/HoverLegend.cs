using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms.Wrapper;

namespace Melbenex.UI
{
    /// <summary>
    /// This <see cref="Legend"/> provides notification when the user moves the
    /// mouse over it.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "The license wrappers are not disposable, although they live in the designer code part.")]
    internal sealed class HoverLegend : LegendLicenseWrapper
    {
        #region Events

        /// <summary>
        /// Raised before the active item pointed to by the mouse changes.
        /// </summary>
        [Category("Mouse")]
        [Description("Raised before the active item pointed to by the mouse changes.")]
        public event EventHandler ActiveItemChanging;

        /// <summary>
        /// Raised after the active item pointed to by the mouse changes.
        /// </summary>
        [Category("Mouse")]
        [Description("Raised after the active item pointed to by the mouse changes.")]
        public event EventHandler ActiveItemChanged;

        #endregion Events

        #region Fields

        /// <summary>
        /// Null when the mouse is not over any legend item.
        /// </summary>
        LegendItem _activeItem;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the legend item under the mouse cursor.
        /// </summary>
        [Browsable(false)]
        public LegendItem ActiveItem
        {
            get { return _activeItem; }

            private set
            {
                // The events fire only on a real change, so moving within one item raises nothing.
                if (value != _activeItem)
                {
                    EventHandler handler = ActiveItemChanging;
                    // CanRaiseEvents lets the control suppress both events, for instance while it
                    // is being designed or initialized.
                    if (CanRaiseEvents && handler != null)
                        ActiveItemChanging(this, System.EventArgs.Empty);

                    // Changing handlers see the old item in ActiveItem, and Changed handlers see
                    // the new one.
                    _activeItem = value;

                    handler = ActiveItemChanged;
                    if (CanRaiseEvents && handler != null)
                        ActiveItemChanged(this, System.EventArgs.Empty);
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// See the class overview for information about the event handler.
        /// </summary>
        /// <param name="e">The event parameter.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // GetItemAt may return null over empty legend space, which clears the active item.
            LegendItem item = GetItemAt(e.X, e.Y);
            ActiveItem = item;
            base.OnMouseMove(e);
        }

        /// <summary>
        /// See the class overview for information about the event handler.
        /// </summary>
        /// <param name="e">The event parameter.</param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Clearing on leave makes sure a Changed event follows when the cursor exits while
            // over an item.
            ActiveItem = null;
            base.OnMouseLeave(e);
        }

        #endregion Methods
    }
}
