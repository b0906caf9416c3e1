namespace Melbenex.Tam.UI {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using Melbenex.Diagnostics;

	/// <summary>
	/// Controls emergency shutdown and emergency stop on a tree of nodes.
	/// </summary>
	public sealed class EmergencyController {
		EmergencyController(ITamNode root) {
			Root = root;
		}

		/// <summary>
		/// One controller per tree root, shared across callers and guarded by locking on the
		/// dictionary itself.
		/// </summary>
		static readonly IDictionary<ITamNode, EmergencyController> Instances = new Dictionary<ITamNode, EmergencyController>();

		/// <summary>
		/// Gets the <see cref="EmergencyController" /> singleton tied to a specific node.
		/// </summary>
		/// <param name="node">A node at any level of the tree.</param>
		/// <returns>The controller of the specified tree.</returns>
		public static EmergencyController GetInstance(ITamNode node) {
			if (node == null) throw new ArgumentNullException(nameof(node));
			// Any node of a tree maps to the same controller because lookup is keyed by the root.
			var root = node.NavigateToRoot();
			lock (Instances) {
				if (!Instances.TryGetValue(root, out var result)) {
					result = new EmergencyController(root);
					Instances.Add(root, result);
				}
				return result;
			}
		}

		/// <summary>
		/// The root node of the managed tree.
		/// </summary>
		public ITamNode Root { get; }

		/// <summary>
		/// Emergency switches off all power sections, i.e., platforms and links.
		/// </summary>
		public void SwitchAllPowerSectionsOff() {
			try {
				// All links are switched off in parallel and the call blocks until every one
				// completes, so a slow link does not delay the others.
				Task.WhenAll(Root.AsDepthFirstLeaves<TamLink>().Select(link => Task.Run(new Action(link.EmergencySwitchOff)))).Wait();
			} catch (AggregateException ex) {
				// Any failure skips the log entry, so the warning is written only when every link
				// switched off.
				MessageBox.Show(ex.FullMessage(), "Switching Off Power Sections", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Log.Warn("All power sections have been switched off.");
		}

		/// <summary>
		/// Stops all Axes individually bypassing the DriveController.
		/// </summary>
		public void EmergencyStopAllAxes() {
			var success = true;
			foreach (var link in Root.AsDepthFirstLeaves<TamLink>()) {
				try {
					// Links are stopped one after another; a TamException on one link is reported
					// and the remaining links are still stopped.
					link.EmergencyStop();
				} catch (TamException ex) {
					MessageBox.Show(ex.FullMessage(), "Emergency Stopping Axes", MessageBoxButtons.OK, MessageBoxIcon.Error);
					success = false;
				}
			}
			if(success)
				Log.Warn("All axes are stopping.");
		}

		/// <summary>The emergency stop key.</summary>
		public const Keys EmergencyStopKeyCode = Keys.Pause;
		/// <summary>The emergency shutdown key.</summary>
		public const Keys EmergencyKeyCode = Keys.F12;

		/// <summary>
		/// Performs the actions for emergency stop and shutdown in case the report key codes match.
		/// Handles <paramref name="args"/>.
		/// </summary>
		public void HandleGlobalKeys(KeyEventArgs args) {
			switch (args.KeyCode) {
			case EmergencyStopKeyCode:
				EmergencyStopAllAxes();
				// Marking the key handled keeps it from also reaching the focused control.
				args.Handled = true;
				break;
			case EmergencyKeyCode:
				SwitchAllPowerSectionsOff();
				args.Handled = true;
				break;
			}
		}
	}
}
