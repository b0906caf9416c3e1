/*
 * Lets the user map each unmatched configuration node of a ChildrenMatchException to one of the
 * exception's candidate nodes, mark it for removal, or leave it unmapped. The constructor adds one
 * grid row per unmatched node, and each target cell starts at the empty marker. When a target cell
 * begins editing, its items are rebuilt from the candidates that no other row has taken and that
 * the row's node accepts. Combo choices decide whether Resolve and Blink are enabled. Blink drives
 * a timer that pulses an error register on the selected target's first device, and Resolve removes
 * or adapts each node by its row's value.
 */
namespace Melbenex.Tam.UI {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Media;
	using System.Threading;
	using System.Windows.Forms;
	using Configuration;
	using Melbenex.Diagnostics;
	using Ookii.Dialogs.WinForms;
	using Registers;
	using TriaLink;

	internal sealed class MissingChildResolverForm : ExtendedForm {
		/// <summary>
		/// Both markers are plain strings, which is how the handlers tell them apart from Target
		/// items; they are compared by text through Equals.
		/// </summary>
		private static readonly object EmptyTarget = "<none>";
		private static readonly object DeleteTarget = "<marked for removal>";
		/// <summary>
		/// Holds the Target read from the editing combo in CellValidating until the validated
		/// handler writes it to the cell and clears it.
		/// </summary>
		private Target _targetValidatingCache;
		/// <summary>
		/// Is 0 when no strobe pass runs and 1 while one does, so an Elapsed call that overlaps a
		/// running pass returns at once.
		/// </summary>
		private int _strobeSync;
		private IContainer components;
		private Button _buttonResolve;
		private DataGridView _mappingGridView;
		private CheckBox _checkBoxBlink;
		private Label _labelLocation;
		private DataGridViewTextBoxColumn _configurationColumn;
		private DataGridViewComboBoxColumn _targetColumn;
		private System.Timers.Timer _strobe;

		public MissingChildResolverForm(ChildrenMatchException mismatch) {
			InitializeComponent();
			// Mono's combo cell reads the grid's BindingContext whenever its Items are read, and its
			// grid answers a new BindingContext by moving the current cell to the first column; the
			// form's own, created on the first read in OnMappingGridViewCellBeginEdit, so took the
			// current cell off the target cell being edited, whose choice was then never committed.
			BindingContext = new BindingContext();
			// Mono raises CellValidated before it stores the committed value, the item's text (its
			// combo cells take only strings), over the Target set there; CellEndEdit follows it.
			if (Type.GetType("Mono.Runtime") != null) {
				_mappingGridView.CellValidated -= OnMappingGridViewCellValidated;
				_mappingGridView.CellEndEdit += OnMappingGridViewCellValidated;
			}
			// Elapsed now runs on a pool thread, so the blocking blink loop does not hold the UI
			// thread; the handler reaches the grid through Invoke instead.
			_strobe.SynchronizingObject = null;
			_labelLocation.Text = mismatch.ConfigurationNode.Address.ToString();

			// The candidate nodes are kept here for OnMappingGridViewCellBeginEdit, which reads
			// them back as IEnumerable<ITamNode>.
			_mappingGridView.Tag = mismatch.Choice;
			foreach (ITamConfigurationNode configurationNode in mismatch.UnmatchedDescendants) {
				var row = new DataGridViewRow();

				// The cell holds the node itself, which the begin-edit and Resolve handlers cast
				// back.
				var configurationCell = new DataGridViewTextBoxCell { Value = configurationNode };
				row.Cells.Add(configurationCell);

				var targetcell = new DataGridViewComboBoxCell { DisplayMember = nameof(Target.Description) };
				// workaround for .NET bug (Known Issues in Windows Forms: https://docs.microsoft.com/en-us/dotnet/framework/winforms/advanced/known-issues-in-windows-forms)
				// empty value must be added first
				targetcell.Items.Add(EmptyTarget);
				targetcell.Value = EmptyTarget;
				row.Cells.Add(targetcell);

				_mappingGridView.Rows.Add(row);
			}
			// Grows the form by all rows' height but to no more than 600 pixels; for example,
			// Height 150 with 5 rows of 22 adds 110, while 30 rows add only 450.
			Height += Math.Min(600 - Height, _mappingGridView.Rows[0].Height * _mappingGridView.RowCount);
		}

