/*
 * Shows and edits what a device loads when it is switched on, keeping every choice in one shared
 * StartupSettings object that is later handed to the device. For the form, OnShown reads the live
 * Tria-Link addresses and the persisted settings from the device and fills the controls; the
 * CheckedChanged and Validating handlers then write each edit back into that object. Save asks for
 * confirmation and then either activates stand-alone startup with the object or deactivates it.
 * When the station hardware reports IsArm, ShowDialogCore shows a persist/revert/disable task
 * dialog instead, and the form itself is never displayed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Ookii.Dialogs.WinForms;
using Melbenex.TriaLink;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	/// <summary>Encapsulates the device startup settings dialog functionality.</summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Historical.")]
	internal sealed partial class DeviceStartupSettingsDialog : ExtendedForm {

		#region Constructors

		/// <summary>Creates a new instance of the <see cref="DeviceStartupSettingsDialog"/> class.</summary>
		/// <param name="device">The device.</param>
		/// <param name="tree">The tam tree where the dialog results are displayed.</param>
		DeviceStartupSettingsDialog(ITamDevice device, ITamTree tree) {
			// InitializeComponent must run first so the controls exist; the deactivated default
			// settings stay in place until OnShown or the persist button replaces them with what
			// the device reports.
			InitializeComponent();
			_device = device;
			_tree = tree;
			_startupSettings = StartupSettings.CreateDeactivatedSettings();
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Deactivated and Activated form a radio pair, so this also fires when Activated is
		/// unchecked, and the dependent controls are re-derived in both directions.
		/// </summary>
		void OnRadioButtonActivatedCheckedChanged(object sender, EventArgs e) {
			UpdateDependingDialogItems();
		}

		void OnRadioButtonUseLocalClockCheckedChanged(object sender, EventArgs e) {
			// Only the local-clock button has a handler; it fires on both check and uncheck, so
			// the setting follows either choice of the pair.
			_startupSettings.UseLocalClock = radioButtonUseLocalClock.Checked;
		}

		void OnRadioButtonStationAddressStaticCheckedChanged(object sender, EventArgs e) {
			// Fires on both check and uncheck of the static button, so switching to Dynamic also
			// updates the setting and disables the static boxes.
			UpdateStaticAddresses();
		}

		void OnCheckBoxStartAsynchronousTamaVMCheckedChanged(object sender, EventArgs e) {
			_startupSettings.StartAsynchronousTamaVM = checkBoxStartAsynchronousTamaVM.Checked;
		}

		void OnCheckBoxStartIsochronousTamaVMCheckedChanged(object sender, EventArgs e) {
			_startupSettings.StartIsochronousTamaVM = checkBoxStartIsochronousTamaVM.Checked;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "UI exception anomality handling.")]
		void OnButtonCopyFromActualClick(object sender, EventArgs e) {
			// The station address is stored in the settings before the static box changes, so an
			// ArgumentOutOfRangeException from the assignment leaves the static box untouched and
			// is reported; the group addresses are copied afterwards in any case.
			var stationText = textBoxActualStationAddress.Text;
			try {
				_startupSettings.StationAddress = byte.Parse(stationText, CultureInfo.CurrentCulture);
				textBoxStaticStationAddress.Text = stationText;
			} catch (ArgumentOutOfRangeException ex) {
				this.ShowFailure("Copying From Actual", ex);
			}
			// Actual group boxes show 255 for groups the device did not report (see OnShown), so
			// 255 is copied for them.
			textBoxStaticGroup1Address.Text = textBoxActualGroup1Address.Text;
			textBoxStaticGroup2Address.Text = textBoxActualGroup2Address.Text;
			textBoxStaticGroup3Address.Text = textBoxActualGroup3Address.Text;
			// Setting Text does not raise Validating, so the settings are updated directly here.
			_startupSettings.Group1Address = byte.Parse(textBoxStaticGroup1Address.Text, CultureInfo.CurrentCulture);
			_startupSettings.Group2Address = byte.Parse(textBoxStaticGroup2Address.Text, CultureInfo.CurrentCulture);
			_startupSettings.Group3Address = byte.Parse(textBoxStaticGroup3Address.Text, CultureInfo.CurrentCulture);
		}

		void OnButtonSaveClick(object sender, EventArgs e) {
			// Only an OK in the confirmation box followed by a successful activation closes the
			// dialog; a failed activation leaves it open for another try.
			if (radioButtonActivated.Checked) {

				var activationConfirmationText = "You would like to activate the stand-alone mode on this device!" +
					"\nThis action stores all actually loaded parameters, the loaded Tama program" +
					"\nand the subscription configuration in the persistent memory on the device." +
					"\nDuring subsequent logic supply power-ons, the device will load and activate all" +
					"\nthe persistent items and start as stand-alone device." +
					"\n\n";

				activationConfirmationText += "Are you sure that the device configuration is valid";
				// The sentence about a Tama program is added only when at least one VM is set to
				// start.
				if (checkBoxStartAsynchronousTamaVM.Checked || checkBoxStartIsochronousTamaVM.Checked) {
					activationConfirmationText += " and that a valid Tama \nprogram is loaded in this device";
				}
				activationConfirmationText += "?\n\n";

				activationConfirmationText += "press OK\t\tTo activate the stand-alone mode.";
				activationConfirmationText += "\npress Cancel\tTo cancel the stand-alone configuration.";

				var dlgResult = MessageBox.Show(activationConfirmationText, "Stand-Alone Activation Confirmation",
												 MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
												 MessageBoxDefaultButton.Button1);
				// The && short-circuits, so the device is contacted only after OK.
				if (DialogResult.OK == dlgResult && ActivateStandAloneStartupMode(this)) {
					Close();
					return;
				}
			} else {
				var deactivationConfirmationText = "You would like to deactivate the stand-alone mode on this device!" +
					"\nThis action deletes all parameters, the Tama program and the subscription " +
					"\nconfiguration in the persistent memory on the device!" +
					"\nMake sure you have saved all the parameters in the configuration!\n\n";


				deactivationConfirmationText += "Are you sure you want to deactivate the stand-alone mode?\n\n";
				deactivationConfirmationText += "press OK\t\tTo deactivate the stand-alone mode.";
				deactivationConfirmationText += "\npress Cancel\tTo cancel the stand-alone configuration.";

				var dlgResult = MessageBox.Show(deactivationConfirmationText, "Stand-Alone Deactivation Confirmation",
												 MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
												 MessageBoxDefaultButton.Button1);

				// The result of DeactivateStandAloneStartupMode is not checked; a failure is
				// reported inside it and the dialog still closes.
				if (DialogResult.OK == dlgResult) {
					DeactivateStandAloneStartupMode(this);
					Close();
				}
			}
		}

		/// <summary>
		/// Parses the text into the settings; on failure the error icon is shown and e.Cancel keeps
		/// focus in the box. Example: "300" throws OverflowException, an empty box throws
		/// FormatException, and an ArgumentException from the assignment is reported the same way.
		/// </summary>
		void OnTextBoxStaticStationAddressValidating(object sender, CancelEventArgs e) {
			try {
				_startupSettings.StationAddress = byte.Parse(textBoxStaticStationAddress.Text, CultureInfo.CurrentCulture);
			} catch (FormatException fex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, fex.Message);
			} catch (OverflowException oex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, oex.Message);
			} catch (ArgumentException aex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, aex.Message);
			}
		}

		/// <summary>
		/// Same pattern as the station address, for group 1.
		/// </summary>
		void OnTextBoxStaticGroup1AddressValidating(object sender, CancelEventArgs e) {
			try {
				_startupSettings.Group1Address = byte.Parse(textBoxStaticGroup1Address.Text, CultureInfo.CurrentCulture);
			} catch (FormatException fex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, fex.Message);
			} catch (OverflowException oex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, oex.Message);
			} catch (ArgumentException aex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, aex.Message);
			}
		}

		/// <summary>
		/// Same pattern as the station address, for group 2.
		/// </summary>
		void OnTextBoxStaticGroup2AddressValidating(object sender, CancelEventArgs e) {
			try {
				_startupSettings.Group2Address = byte.Parse(textBoxStaticGroup2Address.Text, CultureInfo.CurrentCulture);
			} catch (FormatException fex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, fex.Message);
			} catch (OverflowException oex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, oex.Message);
			} catch (ArgumentException aex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, aex.Message);
			}
		}

		/// <summary>
		/// Same pattern as the station address, for group 3.
		/// </summary>
		void OnTextBoxStaticGroup3AddressValidating(object sender, CancelEventArgs e) {
			try {
				_startupSettings.Group3Address = byte.Parse(textBoxStaticGroup3Address.Text, CultureInfo.CurrentCulture);
			} catch (FormatException fex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, fex.Message);
			} catch (OverflowException oex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, oex.Message);
			} catch (ArgumentException aex) {
				e.Cancel = true;
				errorProvider.SetError(sender as Control, aex.Message);
			}
		}

		/// <summary>
		/// Example: a 20-character name stores its first 16 characters in the settings, shows the
		/// limit message and cancels validation so the user must shorten it; a name of 16 or fewer
		/// is stored as typed.
		/// </summary>
		void OnTextBoxStaticStationNameValidating(object sender, CancelEventArgs e) {
			if ((textBoxStaticStationName.Text.Length > MaximumStationNameLength)) {
				_startupSettings.StationName = textBoxStaticStationName.Text.Substring(0, MaximumStationNameLength);
				errorProvider.SetError(sender as Control, "Station name length is limited to " + MaximumStationNameLength + " characters.");
				e.Cancel = true;
			} else {
				_startupSettings.StationName = textBoxStaticStationName.Text;
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Shared by all static address boxes and the name box; Validated fires only when
		/// Validating was not cancelled, so the error is cleared once the input is accepted.
		/// </summary>
		void OnTextBoxStaticAddressValidated(object sender, EventArgs e) {
			errorProvider.SetError(sender as Control, string.Empty);
		}

		/// <summary>
		/// Runs in the task-dialog path, where OnShown never filled the form, so the persist button
		/// first rereads the settings from the device and persists those. Reload never closes the
		/// dialog; closing is done by clicking the cancel button from code.
		/// </summary>
		void OnTaskDialogButtonClicked(object sender, TaskDialogItemClickedEventArgs e) {
			bool close;
			if (e.Item == _persistButton) {
				ReadDeviceStartupConfiguration();
				close = ActivateStandAloneStartupMode(_activationTaskDialog);
			} else if (e.Item == _reloadButton) {
				try {
					_device.ReloadParameters();
				} catch (TamException x) {
					_activationTaskDialog.ShowFailure("Reloading Parameters", x);
				}
				close = false;
			} else if (e.Item == _disableButton) {
				close = DeactivateStandAloneStartupMode(_activationTaskDialog);
			} else {
				close = false;
			}
			if (close) {
				_cancelButton.Click();
			}
		}

		void OnHyperlinkClicked(object sender, HyperlinkClickedEventArgs e) {
			// The cast assumes the "General" register entry is a composite node containing
			// "Parameters".
			if (e.Href == "reg") {
				_tree.SelectTamNode(((ITamNodeComposite)_device.Register["General"])["Parameters"], true);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Setting a checkbox or radio button here raises its CheckedChanged handler, which writes
		/// back into _startupSettings. So deactivating clears StartAsynchronousTamaVM,
		/// StartIsochronousTamaVM, UseStaticAddresses and UseLocalClock in the settings, and
		/// reactivating does not restore them.
		/// </summary>
		void UpdateDependingDialogItems() {
			var activated = radioButtonActivated.Checked;
			_startupSettings.StandAloneActive = activated;
			checkBoxStartAsynchronousTamaVM.Checked = activated && _startupSettings.StartAsynchronousTamaVM;
			checkBoxStartIsochronousTamaVM.Checked = activated && _startupSettings.StartIsochronousTamaVM;
			radioButtonUseStaticAddresses.Checked = activated && _startupSettings.UseStaticAddresses;
			radioButtonUseDynamicAddresses.Checked = !radioButtonUseStaticAddresses.Checked;
			radioButtonUseLocalClock.Checked = activated && _startupSettings.UseLocalClock;
			radioButtonUseGlobalTrialinkClock.Checked = !radioButtonUseLocalClock.Checked;
			groupBoxClockSource.Enabled = activated;
			groupBoxAddressesSource.Enabled = activated;
			groupBoxTamaVmStartup.Enabled = activated;
			groupBoxNames.Enabled = activated && SupportsPersistentNames();
			UpdateStationName();
		}

		/// <summary>
		/// Example: activated with Dynamic selected leaves the static box disabled; it is enabled
		/// only when both Activated and Static are checked.
		/// </summary>
		void UpdateStaticAddresses() {
			_startupSettings.UseStaticAddresses = radioButtonUseStaticAddresses.Checked;
			var staticAddressViewChange = !radioButtonActivated.Checked || !radioButtonUseStaticAddresses.Checked;
			groupBoxStaticAddresses.Enabled = !staticAddressViewChange;
		}

		/// <summary>
		/// When names are supported, an invalid persisted name is replaced by the device's station
		/// name cut to 16 characters, and a valid one that differs from the device name is shown
		/// with a warning. The box text is always written back to the settings, even when the group
		/// is disabled.
		/// </summary>
		void UpdateStationName() {
			groupBoxNames.Enabled = _startupSettings.StandAloneActive && SupportsPersistentNames();
			if (groupBoxNames.Enabled) {
				if (!_startupSettings.IsStationNameValid()) {
					if (_device.Station.Name.Length > MaximumStationNameLength) {
						textBoxStaticStationName.Text = _device.Station.Name.Substring(0, MaximumStationNameLength);
					} else {
						textBoxStaticStationName.Text = _device.Station.Name;
					}
				} else if (_startupSettings.StationName.Equals(_device.Station.Name, StringComparison.Ordinal)) {
					textBoxStaticStationName.Text = _startupSettings.StationName;
				} else {
					textBoxStaticStationName.Text = _startupSettings.StationName;
					errorProvider.SetError(textBoxStaticStationName, "Attention: Persisted Station Name differs from Devices Station Name");
				}
			}
			_startupSettings.StationName = textBoxStaticStationName.Text;
		}

		/// <summary>
		/// owner is either this form or the task dialog, so failures appear over whichever is
		/// visible. The station name is written to the device only after activation succeeded, and
		/// a rejected name is reported without turning the result into false.
		/// </summary>
		bool ActivateStandAloneStartupMode(IWin32Window owner) {
			if (_device != null) {
				try {
					_device.ActivateStandAloneStartup(_startupSettings);
				} catch (TamException x) {
					owner.ShowFailure("Updating Persistent State", x);
					return false;
				}
				if (_startupSettings.IsStationNameValid()) {
					try {
						_device.Station.Name = _startupSettings.StationName;
					} catch (ArgumentException aex) {
						owner.ShowFailure("Adjusting Station Name", aex);
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when the device accepted the deactivation; a missing device gives
		/// false without any message.
		/// </summary>
		bool DeactivateStandAloneStartupMode(IWin32Window owner) {
			if (_device != null) {
				try {
					_device.DeactivateStandAloneStartup();
					return true;
				} catch (TamException x) {
					owner.ShowFailure("Disabling Persistence", x);
					return false;
				}
			}
			return false;
		}

		void ReadDeviceStartupConfiguration() {
			// don't want to start with activated stand alone if read settings do not change it.
			_startupSettings.StandAloneActive = false;

			// The reset above survives only when there is no device or the read throws; otherwise
			// the object read from the device replaces the current one entirely.
			if (_device != null) {
				var settings = _device.ReadStartupSettings();

				if (settings.Inconsistencies != null) {
					var nl = Environment.NewLine;
					// Each inconsistency is listed as its full exception message on its own line
					// beneath the heading.
					this.ShowLogMessage(
						TraceEventType.Warning,
						"Initializing Device Startup Settings Dialog",
						"Some values were inconsistent and reset to default:" + nl + string.Concat(settings.Inconsistencies.Select(ex => nl + ex.FullMessage() + nl).ToArray())
					);
				}

				_startupSettings = settings;
			}
		}

		/// <summary>
		/// On failure the fields keep their previous values (0 and null at first), so OnShown shows
		/// station 0 and 255 for all groups.
		/// </summary>
		void ReadActualTrialinkAddressConfiguration() {
			if (_device != null) {
				try {
					_actualStationAddress = _device.Station.StationAddress;
					_actualGroupAddresses = _device.Station.GetGroupAddresses();
				} catch (TamException x) {
					this.ShowFailure("Reading Current Tria-Link Addresses", x);
					// the current settings cannot be used to activate or de-activate the persistence
					_startupSettings.StandAloneActive = false;
				}
			}
		}

		/// <summary>
		/// Persistent names are offered only when a device is present and its FirmwareId is at
		/// least 1038.
		/// </summary>
		bool SupportsPersistentNames() => _device is not null && _device.Station.FirmwareId >= 1038;
		#endregion

		#region Static Methods

		/// <summary>Shows the dialog which allows the user to manage device persistence.</summary>
		/// <param name="tree">The tree to display the dialog results.</param>
		/// <param name="device">The device whose persistence state will be modified.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "UI exception anomality handling.")]
		public static void ShowPersistenceDialog(ITamTree tree, ITamDevice device) {
			// The form is disposed even in the task-dialog path, where it is never shown, which
			// also disposes the task dialog held in components.
			using (var dialog = new DeviceStartupSettingsDialog(device, tree)) {
				dialog.ShowDialogCore();
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "UI exception anomality handling.")]
		void ShowDialogCore() {
			// Example: when the read settings are not stand-alone active, the main instruction
			// becomes "Choose how to act on persistent state - currently not persistent" and the
			// revert and disable buttons are disabled with an explanation appended.
			if (_device.Station.HardwareIdDetails.IsArm) {
				var dialog = _activationTaskDialog;
				TriaLink.StartupSettings startupSettings;
				const string mainInstructionBase = "Choose how to act on persistent state - currently";
				string mainInstruction;
				var owner = _tree as IWin32Window;
				try {
					// Only a TimeoutException is caught here; it is reported over the tree and the
					// dialog is not shown.
					startupSettings = _device.ReadStartupSettings();
				} catch (TimeoutException x) {
					owner.ShowFailure("Manage Persistence", x);
					return;
				}
				if (!startupSettings.StandAloneActive) {
					_disableButton.Enabled = false;
					_reloadButton.Enabled = false;
					var explanation = Environment.NewLine + "This action will be enabled as soon as parameters are persisted.";
					_reloadButton.CommandLinkNote += explanation;
					_disableButton.CommandLinkNote += explanation;
					mainInstruction = mainInstructionBase + " not";
				} else {
					dialog.Content = "If you made changes to the configuration, these will be lost after a restart or power-on of the device.";
					mainInstruction = mainInstructionBase;
				}
				mainInstruction += " persistent";
				_activationTaskDialog.MainInstruction = mainInstruction;
				dialog.ShowDialog(owner);
			} else {
				// If the tree is not an IWin32Window, owner is null and the form is shown without
				// an owner.
				var owner = _tree as IWin32Window;
				ShowDialog(owner);
			}
		}

		#endregion

		#region Overrides

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "UI exception anomality handling.")]
		protected override void OnShown(EventArgs e) {
			// The actual group boxes first get 255 and are then overwritten for each reported
			// address. Example: a device reporting only [130] shows 130, 255 and 255.
			try {
				ReadActualTrialinkAddressConfiguration();
				textBoxActualStationAddress.Text = _actualStationAddress.ToString(CultureInfo.CurrentCulture);
				textBoxActualGroup1Address.Text = textBoxActualGroup2Address.Text = textBoxActualGroup3Address.Text = byte.MaxValue.ToString(CultureInfo.CurrentCulture);
				if (_actualGroupAddresses != null && _actualGroupAddresses.Length >= 1) {
					textBoxActualGroup1Address.Text = _actualGroupAddresses[0].ToString(CultureInfo.CurrentCulture);
					if (_actualGroupAddresses.Length >= 2) {
						textBoxActualGroup2Address.Text = _actualGroupAddresses[1].ToString(CultureInfo.CurrentCulture);
						if (_actualGroupAddresses.Length >= 3) {
							textBoxActualGroup3Address.Text = _actualGroupAddresses[2].ToString(CultureInfo.CurrentCulture);
						}
					}
				}

				ReadDeviceStartupConfiguration();

				textBoxStaticStationAddress.Text = _startupSettings.StationAddress.ToString(CultureInfo.CurrentCulture);
				textBoxStaticGroup1Address.Text = _startupSettings.Group1Address.ToString(CultureInfo.CurrentCulture);
				textBoxStaticGroup2Address.Text = _startupSettings.Group2Address.ToString(CultureInfo.CurrentCulture);
				textBoxStaticGroup3Address.Text = _startupSettings.Group3Address.ToString(CultureInfo.CurrentCulture);

				// Setting Checked raises CheckedChanged only when the value changes; the default
				// is unchecked, so a false value triggers nothing, which is why
				// UpdateDependingDialogItems and UpdateStaticAddresses are called explicitly
				// below.
				radioButtonActivated.Checked = _startupSettings.StandAloneActive;
				var tamaManager = _device.TamaManager;
				// A VM whose state register reads NoStack cannot be chosen, and its start flag is
				// cleared before the controls are refreshed.
				checkBoxStartAsynchronousTamaVM.Enabled = TamaVirtualMachineState.NoStack != tamaManager.AsynchronousVM.StateRegister.Read();
				checkBoxStartIsochronousTamaVM.Enabled = TamaVirtualMachineState.NoStack != tamaManager.IsochronousVM.StateRegister.Read();
				_startupSettings.StartIsochronousTamaVM = _startupSettings.StartIsochronousTamaVM && checkBoxStartIsochronousTamaVM.Enabled;
				_startupSettings.StartAsynchronousTamaVM = _startupSettings.StartAsynchronousTamaVM && checkBoxStartAsynchronousTamaVM.Enabled;

				UpdateDependingDialogItems();
				UpdateStaticAddresses();
			} catch (TamException x) {
				this.ShowFailure("Initializing Device Startup Settings Dialog", x);
				Close();
			}
			// The base method runs even after a failure has closed the form.
			base.OnShown(e);
		}

		/// <summary>
		/// components owns the tooltip, the error provider and the task dialog with its buttons, so
		/// they are released here.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();

			}
			base.Dispose(disposing);
		}

		#endregion

		#region Fields

		/// <summary>
		/// Limit used both to truncate names and to reject longer input.
		/// </summary>
		const int MaximumStationNameLength = 16;

		readonly ITamDevice _device;
		readonly ITamTree _tree;

		/// <summary>
		/// Shared by every handler and passed to the device on activation;
		/// ReadDeviceStartupConfiguration replaces the instance, so no reference to it should be
		/// kept elsewhere.
		/// </summary>
		StartupSettings _startupSettings;

		byte _actualStationAddress;
		/// <summary>
		/// May be null or hold fewer than three entries; OnShown shows 255 for the missing ones.
		/// </summary>
		byte[] _actualGroupAddresses;

		#endregion
	}
}
