/*
 * Lets the user edit the settings of a TableImporter and then either run the import or just
 * confirm the settings, keeping the controls and the importer in step in both directions. Control
 * events push values into the attached importer, and the importer's change events pull its values
 * back into the controls. While an importer-to-control update runs, it holds a handle from
 * BeginUpdate, so the control events it raises see IsUpdating and do not write back. With no
 * importer attached, every handler that forwards control values returns early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;
using Melbenex.Configuration;
using Melbenex.TamMath;

namespace Melbenex.Windows.Forms {
	/// <summary>
	/// A form to import tables.
	/// </summary>
	public partial class TableImportForm : ExtendedForm {
		/// <summary>
		/// Handles from BeginUpdate that are still open; IsUpdating is true while it holds any
		/// entry.
		/// </summary>
		readonly Hashtable _updaters = new Hashtable();
		/// <summary>
		/// Importer being edited; null means control changes are not forwarded anywhere.
		/// </summary>
		TableImporter _tableImporter;
		/// <summary>
		/// Backing field of Import; it decides whether the Import button runs TableImporter.Import
		/// or just closes the form.
		/// </summary>
		bool _import;

		/// <summary>
		/// Initializes a <see cref="TableImportForm"/> instance.
		/// </summary>
		public TableImportForm() {
			// Must run first, because it creates every control used below.
			InitializeComponent();
			// Fills the combo with an Encoding object for each encoding the system reports, and
			// DisplayMember then shows each one's EncodingName.
			foreach (EncodingInfo encoding in Encoding.GetEncodings()) {
				this.encodingComboBox.Items.Add(encoding.GetEncoding());
			}
			// Setting SelectedItem selects only an item the list holds that equals the value. No
			// importer is attached yet, so the SelectedIndexChanged handler returns without
			// forwarding.
			this.encodingComboBox.SelectedItem = Encoding.Default;
			this.encodingComboBox.DisplayMember = "EncodingName";

			foreach (var sep in NumberSeparator.DecimalSeparators)
				this.decimalSeparatorComboBox.Items.Add(sep);
			// The default separators come from the current culture; the combo selects one only if
			// FromString yields an item equal to one already in the list.
			this.decimalSeparatorComboBox.SelectedItem = NumberSeparator.FromString(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			this.decimalSeparatorComboBox.DisplayMember = "Description";
			foreach (var sep in NumberSeparator.GroupSeparators)
				this.thousandsSeparatorComboBox.Items.Add(sep);
			this.thousandsSeparatorComboBox.SelectedItem = NumberSeparator.FromString(NumberFormatInfo.CurrentInfo.NumberGroupSeparator);
			this.thousandsSeparatorComboBox.DisplayMember = "Description";
			// Sets the default control states; no importer is attached yet, so nothing is
			// forwarded.
			Reset();
		}

		/// <summary>
		/// True while any importer-to-control update is running; user-event handlers check it to
		/// avoid echoing values back.
		/// </summary>
		bool IsUpdating => _updaters.Count > 0;

	    /// <summary>
		/// Gets or sets the <see cref="TableImporter"/> to use. 
		/// </summary>
		/// <remarks>
		/// If an importer is used everything is coupled: The UI always shows the settings of the importer. If
		/// the user changes a setting the UI gets updated. And if the importer gets changed from the outside
		/// (i.e., from another control) the UI will get updated too. Setting <c>null</c> detaches the importer
		/// and disables the controls.
		/// </remarks>
		[CLSCompliant(false)]
		public TableImporter Importer {
			get {
				return _tableImporter;
			}
			set {
				// Swapping importers happens under a lock on the form, so the unsubscribe, swap
				// and resubscribe steps run as one block.
				lock (this) {
					// The old importer must stop driving this form before the new one is attached.
					if (_tableImporter != null) {
						_tableImporter.FileNameChanged -= OnTableImporterFileNameChanged;
						_tableImporter.UseDefaultEncodingChanged -= this.OnTableImporterUseDefaultEncodingChanged;
						_tableImporter.FileEncodingChanged -= this.OnTableImporterFileEncodingChanged;
						_tableImporter.ColumnDelimitersChanged -= this.OnTableImporterColumnDelimitersChanged;
						_tableImporter.JoinColumnDelimitersChanged -= this.OnTableImporterJoinColumnDelimitersChanged;
						_tableImporter.NumberFormatChanged -= this.OnTableImporterNumberFormatChanged;
						_tableImporter.RowRangesChanged -= this.OnTableImporterRowRangesChanged;
						_tableImporter.ColumnRangesChanged -= this.OnTableImporterColumnRangesChanged;
					}
					// True only when switching between having and not having an importer: null to
					// A gives true, A to B gives false, and null to null gives false. Only then
					// are the controls enabled or disabled.
					bool wasDetached = (_tableImporter == null) ^ (value == null);
					_tableImporter = value;
					// Drops any leftover update handles so that no handler stays blocked after the
					// swap.
					_updaters.Clear();
					// Call before return below!
					UpdateImportButton();
					if (_tableImporter == null) {
						if (wasDetached) {
							this.fileTextBox.Enabled = false;
							this.fileSelectionButton.Enabled = false;
							this.encodingGroupBox.Enabled = false;
							this.columnDelimitersGroupBox.Enabled = false;
							this.separatorsGroupBox.Enabled = false;
							this.rangesGroupBox.Enabled = false;
						}
						return;
					}
					// Same eight events as unsubscribed above; the two lists must stay paired.
					_tableImporter.FileNameChanged += OnTableImporterFileNameChanged;
					_tableImporter.UseDefaultEncodingChanged += this.OnTableImporterUseDefaultEncodingChanged;
					_tableImporter.FileEncodingChanged += this.OnTableImporterFileEncodingChanged;
					_tableImporter.ColumnDelimitersChanged += this.OnTableImporterColumnDelimitersChanged;
					_tableImporter.JoinColumnDelimitersChanged += this.OnTableImporterJoinColumnDelimitersChanged;
					_tableImporter.NumberFormatChanged += this.OnTableImporterNumberFormatChanged;
					_tableImporter.RowRangesChanged += this.OnTableImporterRowRangesChanged;
					_tableImporter.ColumnRangesChanged += this.OnTableImporterColumnRangesChanged;
					if (wasDetached) {
						this.fileTextBox.Enabled = true;
						this.fileSelectionButton.Enabled = true;
						this.encodingGroupBox.Enabled = true;
						this.columnDelimitersGroupBox.Enabled = true;
						this.separatorsGroupBox.Enabled = true;
						this.rangesGroupBox.Enabled = true;
					}
					// Must reflect the import's states.
					OnTableImporterFileNameChanged(_tableImporter, EventArgs.Empty);
					// Each call wraps its own BeginUpdate/EndUpdate, so filling the controls here
					// does not write back into the importer.
					OnTableImporterUseDefaultEncodingChanged(_tableImporter, EventArgs.Empty);
					OnTableImporterFileEncodingChanged(_tableImporter, EventArgs.Empty);
					OnTableImporterColumnDelimitersChanged(_tableImporter, EventArgs.Empty);
					OnTableImporterJoinColumnDelimitersChanged(_tableImporter, EventArgs.Empty);
					OnTableImporterNumberFormatChanged(_tableImporter, EventArgs.Empty);
					OnTableImporterRowRangesChanged(_tableImporter, EventArgs.Empty);
					OnTableImporterColumnRangesChanged(_tableImporter, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets the selected <see cref="Encoding"/>.
		/// </summary>
		public Encoding SelectedEncoding => encodingComboBox.SelectedItem as Encoding;

		/// <summary>
		/// If <c>true</c> the user wants to import else he wants to save the settings.
		/// </summary>
		public bool Import {
			get { return _import; }
			// The Import button's enable rule depends on this value, so the button is recomputed
			// on every set.
			set {
				_import = value;
				UpdateImportButton();
			}
		}

		/// <summary>
		/// Gets the count of imported rows.
		/// </summary>
		public uint ImportedRowCount { get; private set; }

		#region event handlers
		/// <summary>
		/// The file name is forwarded only when focus leaves the box, not on each keystroke.
		/// </summary>
		void OnFileTextBoxLeave(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
			_tableImporter.FileName = this.fileTextBox.Text;
		}

		/// <summary>
		/// The dialog starts in the typed file's folder, or in the workspace measurement path when
		/// the box is empty. If the path can't be parsed, the message is shown on the file box.
		/// Clear removes every error this provider holds, including one on the row range box.
		/// </summary>
		void OnFileSelectionButtonClick(object sender, EventArgs e) {
			if (!string.IsNullOrEmpty(this.fileTextBox.Text)) {
				this.rowRangesErrorProvider.Clear();
				try {
					var fi = new FileInfo(this.fileTextBox.Text);
					this.openFileDialog.InitialDirectory = fi.DirectoryName;
				} catch (SecurityException ex) {
					this.rowRangesErrorProvider.SetError(this.fileTextBox, ex.Message);
				} catch (ArgumentException ex) {
					this.rowRangesErrorProvider.SetError(this.fileTextBox, ex.Message);
				}
			} else
				this.openFileDialog.InitialDirectory = Workspace.Current.MeasurementPath;
			// Cleared first so that repeated clicks do not add the measurement path again.
			this.openFileDialog.CustomPlaces.Clear();
			this.openFileDialog.CustomPlaces.Add(Workspace.Current.MeasurementPath);
			var result = this.openFileDialog.ShowDialog(this);
			// Only the importer is set; its FileNameChanged event then writes the name into the
			// text box.
			if (result == DialogResult.OK && _tableImporter != null)
				_tableImporter.FileName = this.openFileDialog.FileName;
		}

		/// <summary>
		/// The combo's enabled state follows the radio buttons even during updates. Both encoding
		/// handlers forward the Default button's state, so whichever button raises the event, the
		/// importer gets the same value.
		/// </summary>
		void OnDefaultEncodingRadioButtonCheckedChanged(object sender, EventArgs e) {
			this.encodingComboBox.Enabled = false;
			if (IsUpdating || _tableImporter == null)
				return;
			_tableImporter.UseDefaultEncoding = this.defaultEncodingRadioButton.Checked;
		}

		void OnEncodingRadioButtonCheckedChanged(object sender, EventArgs e) {
			this.encodingComboBox.Enabled = true;
			if (IsUpdating || _tableImporter == null)
				return;
			_tableImporter.UseDefaultEncoding = this.defaultEncodingRadioButton.Checked;
		}

		void OnEncodingComboBoxSelectedIndexChanged(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
		    _tableImporter.FileEncoding = SelectedEncoding;
		}

		/// <summary>
		/// Rebuilds the whole delimiter set from all controls on every change. For example, with
		/// Tab and Comma checked and "|#" in Other, the result is ['\t', ',', '|', '#'].
		/// </summary>
		void OnDelimiterChanged(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
			var delimiters = new List<char>();
			if (this.tabDelimiterCheckBox.Checked)
				delimiters.Add('\t');
			if (this.semicolonDelimiterCheckBox.Checked)
				delimiters.Add(';');
			if (this.commaDelimiterCheckBox.Checked)
				delimiters.Add(',');
			if (this.spaceDelimiterCheckBox.Checked)
				delimiters.Add(' ');
			// Every character typed in the Other box counts as its own delimiter; the text is
			// added while the Other check box is checked or as it is typed, which checks the box.
			if (this.otherDelimiterCheckBox.Checked || sender == this.otherDelimiterTextBox)
				delimiters.AddRange(this.otherDelimiterTextBox.Text);
			// The array replaces the importer's delimiters; it can be empty when nothing is
			// checked.
			_tableImporter.SetColumnDelimiters(delimiters.ToArray());
		}

		void OnJoinDelimitersCheckBoxCheckedChanged(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
			_tableImporter.JoinColumnDelimiters = this.joinDelimitersCheckBox.Checked;
		}

		void OnDecimalSeparatorComboBoxSelectedIndexChanged(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
			var selected = this.decimalSeparatorComboBox.SelectedItem as NumberSeparator;
			// Null when no item is selected, as happens after a selection is cleared; the importer
			// is then left unchanged.
			if (selected == null)
				return;
			// Works on a copy, so the importer's current NumberFormatInfo object is not altered in
			// place, and assigns the copy back.
			var format = _tableImporter.NumberFormat.Clone() as NumberFormatInfo;
			format.NumberDecimalSeparator = selected.Character.ToString(CultureInfo.InvariantCulture);
			_tableImporter.NumberFormat = format;
		}

		void OnThousandsSeparatorComboBoxSelectedIndexChanged(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
			var selected = this.thousandsSeparatorComboBox.SelectedItem as NumberSeparator;
			if (selected == null)
				return;
			var format = _tableImporter.NumberFormat.Clone() as NumberFormatInfo;
			format.NumberGroupSeparator = selected.Character.ToString(CultureInfo.InvariantCulture);
			_tableImporter.NumberFormat = format;
		}

		/// <summary>
		/// Runs after the box has passed validation on losing focus. Parsing uses the current
		/// culture. On a parse or overflow error, the message stays on the box and import is
		/// disabled until a later parse succeeds.
		/// </summary>
		void OnRowRangeTextBoxValidated(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
			try {
				_tableImporter.RowRanges.ReplaceParsed(this.rowRangeTextBox.Text, NumberFormatInfo.CurrentInfo);
				this.rowRangesErrorProvider.Clear();
				UpdateImportButton();
			} catch (FormatException ex) {
				this.rowRangesErrorProvider.SetError(this.rowRangeTextBox, ex.Message);
				this.importButton.Enabled = false;
			} catch (OverflowException ex) {
				this.rowRangesErrorProvider.SetError(this.rowRangeTextBox, ex.Message);
				this.importButton.Enabled = false;
			}
		}

		/// <summary>
		/// Same flow as the row ranges, but ArgumentOutOfRangeException from the parse is also
		/// caught and shown.
		/// </summary>
		void OnColumnRangeTextBoxValidated(object sender, EventArgs e) {
			if (IsUpdating || _tableImporter == null)
				return;
			try {
				_tableImporter.ColumnRanges.ReplaceParsed(this.columnRangeTextBox.Text, NumberFormatInfo.CurrentInfo);
				this.columnRangesErrorProvider.Clear();
				UpdateImportButton();
			} catch (ArgumentOutOfRangeException ex) {
				this.columnRangesErrorProvider.SetError(this.columnRangeTextBox, ex.Message);
				this.importButton.Enabled = false;
			} catch (FormatException ex) {
				this.columnRangesErrorProvider.SetError(this.columnRangeTextBox, ex.Message);
				this.importButton.Enabled = false;
			} catch (OverflowException ex) {
				this.columnRangesErrorProvider.SetError(this.columnRangeTextBox, ex.Message);
				this.importButton.Enabled = false;
			}
		}

		/// <summary>
		/// Enabled when either settings-only mode is on or an importer is attached, and neither
		/// range box has an error. For example, with Import true and no importer, the result is
		/// false; with Import false and no range errors, the result is true.
		/// </summary>
		void UpdateImportButton() {
			var enable = (!Import || _tableImporter!= null) && // import enabled.
			             string.IsNullOrEmpty(this.rowRangesErrorProvider.GetError(this.rowRangeTextBox)) &&
			             string.IsNullOrEmpty(this.columnRangesErrorProvider.GetError(this.columnRangeTextBox));
			// Assigned only on a real change.
			if (this.importButton.Enabled != enable)
				this.importButton.Enabled = enable;
		}

		void OnCancelButtonClick(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// In import mode, the listed exception types are collected into ex. Any other type
		/// propagates, but only after finally has restored the cursor and the button.
		/// </summary>
		void OnImportButtonClick(object sender, EventArgs e) {
			if (Import) {
				var previous = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				this.importButton.Enabled = false;
				Exception ex = null;
				try {
					ImportedRowCount = _tableImporter.Import();
				} catch (ArgumentException ex1) {
					ex = ex1;
				} catch (IOException ex2) {
					ex = ex2;
				} catch (InvalidOperationException ex3) {
					ex = ex3;
				} catch (FormatException ex4) {
					ex = ex4;
				} catch (OverflowException ex5) {
					ex = ex5;
				} finally {
					Cursor.Current = previous;
					this.importButton.Enabled = true;
				}
				// On success the form closes with OK and ImportedRowCount set; on failure the
				// count is reset to 0, the error is shown and the form stays open.
				if (ex == null) {
					DialogResult = DialogResult.OK;
					Close();
				} else {
					ImportedRowCount = 0;
					this.ShowFailure("Importing Table", ex, false, false);
				}
			} else {
				// Settings-only mode: confirms with OK without importing.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Every importer handler below compares before assigning, so controls whose value is
		/// already right raise no change events.
		/// </summary>
		void OnTableImporterFileNameChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
			if (this.fileTextBox.Text != _tableImporter.FileName)
				this.fileTextBox.Text = _tableImporter.FileName;
			EndUpdate(upd);
		}

		/// <summary>
		/// Checking one radio button in the group unchecks the other, so only the button that
		/// should be on is set.
		/// </summary>
		void OnTableImporterUseDefaultEncodingChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
		    if (_tableImporter.UseDefaultEncoding) {
				if (!this.defaultEncodingRadioButton.Checked)
					this.defaultEncodingRadioButton.Checked = true;
			} else
				if (!this.encodingRadioButton.Checked)
					this.encodingRadioButton.Checked = true;
			EndUpdate(upd);
		}

		void OnTableImporterFileEncodingChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
			if (this.encodingComboBox.SelectedItem != _tableImporter.FileEncoding)
				this.encodingComboBox.SelectedItem = _tableImporter.FileEncoding;
			EndUpdate(upd);
		}

		/// <summary>
		/// Splits the importer's delimiters into the four fixed ones and the rest. For example,
		/// ";|" checks Semicolon, leaves Tab, Comma and Space unchecked, puts "|" in Other and
		/// checks Other.
		/// </summary>
		void OnTableImporterColumnDelimitersChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
			var used = new Dictionary<char, bool> {
				{ '\t', false }, { ';', false }, { ',', false }, { ' ', false }
			};
			var other = string.Empty;
			foreach (char c in _tableImporter.GetColumnDelimiters()) {
				if (used.ContainsKey(c))
					used[c] = true;
				else
					other += c;
			}
			if (this.tabDelimiterCheckBox.Checked != used['\t'])
				this.tabDelimiterCheckBox.Checked = used['\t'];
			if (this.semicolonDelimiterCheckBox.Checked != used[';'])
				this.semicolonDelimiterCheckBox.Checked = used[';'];
			if (this.commaDelimiterCheckBox.Checked != used[','])
				this.commaDelimiterCheckBox.Checked = used[','];
			if (this.spaceDelimiterCheckBox.Checked != used[' '])
				this.spaceDelimiterCheckBox.Checked = used[' '];

			// Other's check state currently disagrees with whether any extra delimiters exist, so
			// it is flipped to match.
			if (this.otherDelimiterCheckBox.Checked == string.IsNullOrEmpty(other))
				this.otherDelimiterCheckBox.Checked = !string.IsNullOrEmpty(other);
			if (this.otherDelimiterTextBox.Text != other)
				this.otherDelimiterTextBox.Text = other;
			EndUpdate(upd);
		}

		void OnTableImporterJoinColumnDelimitersChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
			if (this.joinDelimitersCheckBox.Checked != _tableImporter.JoinColumnDelimiters)
				this.joinDelimitersCheckBox.Checked = _tableImporter.JoinColumnDelimiters;
			EndUpdate(upd);
		}

		void OnTableImporterNumberFormatChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
			var decimalSeparator = NumberSeparator.FromString(_tableImporter.NumberFormat.NumberDecimalSeparator);
			// A separator missing from the list leaves the combo's current selection as it is.
			if (this.decimalSeparatorComboBox.Items.Contains(decimalSeparator) && this.decimalSeparatorComboBox.SelectedItem != decimalSeparator)
				this.decimalSeparatorComboBox.SelectedItem = decimalSeparator;

			var thousandsSeparator = NumberSeparator.FromString(_tableImporter.NumberFormat.NumberGroupSeparator);
			if (this.thousandsSeparatorComboBox.Items.Contains(thousandsSeparator) && this.thousandsSeparatorComboBox.SelectedItem != thousandsSeparator)
				this.thousandsSeparatorComboBox.SelectedItem = thousandsSeparator;
			EndUpdate(upd);
		}

		void OnTableImporterRowRangesChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
			// The box shows the importer's own text form of the ranges, which may differ from what
			// the user typed.
			var text = _tableImporter.RowRanges.ToString();
			if (this.rowRangeTextBox.Text != text)
				this.rowRangeTextBox.Text = text;
			EndUpdate(upd);
		}

		void OnTableImporterColumnRangesChanged(object sender, EventArgs e) {
			object upd = BeginUpdate();
			var text = _tableImporter.ColumnRanges.ToString();
			if (this.columnRangeTextBox.Text != text)
				this.columnRangeTextBox.Text = text;
			EndUpdate(upd);
		}

		/// <summary>
		/// Each call makes a fresh object as a unique key, so nested or overlapping updates each
		/// hold their own handle. IsUpdating stays true until all of them are ended.
		/// </summary>
		object BeginUpdate() {
			object o = new object();
			_updaters[o] = o;
			return o;
		}

		/// <summary>
		/// Handles that are no longer present, such as after the Importer setter cleared the table,
		/// are ignored.
		/// </summary>
		void EndUpdate(object updateHandle) {
			if (_updaters.ContainsKey(updateHandle))
				_updaters.Remove(updateHandle);
		}
		#endregion

		/// <summary>
		/// Resets to the default settings
		/// </summary>
		public void Reset() {
			// Control changes here are not wrapped in BeginUpdate, so with an importer attached,
			// the check box, radio and combo changes are forwarded to it. Clearing the file and
			// range boxes raises no Leave or Validated event, so the importer keeps its file name
			// and ranges.
			this.fileTextBox.Clear();
			this.defaultEncodingRadioButton.Checked = true;
			this.tabDelimiterCheckBox.Checked = false;
			this.semicolonDelimiterCheckBox.Checked = true;
			this.commaDelimiterCheckBox.Checked = false;
			this.spaceDelimiterCheckBox.Checked = false;
			this.otherDelimiterCheckBox.Checked = false;
			this.otherDelimiterTextBox.Clear();
			this.joinDelimitersCheckBox.Checked = false;
			this.decimalSeparatorComboBox.SelectedItem = NumberSeparator.FromString(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			this.thousandsSeparatorComboBox.SelectedItem = NumberSeparator.FromString(NumberFormatInfo.CurrentInfo.NumberGroupSeparator);
			this.rowRangeTextBox.Clear();
			this.columnRangeTextBox.Clear();
			// Only the row range error provider is cleared here; any error on the column range box
			// stays.
			this.rowRangesErrorProvider.Clear();
		}
	}
}
