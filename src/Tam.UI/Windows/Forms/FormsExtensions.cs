using Melbenex.Collections;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Melbenex.Diagnostics;

namespace Melbenex.Windows.Forms {
	/// <summary>
	/// Extension methods to work with controls.
	/// </summary>
	public static class FormsExtensions {

		#region Forms related methods

		/// <summary>
		/// Source items set to MatchOnly with no target item of the same Text become Insert, so the
		/// merge adds them instead of dropping them. Matching drop-down items recurse into their
		/// submenus. This changes the source items' MergeAction for good.
		/// </summary>
		private static void AdjustForMerge(ToolStripItemCollection source, ToolStripItemCollection target) {
			var destination = target.Cast<ToolStripItem>();
			foreach (var sourceItem in source.Cast<ToolStripItem>().Where(item => item.MergeAction == MergeAction.MatchOnly)) {
				var destinationItem = destination.FirstOrDefault(item => item.Text == sourceItem.Text);
				if (destinationItem == null) {
					sourceItem.MergeAction = MergeAction.Insert;
				} else if (sourceItem is ToolStripDropDownItem source2 && destinationItem is ToolStripDropDownItem target2) {
					AdjustForMerge(source2.DropDownItems, target2.DropDownItems);
				}
			}
		}

		private static Control FirstChild(Control control) {
			var controls = control.Controls;
			return controls.Count > 0 ? controls[0] : null;
		}

		/// <summary>
		/// Returns null for the last child and for a control without a parent.
		/// </summary>
		private static Control NextSibling(Control control) {
			var controls = control.Parent?.Controls;
			if (controls == null) {
				return null;
			}
			var next = controls.IndexOf(control) + 1;
			return controls.Count > next ? controls[next] : null;
		}

		/// <summary>
		/// Walks all nested children through the first-child and next-sibling links; the control
		/// itself is not a child of itself.
		/// </summary>
		private static IEnumerable<Control> DescenderControls(this Control control) {
			return control.Descenders(FirstChild, NextSibling);
		}

