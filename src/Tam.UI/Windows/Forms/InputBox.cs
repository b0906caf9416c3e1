/*
 * A TextBox that remembers the last committed text and raises Validated only when the text differs
 * from it. Setting Text in code also commits it, so that value alone raises no Validated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {

	/// <summary> Text box tracking text changes. </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(ResourceFinderDummy), "Melbenex.Tam.UI.Resources.InputBox.bmp")]
	[Description("Text box tracking text changes.")]
	public sealed class InputBox : TextBox {

		/// <summary> The last accepted text. </summary>
		[Category("Appearance")]
		[Description("The last accepted text. Setting this property will also set the Text property.")]
		public string CommittedText { get; private set; }

		/// <inheritdoc/>
		public override string Text {
			get { return base.Text; }
			set {
				CommittedText = value;
				base.Text = value;
			}
		}

		/// <inheritdoc/>
		protected override void OnValidated(EventArgs e) {
			// For example, if the user types "a" and the box validates twice, the first pass
			// raises Validated and the second does not.
			if (CommittedText != Text) {
				base.OnValidated(e);
			}
			CommittedText = Text;
		}
	}
}
