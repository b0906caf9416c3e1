namespace Melbenex.Tam.Periphery {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.TriaLink;

	/// <summary>
	/// Provides functions specific to the SPI device.
	/// </summary>
	public sealed class SpiDevice : PeripheryDevice {
		/// <summary>
		/// The identification of this periphery device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Spi;

		/// <summary>
		/// The description of this periphery device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Serial peripheral interface.";

		/// <summary>
		/// Gets the data register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt Data { get; }

		/// <summary>
		/// Gets the control register.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySpiControl Control { get; }

		/// <summary>
		/// Transfers the default amount of data.
		/// </summary>
		/// <param name="hold">The value added to the end of the data.</param>
		/// <param name="lsbFirst">If set to <see langword="true"/> the least significant
		/// bit is transmitted first.</param>
		/// <param name="data">The data to write.</param>
		internal void WriteData(bool hold, bool lsbFirst, params byte[] data) {
			if (data == null) {
				throw new ArgumentNullException(nameof(data));
			}

			var value = Control.ReadValue();
			value.TransferLength = data.Length;
			value.TransferOnHold = hold;
			value.TransferLsbFirst = lsbFirst;
			Control.WriteValue(value);

			Data.WriteValue(new TamValue32(data));
		}

		/// <summary>
		/// Reads the given amount of data.
		/// </summary>
		public byte[] ReadData(bool lsbFirst, int length) {
			if (length < 0 || length > 4) {
				throw new ArgumentOutOfRangeException(nameof(length));
			}

			var value = Control.ReadValue();
			value.TransferLength = length;
			value.TransferOnHold = false;
			value.TransferLsbFirst = lsbFirst;
			Control.WriteValue(value);

			value.TransferRead = true;
			Control.WriteValue(value);

			while (Control.ReadValue().TransferRead) {
				// Wait until the transfer has been done.
			}
			return Data.ReadValue().ToUint32().ToBytes(length);
		}

		/// <summary>
		/// Transfers the default amount of data.
		/// </summary>
		/// <param name="lsbFirst">If set to <see langword="true"/> the least significant
		/// bit is transmitted first.</param>
		/// <param name="data">The data to write.</param>
		public void WriteData(bool lsbFirst, params byte[] data) {
			if (data == null) {
				throw new ArgumentNullException(nameof(data));
			}

			var value = Control.ReadValue();
			value.TransferLength = data.Length;
			value.TransferOnHold = false;
			value.TransferLsbFirst = lsbFirst;
			Control.WriteValue(value);

			Data.WriteValue(new TamValue32(data));
		}

		/// <summary>
		/// Sends and reads SPI data.
		/// </summary>
		/// <param name="lsbFirst">If set to <see langword="true"/> the least significant
		/// bit is transmitted first.</param>
		/// <param name="length">The length of the data to read.</param>
		/// <param name="data">The data to write.</param>
		/// <returns>The read data.</returns>
		/// <remarks>
		/// <para>The value read is the value clocked during the sending process.</para>
		/// </remarks>
		public byte[] Send(bool lsbFirst, int length, params byte[] data) {
			if (data == null) {
				throw new ArgumentNullException(nameof(data));
			}
			if (length < 0 || length > 4) {
				throw new ArgumentOutOfRangeException(nameof(length));
			}

			WriteData(lsbFirst, data);
			return ReadData(lsbFirst, length);
		}

		/// <summary>
		/// Enables SPI communication between the TAM and the peripheral device.
		/// </summary>
		/// <remarks>
		/// <para>Once enabled the device should not be accessed as long as the
		/// SPI device is disabled. The access would deliver an invalid response and thus
		/// throw a corresponding <see cref="TriaLinkProtocolException"/>.</para>
		/// </remarks>
		public void Enable() {
			var value = Control.ReadValue();
			value.Enabled = true;
			Control.WriteValue(value);
		}

		/// <summary>
		/// Disables SPI communication between the TAM and the peripheral device.
		/// </summary>
		/// <remarks>
		/// <para>Once disabled the device should not be accessed as long as the
		/// SPI device is disabled. The access would deliver an invalid response and thus
		/// throw a corresponding <see cref="TriaLinkProtocolException"/>.</para>
		/// </remarks>
		public void Disable() {
			var value = Control.ReadValue();
			value.Enabled = false;
			Control.WriteValue(value);
		}
	}
}
