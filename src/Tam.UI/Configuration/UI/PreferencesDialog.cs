/*
 * Collects the settings classes that PreferencesAttribute finds in the loaded assemblies into one
 * MergedSettings object and edits it in a property grid. Edits go straight into that object. OK
 * writes it to disc on close, while Cancel or any other close reloads it from disc. Grid edits
 * enable Apply and Revert, and saving, reloading or restoring defaults disables them again. Change
 * notifications from the settings are marshalled to the UI thread to refresh the grid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Melbenex.Tam.Modules;
using Melbenex.Tam.UI.Native;

namespace Melbenex.Configuration.UI {
	/// <summary>
	/// Displays application preferences and related settings of domain-specific applications.
	/// </summary>
	/// <seealso cref="Ookii.Dialogs.WinForms.ExtendedForm" />
	public sealed class PreferencesDialog : Ookii.Dialogs.WinForms.ExtendedForm {
		/// <summary>
		/// Set only by the OK button; OnFormClosed reads it to choose between saving and reloading.
		/// </summary>
		private bool _saveOnClose;

		/// <summary>
		/// Initializes a new instance of the <see cref="PreferencesDialog"/> class.
		/// </summary>
		public PreferencesDialog() {
			InitializeComponent();

			// get module manager instance for side effect of loading settings
			var _ = ModuleManager.Instance;
			var settings = new MergedSettings(PreferencesAttribute.SearchPreferences(AppDomain.CurrentDomain.GetAssemblies()).ToArray());
			// Saving right after merging writes the merged values out, so later reloads from
			// Revert or Cancel return to this state.
			settings.SaveToDisc();

			propertyGrid.SelectedObject = settings;
			Settings.PropertyChanged += OnSettingsPropertyChanged;
			CollapsePropertyGroup(propertyGrid, "Advanced");
			CollapsePropertyGroup(propertyGrid, "Misc");

		}

		/// <summary>
		/// Null if the grid shows any other object; every caller but Dispose dereferences it
		/// directly.
		/// </summary>
		private MergedSettings Settings => propertyGrid.SelectedObject as MergedSettings;

		private static void CollapsePropertyGroup(PropertyGrid propertyGrid, string categoryName) {
			// Climbs from the selected item to the grid's root, so only top-level categories are
			// searched and only the first one with a matching label is collapsed.
			var item = propertyGrid.SelectedGridItem;
			while (item.Parent != null) {
				item = item.Parent;
			}

			if (item != null) {
				foreach (GridItem i in item.GridItems) {
					if (i.GridItemType == GridItemType.Category && i.Label == categoryName) {
						// Mono's grid keeps showing the editor of a selected item whose category collapses, so the category is selected first.
						i.Select();
						i.Expanded = false;
						break; // quit, no need to go on
					}
				}
			}
		}

		private void OnSettingsPropertyChanged(object sender, EventArgs e) {
			if (InvokeRequired) {
				// Re-enters this handler on the UI thread, because the grid may only be refreshed
				// there.
				BeginInvoke(new EventHandler(OnSettingsPropertyChanged), sender, e);
			} else {
				propertyGrid.Refresh();
			}
		}

		private void OnButtonOkClick(object sender, EventArgs e) {
			_saveOnClose = true;
			Close();
		}

		private void OnButtonApplyClick(object sender, EventArgs e) {
			Settings.SaveToDisc();
			buttonApply.Enabled = false;
			buttonRevert.Enabled = false;
		}

		private void OnButtonRevertClick(object sender, EventArgs e) {
			Settings.ReloadFromDisc();
			buttonApply.Enabled = false;
			buttonRevert.Enabled = false;
		}

		private void OnButtonDefaultsClick(object sender, EventArgs e) {
			Settings.ResetToDefault();
			buttonApply.Enabled = false;
			buttonRevert.Enabled = false;
		}

		private void OnPropertyGridPropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
			buttonApply.Enabled = true;
			buttonRevert.Enabled = true;
		}

		private void OnContextMenuStripPropertyGridOpening(object sender, CancelEventArgs e) {
			var item = propertyGrid.SelectedGridItem;
			if (item.GridItemType != GridItemType.Property) {
				e.Cancel = true;
				return;
			}

			// Reset is offered only for settings descriptors that report a resettable value for
			// their owning object.
			resetToolStripMenuItem.Enabled = item != null && item.PropertyDescriptor is SettingsPreferenceDescriptor descriptor && descriptor.CanResetValue(descriptor.Owner);
		}

		private void OnResetToolStripMenuItemClick(object sender, EventArgs e) {
			propertyGrid.ResetSelectedProperty();
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Sets the label column width to 200 after the base load handlers have run.
			this.propertyGrid.SetLabelWidth(200);
		}

		/// <summary>
		/// Raises the FormClosed event.
		/// </summary>
		/// <param name="e">A <see cref="FormClosedEventArgs"/> that contains the event data.</param>
		protected override void OnFormClosed(FormClosedEventArgs e) {
			// Unsubscribing first keeps the save or reload below from refreshing a grid that is
			// closing.
			Settings.PropertyChanged -= OnSettingsPropertyChanged;
			if (_saveOnClose) {
				Settings.SaveToDisc();
			} else {
				// Reached for Cancel, the close box and any close other than OK, so edits not yet
				// saved are discarded.
				Settings.ReloadFromDisc();
			}
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				// The dialog created the merged settings in its constructor, so it disposes them
				// here.
				Settings?.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonRevert = new System.Windows.Forms.Button();
			this.propertyGrid = new Melbenex.Windows.Forms.LightPropertyGrid();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Button buttonOk = new System.Windows.Forms.Button();
			System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button();
			System.Windows.Forms.Button buttonDefaults = new System.Windows.Forms.Button();
			System.Windows.Forms.ContextMenuStrip contextMenuStripPropertyGrid;
			contextMenuStripPropertyGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			contextMenuStripPropertyGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			buttonOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			buttonOk.Location = new System.Drawing.Point(439, 333);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new System.Drawing.Size(75, 23);
			buttonOk.TabIndex = 1;
			buttonOk.Text = "&OK";
			this.toolTip.SetToolTip(buttonOk, "Save changes to disc and close the window.");
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += OnButtonOkClick;
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(520, 333);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(75, 23);
			buttonCancel.TabIndex = 2;
			buttonCancel.Text = "&Cancel";
			this.toolTip.SetToolTip(buttonCancel, "Revert changes and close the window.");
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// contextMenuStripPropertyGrid
			// 
			contextMenuStripPropertyGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetToolStripMenuItem});
			contextMenuStripPropertyGrid.Name = "contextMenuStrip1";
			contextMenuStripPropertyGrid.Size = new System.Drawing.Size(212, 48);
			contextMenuStripPropertyGrid.Opening += OnContextMenuStripPropertyGridOpening;
			// 
			// resetToolStripMenuItem
			// 
			this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
			this.resetToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
			this.resetToolStripMenuItem.Text = "&Reset setting to default";
			this.resetToolStripMenuItem.Click += OnResetToolStripMenuItemClick;
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonApply.Enabled = false;
			this.buttonApply.Location = new System.Drawing.Point(520, 304);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 3;
			this.buttonApply.Text = "&Apply";
			this.toolTip.SetToolTip(this.buttonApply, "Save changes to disc.");
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Visible = false;
			this.buttonApply.Click += OnButtonApplyClick;
			// 
			// buttonRevert
			// 
			this.buttonRevert.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonRevert.Enabled = false;
			this.buttonRevert.Location = new System.Drawing.Point(601, 333);
			this.buttonRevert.Name = "buttonRevert";
			this.buttonRevert.Size = new System.Drawing.Size(75, 23);
			this.buttonRevert.TabIndex = 4;
			this.buttonRevert.Text = "&Revert";
			this.toolTip.SetToolTip(this.buttonRevert, "Revert changes by reloading from disc.");
			this.buttonRevert.UseVisualStyleBackColor = true;
			this.buttonRevert.Click += OnButtonRevertClick;
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.propertyGrid.CommandsVisibleIfAvailable = false;
			this.propertyGrid.ContextMenuStrip = contextMenuStripPropertyGrid;
			this.propertyGrid.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = PropertySort.Categorized;
			this.propertyGrid.Size = new System.Drawing.Size(688, 327);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.PropertyValueChanged += OnPropertyGridPropertyValueChanged;
			// 
			// label1
			// 
			this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(123, 338);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(203, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Note: Bold items mark non-default values.";
			// 
			// buttonDefaults
			// 
			buttonDefaults.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			buttonDefaults.Location = new System.Drawing.Point(12, 333);
			buttonDefaults.Name = "buttonDefaults";
			buttonDefaults.Size = new System.Drawing.Size(105, 23);
			buttonDefaults.TabIndex = 5;
			buttonDefaults.Text = "Restore &defaults";
			this.toolTip.SetToolTip(buttonDefaults, "Reset all settings to application defaults. This cannot be undone.");
			buttonDefaults.UseVisualStyleBackColor = true;
			buttonDefaults.Click += OnButtonDefaultsClick;
			// 
			// PreferencesDialog
			// 
			this.AcceptButton = buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = buttonCancel;
			this.ClientSize = new System.Drawing.Size(688, 368);
			this.Controls.Add(this.buttonRevert);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(buttonCancel);
			this.Controls.Add(buttonOk);
			this.Controls.Add(buttonDefaults);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.propertyGrid);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PreferencesDialog";
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Preferences";
			this.UseSystemFont = true;
			contextMenuStripPropertyGrid.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private Melbenex.Windows.Forms.LightPropertyGrid propertyGrid;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonRevert;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
	}
}