		/// <summary>
		/// Wraps a candidate for display; each rebuild creates new instances, so the blink loop
		/// compares cell values with the same reference it read.
		/// </summary>
		private sealed class Target {
			public Target(ITamNode node) { Node = node; }

			public ITamNode Node { get; }

			// Mono's combo cell ignores DisplayMember without a DataSource and shows the item's text.
			public override string ToString() => Description;

			public string Description {
				get {
					var station = Node as TamStation;
					// A non-byte HardwareSite is formatted as site 0.
					return station != null
						? TamStationConfiguration.Format(station.ProductInfo.Name, station.Name, station.HardwareSerialNumber, station.HardwareSite as byte? ?? 0)
						: Node.ShortDescriptionOrName;
				}
			}
		}

		/// <summary>
		/// Searches depth first: a child that is a device wins, otherwise its subtree is searched
		/// before the next sibling; null means no device anywhere below.
		/// </summary>
		private static ITamDevice GetFirstDeviceDescendant(ITamNodeComposite node) {
			ITamDevice result = null;
			foreach (ITamNodeComposite child in node) {
				result = child as ITamDevice;
				if (result != null)
					break;
				result = GetFirstDeviceDescendant(child);
				if (result != null)
					break;
			}
			return result;
		}

		private void OnMappingGridViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
			var mappingGridView = (DataGridView)sender;
			// With candidates A, B and C, another row holding B, and a row node that accepts A and
			// B, the list ends up as the two markers plus A. The edited row's own choice stays
			// offered because its row is skipped.
			var unusedTargets = new List<ITamNode>((IEnumerable<ITamNode>)mappingGridView.Tag);
			foreach (DataGridViewRow row in mappingGridView.Rows) {
				if (e.RowIndex != row.Index) {
					var target = row.Cells[_targetColumn.Name].Value as Target;
					if (target != null)
						unusedTargets.Remove(target.Node);
				}
			}

			var configuration = (ITamConfigurationNode)mappingGridView[_configurationColumn.Name, e.RowIndex].Value;
			unusedTargets.RemoveAll(target => !configuration.IsCompliant(target));

			var targetCell = (DataGridViewComboBoxCell)mappingGridView[e.ColumnIndex, e.RowIndex];
			targetCell.Items.Clear(); // comboCell thinks `Value` is no longer valid.
			targetCell.Items.Add(EmptyTarget);
			targetCell.Items.Add(DeleteTarget);
			unusedTargets.ForEach(item => targetCell.Items.Add(new Target(item)));
		}

		private void OnMappingGridViewSelectionChanged(object sender, EventArgs e) {
			var mappingGridView = (DataGridView)sender;
			// The two marker entries are strings, so blinking is only offered for rows mapped to a
			// real Target. Mono's grid clears its current cell on each change of its BindingContext
			// (while the form is created) and raises SelectionChanged with no row selected.
			if (mappingGridView.SelectedRows.Count == 0)
				return;
			// Disabling here also unchecks Blink through OnCheckBoxBlinkEnabledChanged, which
			// stops the strobe.
			_checkBoxBlink.Enabled = !(mappingGridView.SelectedRows[0].Cells[_targetColumn.Name].Value is string);
		}

		private void OnMappingGridViewLeave(object sender, EventArgs e) {
			var mappingGridView = (DataGridView)sender;
			// There is a bug in DataGridView. After choosing a combo box item, 'CellValidating' may or may not be fired
			// dependent whether the item is selected in the combo or from the drop-down list.
			// To workaround the issue, we use 'CellValidating' to query the combo box. If the item can be determined, use it.
			// Otherwise we abort the edit.
			mappingGridView.EndEdit();
		}

