using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melbenex.UI {
    /// <summary>
    /// This <see cref="NumericUpDown"/> does filter the group separator.
    /// </summary>
    internal sealed class FloatingUpDown : NumericUpDown {
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = false)]
        private static extern bool MessageBeep(int type);

        /// <inheritdoc/>
        protected override void OnTextBoxTextChanged(object source, System.EventArgs e) {
            // The source is the inner text box of the up-down control, so the cast holds for the
            // handler the base class wires up.
            TextBox textBox = (TextBox)source;
            // remove group separator
            var text = textBox.Text;
            string thousand = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            // Rewriting Text raises this handler again with the cleaned text, which then reaches
            // the base implementation; returning here keeps the base from parsing the text that
            // still holds the separator.
            if (text.Contains(thousand)) {
                textBox.Text = text.Replace(thousand, string.Empty);
                // The beep tells the user a typed character was dropped.
                MessageBeep(0);
                return;
            }

            // call base implementation so that additional handlers are still notified
            base.OnTextBoxTextChanged(source, e);
        }
    }
}
