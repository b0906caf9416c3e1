/*
 * Adds a right-aligned "Protect Setup" drop-down to a host tool strip and lets the user turn
 * device setup protection on or off for a whole tree. Node changes reported by the tree handler
 * reach OnNodesChanged, which shows the drop-down only when some leaf device supports protection
 * and enables each item from the devices' initial state. Each click asks for a password and
 * applies the protect or unprotect call to every supporting device, gathering failures into one
 * error box.
 */
namespace Melbenex.Tam.UI {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using Ookii.Dialogs.WinForms;
	using Melbenex.Diagnostics;
	using Melbenex.Windows.Forms;
	using MenuStrip = System.Windows.Forms.MenuStrip;
	using ToolStrip = System.Windows.Forms.ToolStrip;

	class SetupProtector : Component {
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="SetupProtector"/> class.
		/// </summary>
		public SetupProtector() {
			// InitializeComponent creates the menu items, so it must run before their Click
			// handlers are attached.
			InitializeComponent();
			_protectSetupMenu.Click += OnProtectSetupMenuClick;
			_unprotectSetupMenu.Click += OnUnprotectSetupMenuClick;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SetupProtector"/> class.
		/// </summary>
		/// <param name="container">The new instance will be added to this container.</param>
		public SetupProtector(IContainer container) {
			container.Add(this);
			InitializeComponent();

			// Both constructors connect the menu clicks.
			_protectSetupMenu.Click += OnProtectSetupMenuClick;
			_unprotectSetupMenu.Click += OnUnprotectSetupMenuClick;
		}
		#endregion Construction

		#region Component
		/// <summary>
		/// Cleans up resources.
		/// </summary>
		/// <param name="disposing">We are disposing.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion Component

		#region Properties
		/// <summary>
		/// Gets or sets a reference to the menu to integrate
		/// </summary>
		/// <value>
		/// The menu into which the setup protection menu is merged.
		/// </value>
		[Category("Behavior")]
		[Description("A reference to the menu to integrate")]
		[DefaultValue(null)]
		public ToolStrip MenuHost {
			get => _menuHost;
			set {
				_menuHost = value;
				if (value != null) {
					// A null host is stored but nothing is merged; a non-null host receives the
					// private menu's items, placed by their MergeIndex of 100.
					_menu.Merge(value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the tree to watch.
		/// </summary>
		/// <value>
		/// The tree.
		/// </value>
		[Category("Behavior")]
		[DefaultValue(null)]
		public ITamTree Tree {
			// Assigning the tree makes the handler report node changes, which reach OnNodesChanged
			// through the subscription made in InitializeComponent.
			get => _treeHandler.Tree;
			set => _treeHandler.Tree = value;
		}
		#endregion Properties

		#region User Interface Operations
		void OnNodesChanged(object sender, NodesChangedEventArgs e) {
			var isSupported = false;
			// Both flags start true and are cleared device by device: isAnyProtected stays true
			// only if every leaf device supports protection and is initially protected, and
			// isAnyUnprotected stays true only if no supporting device is initially protected. One
			// protected and one unsupported device leave both false, so both items are enabled and
			// the unprotect image shows.
			var isAnyProtected = true;
			var isAnyUnprotected = true;
			foreach (var device in TamEnumerable.AsDepthFirstLeavesReflexive<ITamDevice>(Tree.RootNode)) {
				var protection = device as ITamProtection;
				if (protection?.SupportsSetupProtection == true) {
					isSupported = true;
					if (protection.IsSetupInitiallyProtected) isAnyUnprotected = false;
					else isAnyProtected = false;
				} else isAnyProtected = false;
			}
			_protectSetupMenuHost.Available = isSupported;
			_protectSetupMenuHost.Image = isAnyProtected ? _protectSetupMenu.Image : _unprotectSetupMenu.Image;
			_protectSetupMenu.Enabled = !isAnyProtected;
			_unprotectSetupMenu.Enabled = !isAnyUnprotected;
		}

		bool TryGetPassword(out string password) {
			if (_credentialDialog.ShowDialog() == DialogResult.OK) {
				// Only the password goes to the devices, not the user name.
				password = _credentialDialog.Password;
				return true;
			}
			password = string.Empty;
			return false;
		}

		void ChangeProtection(string verb, Func<ITamProtection, Func<string, bool>> action) {
			if (TryGetPassword(out var password)) {
				// Stays null until the first failure, so null after the loop means no supporting
				// device failed.
				IList<ITamDevice> failedDevices = null;
				foreach (var device in TamEnumerable.AsDepthFirstLeaves<ITamDevice>(Tree.RootNode)) {
					var protection = device as ITamProtection;
					if (protection?.SupportsSetupProtection == true) {
						bool succeeded;
						try {
							// Only a timeout is caught here; any other exception leaves the loop.
							succeeded = action(protection)(password);
						} catch (TimeoutException ex) {
							Log.Complain($"Failed to {verb} setup protection.", ex);
							succeeded = false;
						}
						if (!succeeded) {
							if (failedDevices == null) {
								failedDevices = new List<ITamDevice>();
							}
							failedDevices.Add(device);
						}
					}
				}
				// Confirms the credentials to the dialog only when no device failed.
				_credentialDialog.ConfirmCredentials(failedDevices == null);

				if (failedDevices != null) {
					var failedDeviceNames = string.Join(";", failedDevices.Select(d => d.Station.ShortDescriptionOrName));
					MessageBox.Show($"Failed to {verb} setup protection on {failedDeviceNames}.", "Change Setup Protection",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		void OnProtectSetupMenuClick(object sender, EventArgs e) {
			ChangeProtection("activate", p => p.ProtectSetup);
		}

		void OnUnprotectSetupMenuClick(object sender, EventArgs e) {
			ChangeProtection("deactivate", p => p.UnprotectSetup);
		}
		#endregion User Interface Operations

		#region Designer Generated Code
		IContainer components;

		MenuStrip _menu;
		ToolStripMenuItem _protectSetupMenuHost;
		TreeHandler _treeHandler;
		ToolStripMenuItem _protectSetupMenu;
		ToolStripMenuItem _unprotectSetupMenu;
		CredentialDialog _credentialDialog;
		ToolStrip _menuHost;

		void InitializeComponent() {
			components = new Container();
			var resources = new ComponentResourceManager(typeof(SetupProtector));
			this._menu = new System.Windows.Forms.MenuStrip();
			this._protectSetupMenuHost = new System.Windows.Forms.ToolStripMenuItem();
			this._protectSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._unprotectSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._credentialDialog = new Ookii.Dialogs.WinForms.CredentialDialog(components);
			this._treeHandler = new Melbenex.Tam.UI.TreeHandler(components);
			this._menu.SuspendLayout();
			// 
			// _menu
			// 
			this._menu.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this._menu.ImageScalingSize = new System.Drawing.Size(32, 32);
			this._menu.Items.AddRange(new ToolStripItem[] {
			this._protectSetupMenuHost});
			this._menu.Location = new System.Drawing.Point(0, 0);
			this._menu.Name = "_menu";
			this._menu.Size = new System.Drawing.Size(200, 24);
			this._menu.TabIndex = 0;
			// 
			// _protectSetupMenuHost
			// 
			this._protectSetupMenuHost.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this._protectSetupMenuHost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._protectSetupMenuHost.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._protectSetupMenu,
			this._unprotectSetupMenu});
			this._protectSetupMenuHost.Image = ((System.Drawing.Image)(resources.GetObject("_protectSetupMenuHost.Image")));
			this._protectSetupMenuHost.MergeIndex = 100;
			this._protectSetupMenuHost.Name = "_protectSetupMenuHost";
			this._protectSetupMenuHost.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
			this._protectSetupMenuHost.Size = new System.Drawing.Size(48, 20);
			this._protectSetupMenuHost.Text = "Protect Setup";
			this._protectSetupMenuHost.Visible = false;
			// 
			// _protectSetupMenu
			// 
			this._protectSetupMenu.Image = ((System.Drawing.Image)(resources.GetObject("_protectSetupMenu.Image")));
			this._protectSetupMenu.Name = "_protectSetupMenu";
			this._protectSetupMenu.Size = new System.Drawing.Size(255, 34);
			this._protectSetupMenu.Text = "&Protect setup…";
			this._protectSetupMenu.ToolTipText = "Start blocking changes to the devices through this application.";
			// 
			// _unprotectSetupMenu
			// 
			this._unprotectSetupMenu.Image = ((System.Drawing.Image)(resources.GetObject("_unprotectSetupMenu.Image")));
			this._unprotectSetupMenu.Name = "_unprotectSetupMenu";
			this._unprotectSetupMenu.Size = new System.Drawing.Size(255, 34);
			this._unprotectSetupMenu.Text = "&Unprotect setup…";
			// 
			// _credentialDialog
			// 
			this._credentialDialog.Content = "You have to manage persistence of each device to save the credentials permanentl" +
    "y.\r\n\r\nYou must restart the application to see the effect of this operation.";
			this._credentialDialog.MainInstruction = "Change device setup protection credentials";
			this._credentialDialog.ShowSaveCheckBox = true;
			this._credentialDialog.ShowUIForSavedCredentials = true;
			this._credentialDialog.Target = "Melbenex_TamUI_SetupProtection";
			// 
			// _treeHandler
			// 
			this._treeHandler.NodesChanged += OnNodesChanged;
			this._menu.ResumeLayout(false);
			this._menu.PerformLayout();

		}
		#endregion Designer Generated Code
	}
}
