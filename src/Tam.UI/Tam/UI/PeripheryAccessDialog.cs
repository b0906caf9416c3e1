using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;

namespace Melbenex.Tam.UI
{
	/// <summary>
	/// Access dialog to Periphery Registers of the devices belonging to
	/// the selected station
	/// </summary>
	/// <remarks>
	/// The register of the selected device can be accessed there
	/// to read or write a value
	/// </remarks>
	public partial class PeripheryAccessDialog : ExtendedForm
	{
		#region Private Fields

		readonly Melbenex.Tam.Periphery.IPeripheryLayoutOwner _peripheryLayoutOwner;

		#endregion

		#region Constructors


		/// <summary>
		/// Create PeripheryAccessDialog
		/// </summary>
		/// <param name="peripheryLayoutOwner">given station</param>
		public PeripheryAccessDialog(Melbenex.Tam.Periphery.IPeripheryLayoutOwner peripheryLayoutOwner)
		{
			InitializeComponent();
			_peripheryLayoutOwner = peripheryLayoutOwner;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Event handler called when this dialog was loaded
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="e">not used</param>
		private void OnPeripheryAccessDialogLoad(object sender,EventArgs e)
		{
			// Without a station the dialog stays empty and every read and write does nothing.
			if ( _peripheryLayoutOwner != null )
			{
				// Show device list in combo
				comboBoxDevice.DataSource =
					_peripheryLayoutOwner.Periphery.ToArray();
				textBoxStation.Text = _peripheryLayoutOwner.Name;
			}
		}

		/// <summary>
		/// Event handler called when close-button was clicked
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="e">not used</param>
		private void OnButtonCloseClick(object sender,EventArgs e)
		{
			// The timer is stopped before closing so no tick runs a read against a closing form.
			timerForUpdate.Enabled = false;
			Close();
		}

		/// <summary>
		/// Event handler called when read-button was clicked
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="e">not used</param>
		private void OnButtonReadClick(object sender,EventArgs e)
		{
			if ( _peripheryLayoutOwner != null )
			{

				Exception caughtException = null;
				try
				{
					// The address is parsed before the device is checked, so a bad address is
					// reported even when no device is selected.
					uint address = GetAddress();

					Melbenex.Tam.Periphery.PeripheryDevice device
						= (Melbenex.Tam.Periphery.PeripheryDevice)comboBoxDevice
						  .SelectedItem;

					// With an empty device list SelectedItem is null and the read silently does
					// nothing.
					if ( device != null )
					{
						Melbenex.Tam.Periphery.PeripheryUInt peripheryRegister
							= new Melbenex.Tam.Periphery.PeripheryUInt(
								device,
								"",
								"",
								"-",
								Melbenex.Tam.Periphery.PeripheryAccess.ReadOnly,
								address,
								32
								);

						if ( radioButtonFloatView.Checked )
						{
							// The E4 format shows four decimals in exponent form, for example 1.5
							// gives "1.5000E+000" in an invariant-style culture.
							textBoxDataValueRead.Text
								= ((Melbenex.TriaLink.TamValue32)peripheryRegister.ReadValue()).AsSingle.
								ToString("E4",CultureInfo.CurrentCulture);
						}
						else
						{
							// In hex view no width is forced, so 255 reads as "FF" and not
							// "000000FF".
							textBoxDataValueRead.Text =
								radioButtonHexView.Checked
								? peripheryRegister.ReadValue().ToString("X",
								  CultureInfo.CurrentCulture)
								: peripheryRegister.ReadValue().ToString("D",
								  CultureInfo.CurrentCulture);

						}
					}
				}
				catch ( System.InvalidOperationException exception )
				{
					caughtException = exception;
				}
				catch ( TamException exception )
				{
					caughtException = exception;
				}

				// Only parse failures, rethrown as InvalidOperationException, and TamException are
				// caught here; any other exception leaves the handler unhandled.
				if ( caughtException != null )
				{
					// Avoids ongoing messages
					checkBoxTimer.Checked = false;

					MessageBox.Show(
						this,
						caughtException.FullMessage(),
						"Reading Periphery Register",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand );
				}
			}
		}

		/// <summary>
		/// Event handler called when write-button was clicked
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="e">not used</param>
		private void OnButtonWriteClick(object sender,EventArgs e)
		{
			if ( _peripheryLayoutOwner != null )
			{
				Exception caughtException = null;
				try
				{
					uint address = GetAddress();

					uint value = GetValue();

					Melbenex.Tam.Periphery.PeripheryDevice device
						= (Melbenex.Tam.Periphery.PeripheryDevice)comboBoxDevice
						  .SelectedItem;

					if ( device != null )
					{
						Melbenex.Tam.Periphery.PeripheryUInt peripheryRegister
							= new Melbenex.Tam.Periphery.PeripheryUInt(
								device,
								"",
								"",
								"-",
								Melbenex.Tam.Periphery.PeripheryAccess.WriteOnly,
								address,
								32
								);

						peripheryRegister.WriteValue(value);
					}
				}
				catch ( System.InvalidOperationException exception )
				{
					caughtException = exception;
				}
				catch ( TamException exception )
				{
					caughtException = exception;
				}

				if ( caughtException != null )
				{
					MessageBox.Show(
						this,
						caughtException.FullMessage(),
						"Writing Periphery Register",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand );
				}
			}
		}

		/// <summary>
		/// Event handler called when timer-check box was checked/unchecked
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="e">not used</param>
		private void OnCheckBoxTimerCheckedChanged(object sender,EventArgs e)
		{

			// The timer state always follows the check box, so unchecking it from the read error
			// path also stops cyclic reading.
			timerForUpdate.Enabled = checkBoxTimer.Checked;

		}

		/// <summary>
		/// Event handler called when timer for update ticks
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="e">not used</param>
		private void OnTimerForUpdateTick(object sender,EventArgs e)
		{
			// Reading while the device list is dropped down would rebind the read box under the
			// open list, so ticks are skipped until it closes.
			if (!comboBoxDevice.DroppedDown)
			{
				// Routing each tick through the read handler means a failed read unchecks the
				// timer box, which disables the timer, so a lasting fault shows only one message
				// box instead of one every 300 ms.
				OnButtonReadClick(sender,e);
			}
		}

		/// <summary>
		/// Get a number from the address text box
		/// </summary>
		/// <returns>The correct address</returns>
		private uint GetAddress()
		{
			string errorMessage;
			errorMessage = "Wrong address for the access to the periphery register"
						   + " of this device provided: \n";

			try
			{
				// HexNumber takes digits only, so a leading "0x" or sign fails with a
				// FormatException; Integer takes decimal with an optional sign, and a negative
				// value overflows the uint.
				return checkBoxHexAddress.Checked

				? uint.Parse(textBoxRegisterAddress.Text,
				  NumberStyles.HexNumber,
				  CultureInfo.CurrentCulture)
				: uint.Parse(textBoxRegisterAddress.Text,
				  NumberStyles.Integer,
				  CultureInfo.CurrentCulture);

			}
			catch ( System.OverflowException exception )
			{
				// Overflow, argument and format errors are all wrapped the same way so callers
				// need to catch only InvalidOperationException.
				errorMessage += exception.Message;
				throw new System.InvalidOperationException(
					errorMessage, exception);
			}
			catch ( ArgumentException exception )
			{
				errorMessage += exception.Message;
				throw new System.InvalidOperationException(
					errorMessage, exception);
			}
			catch ( FormatException exception )
			{
				errorMessage += exception.Message;
				throw new System.InvalidOperationException(
					errorMessage, exception);
			}
		}

		/// <summary>
		/// Get a number from the write value text box
		/// </summary>
		/// <returns>The correct value</returns>
		private uint GetValue()
		{
			string errorMessage;

			errorMessage = "Wrong write value provided: \n";

			try
			{
				if ( radioButtonFloatView.Checked )
				{
					float floatValue = float.Parse(textBoxDataValueToWrite
								 .Text,NumberStyles.Float,
						 CultureInfo.CurrentCulture);
					// The float is converted to the 32-bit register word, so a write in float view
					// sends that word and a read in float view shows it back through AsSingle.
					Melbenex.TriaLink.TamValue32 peripheryRegisterValue
						= (Melbenex.TriaLink.TamValue32)floatValue;

					return peripheryRegisterValue.AsUInt32;
				}
				else
				{
					// Hex and Int view share the same uint parse rules as the address, so "-1" is
					// rejected in Int view rather than written as all ones.
					return radioButtonHexView.Checked
						? uint.Parse(textBoxDataValueToWrite.Text,
						  NumberStyles.HexNumber,
						  CultureInfo.CurrentCulture)
						: uint.Parse(textBoxDataValueToWrite.Text,
						  NumberStyles.Integer,
						  CultureInfo.CurrentCulture);

				}

			}
			catch ( System.OverflowException exception )
			{
				errorMessage += exception.Message;
				throw new System.InvalidOperationException(
					errorMessage,exception);
			}
			catch ( ArgumentException exception )
			{
				errorMessage += exception.Message;
				throw new System.InvalidOperationException(
					errorMessage,exception);
			}
			catch ( FormatException exception )
			{
				errorMessage += exception.Message;
				throw new System.InvalidOperationException(
					errorMessage,exception);
			}
		}

		#endregion
	}
}