		private void OnMappingGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			var mappingGridView = (DataGridView)sender;
			// The editing combo is read here while it still exists; a marker choice yields null,
			// so the committed value is left as is.
			var comboBox = (ComboBox)mappingGridView.EditingControl;
			if (comboBox != null) // 'CellValidating' may or may not be called due to a bug.
				_targetValidatingCache = comboBox.SelectedItem as Target;
		}

		private void OnMappingGridViewCellValidated(object sender, DataGridViewCellEventArgs e) {
			var mappingGridView = (DataGridView)sender;
			var targetCell = mappingGridView[e.ColumnIndex, e.RowIndex];
			if (_targetValidatingCache != null) {
				// Overwrites the value the grid committed with the captured Target; clearing the
				// cache keeps it from leaking into a later cell.
				targetCell.Value = _targetValidatingCache;
				_targetValidatingCache = null;
			}
		}

		private void OnMappingGridViewEditingControlShowing(object s, DataGridViewEditingControlShowingEventArgs e) {
			// 'DataGridView.CellValueChanged' is not raised when the tool is a combo box and selection is changed via list box.
			var comboBox = (ComboBox)e.Control;
			// Removing before adding keeps a reused editing control from getting the handler
			// twice.
			comboBox.SelectedValueChanged -= OnTargetComboBoxSelectedValueChanged;
			comboBox.SelectedValueChanged += OnTargetComboBoxSelectedValueChanged;
		}

		private void OnTargetComboBoxSelectedValueChanged(object sender, EventArgs e) {
			var comboBox = (ComboBox)sender;
			var selectedItem = comboBox.SelectedItem;
			// The selected row is skipped in the scan because its cell may not hold the new choice
			// yet. With three rows, picking A in row 0 while row 2 still shows the empty marker
			// keeps Resolve disabled.
			var allTargetsAreMapped = !EmptyTarget.Equals(selectedItem);
			_checkBoxBlink.Enabled = !(selectedItem is string);
			if (allTargetsAreMapped) {
				foreach (DataGridViewRow row in _mappingGridView.Rows)
					if (
						row != _mappingGridView.SelectedRows[0] &&
						EmptyTarget.Equals(row.Cells[_targetColumn.Name].Value)
					) {
						allTargetsAreMapped = false;
						break;
					}
			}
			_buttonResolve.Enabled = allTargetsAreMapped;
		}

		private void OnMappingGridViewDataError(object sender, DataGridViewDataErrorEventArgs e) {
			// A DataError handler stops the grid from showing its own error dialog.
			Log.Complain(e.Exception);
		}

		private void OnCheckBoxBlinkEnabledChanged(object sender, EventArgs e) {
			var checkBox = (CheckBox)sender;
			// Unchecking raises CheckedChanged, which turns the timer off.
			if (!checkBox.Enabled)
				checkBox.Checked = false;
		}

		private void OnCheckBoxBlinkCheckedChanged(object sender, EventArgs e) {
			var checkBox = (CheckBox)sender;
			_strobe.Enabled = checkBox.Checked;
		}

		private void OnStrobeElapsed(object sender, System.Timers.ElapsedEventArgs e) {
			if (Interlocked.CompareExchange(ref _strobeSync, 1, 0) != 0)
				return;
			DataGridViewRow row = null;
			DataGridViewCell targetCell = null;
			Target target = null;
			// The cast holds while Blink is enabled only for rows whose value is not a marker
			// string.
			Invoke((Action)delegate {
				row = _mappingGridView.SelectedRows[0];
				targetCell = row.Cells[_targetColumn.Name];
				target = (Target)targetCell.Value;
			});
			var device = GetFirstDeviceDescendant((ITamNodeComposite)target.Node);
			if (device != null) {
				var state = default(DeviceState);
				try {
					state = device.ReadDeviceState();
				} catch (TimeoutException) {
					// A timeout counts as a state that is not Operational, so blinking still goes
					// ahead.
					state = (DeviceState)unchecked(-1);
				}
				if (state != DeviceState.Operational) {
					// Each pulse sets and clears the register tagged InternalTags.ExternalError,
					// resets the fault, and waits 50 ms after each half. It repeats until Blink is
					// off or the selection or its Target changes.
					var transition = (ITamRegister<bool>)((RegisterComponent)device.Register).FindTaggedComponent("InternalTags.ExternalError");
					while (_strobe.Enabled && (bool)Invoke((Func<bool>)(() => row == _mappingGridView.SelectedRows[0] && targetCell.Value == target))) {
						try {
							transition.Write(true);
							Thread.Sleep(50);
							transition.Write(false);
							device.ResetFault();
							Thread.Sleep(50);
						} catch (TimeoutException) { } // continue blink if registers cannot be read
					}
				} else {
					// BeginInvoke returns at once, so the pool thread does not wait for the
					// message box; disabling Blink also unchecks it and stops the timer.
					BeginInvoke((Action)delegate {
						_checkBoxBlink.Enabled = false;
						MessageBox.Show(
							"Blinking an operational device is not supported.",
							"Information",
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					});
				}
			}
			// Releases the guard so the next Elapsed can start a new pass.
			_strobeSync = 0;
		}

		/// <summary>
		/// Rows marked for removal are removed from their parent, rows with a Target are adapted to
		/// its node, and rows left empty are skipped; the button's DialogResult then closes the
		/// form.
		/// </summary>
		private void OnButtonResolveClick(object sender, EventArgs e) {
			foreach (DataGridViewRow row in _mappingGridView.Rows) {
				var configuration = (ITamConfigurationNode)row.Cells[_configurationColumn.Name].Value;
				var targetcell = row.Cells[_targetColumn.Name].Value;
				if (DeleteTarget.Equals(targetcell)) {
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Removed {0}.", configuration), "Resolve");
					configuration.Parent.Remove(configuration);
				} else if (!EmptyTarget.Equals(targetcell)) {
					var target = (Target)targetcell;
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Related {0} to {1}.", configuration, target.Description), "Resolve");
					configuration.Adapt(target.Node);
				}
			}
		}

		protected override void OnShown(EventArgs e) {
			SystemSounds.Exclamation.Play();
			base.OnShown(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			if (!e.Cancel) {
				// The blink loop checks _strobe.Enabled, so a running pass stops after its current
				// pulse.
				_strobe.Enabled = false;
			}
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the strobe's SynchronizingObject to the form, which the constructor then clears.
		/// </summary>
		private void InitializeComponent() {
			var buttonCancel = new System.Windows.Forms.Button();
			var labelExplanation = new System.Windows.Forms.Label();
			var labelParent = new System.Windows.Forms.Label();
			var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this._buttonResolve = new System.Windows.Forms.Button();
			this._mappingGridView = new System.Windows.Forms.DataGridView();
			this._configurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._targetColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._checkBoxBlink = new System.Windows.Forms.CheckBox();
			this._labelLocation = new System.Windows.Forms.Label();
			this._strobe = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this._mappingGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._strobe)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonResolve
			// 
			this._buttonResolve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonResolve.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._buttonResolve.Enabled = false;
			this._buttonResolve.Location = new System.Drawing.Point(403, 90);
			this._buttonResolve.Name = "_buttonResolve";
			this._buttonResolve.Size = new System.Drawing.Size(75, 23);
			this._buttonResolve.TabIndex = 2;
			this._buttonResolve.Text = "&Resolve";
			this._buttonResolve.UseVisualStyleBackColor = true;
			this._buttonResolve.Click += new System.EventHandler(this.OnButtonResolveClick);
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(322, 90);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(75, 23);
			buttonCancel.TabIndex = 3;
			buttonCancel.Text = "&Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// mappingGridView
			// 
			this._mappingGridView.AllowUserToAddRows = false;
			this._mappingGridView.AllowUserToDeleteRows = false;
			this._mappingGridView.AllowUserToResizeColumns = false;
			this._mappingGridView.AllowUserToResizeRows = false;
			this._mappingGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._mappingGridView.BackgroundColor = System.Drawing.SystemColors.Control;
			this._mappingGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._mappingGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this._mappingGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._mappingGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._configurationColumn,
            this._targetColumn});
			this._mappingGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this._mappingGridView.Location = new System.Drawing.Point(12, 64);
			this._mappingGridView.MultiSelect = false;
			this._mappingGridView.Name = "_mappingGridView";
			this._mappingGridView.RowHeadersVisible = false;
			this._mappingGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._mappingGridView.Size = new System.Drawing.Size(466, 20);
			this._mappingGridView.TabIndex = 0;
			this._mappingGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnMappingGridViewCellBeginEdit);
			this._mappingGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnMappingGridViewCellValidated);
			this._mappingGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.OnMappingGridViewCellValidating);
			this._mappingGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnMappingGridViewDataError);
			this._mappingGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnMappingGridViewEditingControlShowing);
			this._mappingGridView.SelectionChanged += new System.EventHandler(this.OnMappingGridViewSelectionChanged);
			this._mappingGridView.Leave += new System.EventHandler(this.OnMappingGridViewLeave);
			// 
			// _configurationColumn
			// 
			this._configurationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			this._configurationColumn.DefaultCellStyle = dataGridViewCellStyle1;
			this._configurationColumn.HeaderText = "Configuration";
			this._configurationColumn.Name = "_configurationColumn";
			this._configurationColumn.ReadOnly = true;
			this._configurationColumn.Width = 94;
			// 
			// _targetColumn
			// 
			this._targetColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this._targetColumn.HeaderText = "Target";
			this._targetColumn.Name = "_targetColumn";
			// 
			// labelExplanation
			// 
			labelExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			labelExplanation.Location = new System.Drawing.Point(12, 9);
			labelExplanation.Name = "labelExplanation";
			labelExplanation.Size = new System.Drawing.Size(466, 29);
			labelExplanation.TabIndex = 0;
			labelExplanation.Text = "A part of the TAM configuration could not be related. Please map existing targets" +
    ", or mark items for removal.";
			// 
			// checkBoxBlink
			// 
			this._checkBoxBlink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._checkBoxBlink.Appearance = System.Windows.Forms.Appearance.Button;
			this._checkBoxBlink.Enabled = false;
			this._checkBoxBlink.Location = new System.Drawing.Point(12, 90);
			this._checkBoxBlink.Name = "_checkBoxBlink";
			this._checkBoxBlink.Size = new System.Drawing.Size(75, 24);
			this._checkBoxBlink.TabIndex = 1;
			this._checkBoxBlink.Text = "&Blink";
			this._checkBoxBlink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._checkBoxBlink.UseVisualStyleBackColor = true;
			this._checkBoxBlink.CheckedChanged += new System.EventHandler(this.OnCheckBoxBlinkCheckedChanged);
			this._checkBoxBlink.EnabledChanged += new System.EventHandler(this.OnCheckBoxBlinkEnabledChanged);
			// 
			// labelParent
			// 
			labelParent.AutoSize = true;
			labelParent.Location = new System.Drawing.Point(12, 43);
			labelParent.Name = "labelParent";
			labelParent.Size = new System.Drawing.Size(51, 13);
			labelParent.TabIndex = 4;
			labelParent.Text = "Location:";
			// 
			// labelLocation
			// 
			this._labelLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._labelLocation.AutoEllipsis = true;
			this._labelLocation.Location = new System.Drawing.Point(69, 43);
			this._labelLocation.Name = "_labelLocation";
			this._labelLocation.Size = new System.Drawing.Size(409, 13);
			this._labelLocation.TabIndex = 5;
			this._labelLocation.Text = "localhost";
			// 
			// strobe
			// 
			this._strobe.Interval = 500D;
			this._strobe.SynchronizingObject = this;
			this._strobe.Elapsed += new System.Timers.ElapsedEventHandler(this.OnStrobeElapsed);
			// 
			// MissingChildResolverForm
			// 
			this.AcceptButton = this._buttonResolve;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = buttonCancel;
			this.ClientSize = new System.Drawing.Size(490, 125);
			this.Controls.Add(this._labelLocation);
			this.Controls.Add(labelParent);
			this.Controls.Add(this._checkBoxBlink);
			this.Controls.Add(labelExplanation);
			this.Controls.Add(this._mappingGridView);
			this.Controls.Add(buttonCancel);
			this.Controls.Add(this._buttonResolve);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(295, 150);
			this.Name = "MissingChildResolverForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Resolve TAM configuration";
			this.UseSystemFont = true;
			((System.ComponentModel.ISupportInitialize)(this._mappingGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._strobe)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
