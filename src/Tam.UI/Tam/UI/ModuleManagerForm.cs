/*
 * Lists the modules that ModuleManager reports as applicable to a device, grouped by assembly name
 * and version, and assigns the selected one to that device. SelectModule refreshes the module
 * catalogue and fills the list; when exactly one module is found it is assigned at once without
 * showing the window, otherwise the window is shown modally. The Assign button, a double-click and
 * the accept key all go through AssignSelection, which creates an instance only when the selection
 * differs from the device's current module and then closes a visible window.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melbenex.Windows.Forms;
using Melbenex.Tam.Modules;
using Melbenex.Diagnostics;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// A window to show the available modules.
	/// </summary>
	public class ModuleManagerForm : Ookii.Dialogs.WinForms.ExtendedForm {
		/// <summary>
		/// Device being configured; SelectModule sets it before the list is filled, and
		/// AssignSelection reads it.
		/// </summary>
		ITamDevice _device;
		IContainer _components;
		Label _addressLabel;
		ListView _moduleListView;

		/// <summary>
		/// .ctor
		/// </summary>
		public ModuleManagerForm() {
			this.InitializeComponent();
		}

		void AssignSelection() {
			var selectedItem = (from item in _moduleListView.Items.OfType<ListViewItem>()
						 where item.Selected
						 select item).FirstOrDefault();
			if (selectedItem != null) {
				var info = selectedItem.Tag as TamModuleInfo;
				if (info != null) {
					try {
						// Reassigns only when the chosen info differs from the current module's
						// info, so picking the active module keeps its existing instance.
						if (_device.Module?.Info != info) {
							_device.Module = info.CreateInstance(_device);
						}
					} catch (TamException exception) {
						this.ShowLogMessage(
							TraceEventType.Error, "Assigning TAM Module",
							"Could not assign TAM module \"{0}\": {1}",
							info.ModuleComponentType.FullName, exception.FullMessage());
					} catch (TargetInvocationException exception) {
						// Reflection wraps constructor failures, so the inner exception's message
						// is the one shown.
						this.ShowLogMessage(
							TraceEventType.Error, "Instantiating TAM Module",
							"Could not instantiate TAM module \"{0}\": {1}",
							info.ModuleComponentType.FullName, exception.InnerException.FullMessage());
					}
				}
			}

			// Closing only when visible lets the single-module path assign before the window is
			// ever shown; the window also closes after a failed assignment.
			if (Visible) {
				Close();
			}
		}

		bool PopulateListView() {
			_moduleListView.Items.Clear();
			_moduleListView.Groups.Clear();
			// Maps each group caption to its ListViewGroup so modules from the same assembly
			// version share one group.
			var groups = new Hashtable();
			_moduleListView.SmallImageList = new ImageList();

			var manager = ModuleManager.Instance;

			var items = manager.GetApplicableModules(_device);

			foreach (var info in items) {
				var asm = new AssemblyName(info.ModuleComponentType.Assembly.FullName);
				var groupName = asm.Name + " (" + asm.Version.ToString() + ")";
				if (!groups.ContainsKey(groupName)) {
					groups[groupName] = _moduleListView.Groups.Add(asm.FullName, groupName);
				}

				// Images are keyed by the module type's full name, which each item also uses as
				// its image key.
				_moduleListView.SmallImageList.Images.Add(
					info.ModuleComponentType.FullName,
					info.TamModuleImage);
				var item = new ListViewItem(info.ModuleComponentType.Name, info.ModuleComponentType.FullName) {
					Group = (ListViewGroup)groups[groupName]
				};
				item.SubItems.Add(info.Description);
				item.Tag = info;
				_moduleListView.Items.Add(item);
			}

			// A single applicable module is selected and assigned at once, and the true result
			// tells SelectModule not to show the window; the same happens after Refresh.
			if (_moduleListView.Items.Count == 1) {
				_moduleListView.Items[0].Selected = true;
				AssignSelection();
				return true;
			}
			return false;
		}

		bool RefreshItems() {
			// Refresh failures are logged as warnings and do not stop the list from being filled.
			var exceptions = ModuleManager.Instance.Refresh();
			foreach (var exception in exceptions) {
				Log.Warn(exception.FullMessage());
			}
			return PopulateListView();
		}

		internal void SelectModule(ITamDevice device) {
			_device = device;
			_addressLabel.Text = _device == null ? string.Empty :
				_device.Address.ToString();
			if (RefreshItems() == false) {
				ShowDialog();
			}
		}

		void OnCancelButtonClick(object sender, EventArgs e) => Close();

		void OnAssignButtonClick(object sender, EventArgs e) => AssignSelection();

		void OnModuleListViewDoubleClick(object sender, EventArgs e) => OnAssignButtonClick(sender, e);

		void OnRefreshButtonClick(object sender, EventArgs e) => RefreshItems();

		/// <summary>
		/// Releases the unmanaged resources used by the
		/// System.Windows.Forms.Form and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; false to release
		/// only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing) {
			if (disposing && _components != null) {
				_components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent() {
			var manager = new ComponentResourceManager(typeof(ModuleManagerForm));
			_addressLabel = new Label();
			var refreshButton = new Button();
			_moduleListView = new ListView();
			var assignButton = new Button();
			var cancelButton = new Button();
			var selectLabel = new Label();
			var name = new ColumnHeader();
			var desc = new ColumnHeader();
			SuspendLayout();
			// 
			// cancelButton
			// 
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(475, 271);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 2;
			cancelButton.Text = "&Cancel";
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += OnCancelButtonClick;
			// 
			// assignButton
			// 
			assignButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			assignButton.Location = new System.Drawing.Point(394, 271);
			assignButton.Name = "assignButton";
			assignButton.Size = new Size(75, 23);
			assignButton.TabIndex = 0;
			assignButton.Text = "&Assign";
			assignButton.UseVisualStyleBackColor = true;
			assignButton.Click += OnAssignButtonClick;
			// 
			// selectLabel
			// 
			selectLabel.AutoSize = true;
			selectLabel.Location = new System.Drawing.Point(13, 13);
			selectLabel.Name = "selectLabel";
			selectLabel.Size = new Size(96, 13);
			selectLabel.TabIndex = 3;
			selectLabel.Text = "Assign a module to";
			// 
			// _addressLabel
			// 
			_addressLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_addressLabel.AutoSize = true;
			_addressLabel.Location = new System.Drawing.Point(13, 30);
			_addressLabel.Name = "_addressLabel";
			_addressLabel.Size = new Size(57, 13);
			_addressLabel.TabIndex = 4;
			_addressLabel.Text = "<Address>";
			// 
			// refreshButton
			// 
			refreshButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			refreshButton.Location = new System.Drawing.Point(474, 58);
			refreshButton.Name = "refreshButton";
			refreshButton.Size = new Size(75, 23);
			refreshButton.TabIndex = 1;
			refreshButton.Text = "&Refresh";
			refreshButton.UseVisualStyleBackColor = true;
			refreshButton.Click += OnRefreshButtonClick;
			// 
			// _moduleListView
			// 
			_moduleListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
			 | AnchorStyles.Left
			 | AnchorStyles.Right;
			_moduleListView.Columns.AddRange(new ColumnHeader[] {
				name,
				desc});
			_moduleListView.Location = new System.Drawing.Point(16, 58);
			_moduleListView.Name = "_moduleListView";
			_moduleListView.Size = new Size(453, 207);
			_moduleListView.TabIndex = 6;
			_moduleListView.UseCompatibleStateImageBehavior = false;
			_moduleListView.View = View.Details;
			_moduleListView.DoubleClick += OnModuleListViewDoubleClick;
			// 
			// name
			// 
			name.Text = "Module name";
			name.Width = 150;
			// 
			// desc
			// 
			desc.Text = "Description";
			desc.Width = 298;
			// 
			// ModuleManagerForm
			// 
			AcceptButton = assignButton;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			CancelButton = cancelButton;
			ClientSize = new Size(562, 313);
			Controls.Add(_moduleListView);
			Controls.Add(refreshButton);
			Controls.Add(_addressLabel);
			Controls.Add(selectLabel);
			Controls.Add(assignButton);
			Controls.Add(cancelButton);
			Icon = (Icon)manager.GetObject("$this.Icon");
			MinimumSize = new Size(420, 340);
			Name = "ModuleManagerForm";
			SizeGripStyle = SizeGripStyle.Show;
			Text = "TAM Module Manager";
			UseSystemFont = true;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
