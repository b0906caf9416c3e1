using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms.Wrapper;

namespace Melbenex.UI
{
    /// <summary>
    /// This <see cref="NationalInstruments.UI.WindowsForms.Slide"/> maintains a flag indicating
    /// whether a mouse click has set some potential new value or not. It raises
    /// the <see cref="ValueCommitted"/> when the left mouse button is released
    /// or when a keyboard action has occured that changes the value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "The license wrappers are not disposable, although they live in the designer code part.")]
    internal sealed class CommittingSlide : SlideLicenseWrapper
    {
        /// <summary>
        /// Indicates whether the user is changing the value interactively.
        /// </summary>
        /// <remarks>
        /// It is true already when a <see cref="MouseDown"/> event has been raised.
        /// It remains true until the <see cref="MouseUp"/> event has been raised.
        /// Methods called by the events bracketed by these two events may set the value. For instance, the method
        /// <see cref="Control.MouseMove(MouseEventArgs)"/> may do so. However, clients of this class should remember that they
        /// have to check the current state before they set the actual value. Otherwise the value is set back as soon
        /// as it has changed.
        /// </remarks>
        public bool Preparing { get; private set; }

        /// <inheritdoc/>
        protected override void OnMouseDown(MouseEventArgs e) {
            // Calling the base first lets other MouseDown handlers run before Preparing is set, so
            // they still see the state of the previous gesture.
            base.OnMouseDown(e);
            // Only the left button starts an interactive change; a right or middle press clears
            // Preparing instead.
            Preparing = (e.Button & MouseButtons.Left) != 0;
        }

        /// <inheritdoc/>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            // A release of any other button neither clears Preparing nor commits the value.
            if ((e.Button & MouseButtons.Left) != 0) {
                Preparing = false;
                ValueCommitted?.Invoke(this, e);
            }
        }

        /// <inheritdoc/>
        protected override void OnAfterChangeValue(AfterChangeNumericValueEventArgs e) {
            base.OnAfterChangeValue(e);
            // Mouse-driven changes are committed on release in OnMouseUp, so only keyboard changes
            // commit here; committing both would raise the event twice per drag.
            if (e.Action == NationalInstruments.UI.Action.ByKeyboard) {
                ValueCommitted?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Occurs when the left mouse button has been released or
        /// whenever a keyboard action has occured and that potentially
        /// changes the value.
        /// </summary>
        public event EventHandler ValueCommitted;
    }
}