		/// <summary>
		/// Mono lets only one strip merge into a target: it marks the target as merged and refuses the
		/// next. The mark is cleared before merging, so that several strips merge into one target as on
		/// .NET (a revert then undoes the last merge only).
		/// </summary>
		static readonly System.Reflection.PropertyInfo MonoIsCurrentlyMerged = Type.GetType("Mono.Runtime") == null ? null :
			typeof(System.Windows.Forms.ToolStrip).GetProperty("IsCurrentlyMerged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

		internal static bool Merge(this System.Windows.Forms.ToolStrip source, System.Windows.Forms.ToolStrip target) {
			AdjustForMerge(source.Items, target.Items);
			MonoIsCurrentlyMerged?.SetValue(target, false, null);
			return ToolStripManager.Merge(source, target);
		}

		internal static IDisposable EnterDisabledScope(this Control control) {
			var result = new FormDisableScope(control);
			result.Enter();
			return result;
		}

		/// <summary> Change the color of the font tmporarily. </summary>
		public static void AppendText(this RichTextBox box, string text, Color color, FontStyle fontStyle) {
			if (box == null) {
				throw new ArgumentNullException(nameof(box));
			}
			{
				// The caret goes to the end with an empty selection, so the font and color apply
				// only to the appended text. Both are restored afterwards. The new font is not
				// disposed: Mono's RichTextBox keeps drawing the appended text with it.
				var oldFont = box.Font;
				{
					var newFont = new Font(oldFont, fontStyle);
					box.SelectionStart = box.TextLength;
					box.SelectionLength = 0;
					box.SelectionFont = newFont;
					box.SelectionColor = color;
					box.AppendText(text);
					box.SelectionColor = box.ForeColor;
					box.SelectionFont = oldFont;
				}
			}
		}

		/// <summary>
		/// Scale the display of a Form and all its controls as expected.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If a form is forced to a large font size, this might lead to displaying errors since
		/// the assumptions on font size of auto scale fail."
		/// While the framework still computes the correct scale factor, the scaling algorithm fails.
		/// </para>
		/// <para> This method takes controlled measures to overcome these limitations. </para>
		/// </remarks>
		internal static void PerformAutoScaleDpiAware(this Form form) {
			// Controls whose anchor is not Left|Top are switched to it during scaling, then
			// restored. Only changed controls are recorded, so the rest keep their anchor
			// untouched.
			var settings = new Dictionary<Control, AnchorStyles>();
			// remark: form itself does not need to be patched
			foreach (var control in form.DescenderControls()) {
				const AnchorStyles All = AnchorStyles.Left | AnchorStyles.Top;
				if (control.Anchor != All) {
					settings.Add(control, control.Anchor);
					control.Anchor = All;
				}
			}
			// Scaling happens against a 6x13 base font size. It runs while anchors are reduced, so
			// anchoring does not stretch controls twice.
			form.AutoScaleDimensions = new SizeF(6, 13);
			form.AutoScaleMode = AutoScaleMode.Font;
			foreach (var setting in settings) {
				setting.Key.Anchor = setting.Value;
			}
		}

		/// <summary> Overrides the font family by the specified one. </summary>
		/// <param name="control"> The control whose font is to be changed. </param>
		/// <param name="family"> The new font family. </param>
		/// <param name="factor"> The scaling factor. </param>
		/// <param name="newStyle"> The new font style. </param>
		public static void ScaleFont(this Control control, FontFamily family, float factor, FontStyle newStyle) {
			// The size comes from the parent's font, so repeated calls do not compound. For
			// example, a parent at 8.25pt and factor 1.5 give 12.375pt every time. Without a
			// parent the control's own font is used, and repeated calls do compound.
			var baseControlFont = control.Parent?.Font ?? control.Font;
			control.Font = new Font(family, baseControlFont.SizeInPoints * factor, newStyle);
		}

		/// <summary> Scales the font. </summary>
		/// <param name="control"> The control whose font is to be changed. </param>
		/// <param name="factor"> The scaling factor. </param>
		/// <param name="newStyle"> The new font style. </param>
		public static void ScaleFont(this Control control, float factor, FontStyle newStyle) {
			control.ScaleFont(control.Font.FontFamily, factor, newStyle);
		}

		/// <summary> Scales the font without changing the font style. </summary>
		/// <param name="control"> The control whose font is to be changed. </param>
		/// <param name="factor"> The scaling factor. </param>
		public static void ScaleFont(this Control control, float factor) {
			control.ScaleFont(factor, control.Font.Style);
		}

		/// <summary>
		/// Returns true if the component is sited In design mode.
		/// </summary>
		public static bool IsInDesignMode(this IComponent component) =>
			component?.Site?.DesignMode ?? (component as Control)?.Parent?.IsInDesignMode() ?? false;

		/// <summary> Shows the log message. </summary>
		/// <param name="control"> The control. </param>
		/// <param name="level"> The level. </param>
		/// <param name="title"> The title. </param>
		/// <param name="format"> The format. </param>
		/// <param name="args"> The arguments. </param>
		/// <exception cref="ArgumentNullException">
		///   <paramref name="title" /> or <paramref name="format" /> is <c>null</c>.
		/// </exception>
		public static void ShowLogMessage(this IWin32Window control, TraceEventType level, string title, string format, params object[] args) {
			if (title == null) {
				throw new ArgumentNullException(nameof(title));
			}
			if (format == null) {
				throw new ArgumentNullException(nameof(format));
			}

			// Transfer is the one level not logged, yet it is still shown with the Hand icon.
			if (level != TraceEventType.Transfer) {
				Log.Talk(level, $"{title}: {format}", args);
			}

			if (level == TraceEventType.Critical) {
				// Appended after logging, so the log keeps the plain message.
				format += Environment.NewLine + Environment.NewLine + "Consider restarting the application as soon as possible since internal state is possibly corrupted.";
			}

			var icon = level switch {
				TraceEventType.Critical or TraceEventType.Error or TraceEventType.Transfer => MessageBoxIcon.Hand,
				TraceEventType.Warning => MessageBoxIcon.Exclamation,
				TraceEventType.Verbose => MessageBoxIcon.None,
				_ => MessageBoxIcon.Asterisk
			};

			void Action() {
				try {
					MessageBox.Show(control, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args), title,
						MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, 0);
				} catch (ObjectDisposedException) {
					// ignore - this can happen e.g. if a background thread tries to show a message
					// after an owner window was closed, in which case a disposed exception is thrown.
				}
			}

			// Off the UI thread the box is queued and this returns without waiting. An
			// IWin32Window that is not ISynchronizeInvoke is shown on the calling thread.
			if (control is ISynchronizeInvoke synchronizeInvoke && synchronizeInvoke.InvokeRequired) {
				synchronizeInvoke.BeginInvoke(new Action(Action), null);
			} else {
				Action();
			}
		}

		/// <summary> Shows the failure message. </summary>
		/// <param name="control"> The control. </param>
		/// <param name="title"> The title. </param>
		/// <param name="failure"> The failure. </param>
		/// <param name="fatal">if set to <c>true</c> [fatal]. </param>
		/// <param name="suppressLog">if set to <c>true</c> [suppress log]. </param>
		public static void ShowFailure(this IWin32Window control, string title, Exception failure, bool fatal = false, bool suppressLog = false) {
			// The message is passed as the format's one argument, so braces in it are shown as they are.
			control.ShowLogMessage(suppressLog ? TraceEventType.Transfer : fatal ? TraceEventType.Critical : TraceEventType.Error,
				title, "{0}", failure.FullMessage());
		}

		/// <summary> Queries a control to invoke a delegate and gets the delegate return value. </summary>
		/// <param name="control"> The control. </param>
		/// <param name="method"> Delegate to the method you want to invoke on the GUI thread. </param>
		/// <param name="args">
		/// An array of objects representing the arguments passed to the method. Note that array can
		/// be empty but not <c>null</c> .
		/// </param>
		/// <returns>The return result of the <paramref name="method" /> invocation.</returns>
		/// <exception cref="System.ArgumentNullException">
		///   <paramref name="method" /> is <see langword="null" />.
		/// </exception>
		public static object InvokeCorrectly(this Control control, Delegate method, params object[] args) {
			Exception failure = null;
			// Runs on the control's thread and waits for it. The TargetInvocationException wrapper
			// from DynamicInvoke is removed, so the caller sees the method's own exception.
			var result = control.Invoke(new Func<object>(() => {
				try {
					return method.DynamicInvoke(args);
				} catch (System.Reflection.TargetInvocationException ex) {
					failure = ex.InnerException;
					return null;
				}
			}));
			if (failure != null) {
				// Rethrown on the calling thread.
				throw failure;
			}
			return result;
		}

		#endregion //Forms related methods

	}
}
