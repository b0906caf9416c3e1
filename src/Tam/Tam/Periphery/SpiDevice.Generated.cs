using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Periphery {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// SpiDevice
	/// </summary>
	public sealed class SpiDevice : PeripheryDevice {
		
		/// <summary>
		/// The identification value for the Serial peripheral interface device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Spi;
		
		/// <summary>
		/// The description of the Serial peripheral interface device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Serial peripheral interface.";
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerData;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripherySpiControl registerControl;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SpiDevice(PeripheryLayout layout, int index) : 
				base(layout, PeripheryDeviceIdentification.Spi, index, null, "Serial peripheral interface.") {
			this.registerData = new PeripheryUInt(this, "Data", "The data register.", "1", PeripheryAccess.ReadWrite, 0, 32);
			this.registerControl = new PeripherySpiControl(this, "Control", "The control register.", PeripheryAccess.ReadWrite, 1);
		}
		
		/// <summary>
		/// <para>The data register. If data is read, then the external slave is performing the above rule described with its own clock, i.e. reading the last datum will also start next transition. An alternative interpretation is:  When data is read at cycle n with a data length of 8 bits, shifting of data happens at the rising edge of the clock (that triggered latching of new data). On the next rising edge the data is valid.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt Data {
			get {
				return this.registerData;
			}
		}
		
		/// <summary>
		/// <para>Control register of the serial peripheral interface.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySpiControl Control {
			get {
				return this.registerControl;
			}
		}

		/// <summary>
		/// Reads the given number of bytes in chunks of up to four bytes.
		/// </summary>
		private byte[] ReadData(bool lsbFirst, int length, bool hold) {
			var result = new byte[length];
			var control = this.Control.ReadValue();
			control.ChipSelect = false;
			control.DataLength = 31;
			control.LsbFirst = lsbFirst;
			this.Control.WriteValue(control);

			int position = 0;
			while (position < length) {
				int start = position;
				int count = Math.Min(length - position, 4);
				position += count;

				byte bitCount = (byte)(count * 8);
				if (bitCount != 32) {
					control.DataLength = (byte)(bitCount - 1);
					this.Control.WriteValue(control);
				}

				uint word = this.Data.ReadValue();
				if (lsbFirst) {
					for (int index = start; index < start + count; index++) {
						result[index] = (byte)word;
						word >>= 8;
					}
				} else {
					for (int index = start + count - 1; index >= start; index--) {
						result[index] = (byte)word;
						word >>= 8;
					}
				}
			}

			control.ChipSelect = !hold;
			control.DataLength = 31;
			this.Control.WriteValue(control);
			return result;
		}

		private void Enable(bool enable) {
			this.Control.WriteValue(new SpiControl(enable, false, false, false, true, 31, 3));
		}

		/// <summary>
		/// Writes the given bytes in chunks of up to four bytes.
		/// </summary>
		internal void WriteData(bool hold, bool lsbFirst, params byte[] data) {
			if (data == null) {
				throw new ArgumentNullException(nameof(data));
			}
			int length = data.Length;
			var control = this.Control.ReadValue();
			control.ChipSelect = false;
			control.DataLength = 31;
			control.LsbFirst = lsbFirst;
			this.Control.WriteValue(control);

			int position = 0;
			while (position < length) {
				uint word = 0;
				int count = Math.Min(length - position, 4);
				if (lsbFirst) {
					for (int index = position + count - 1; index >= position; index--) {
						word = (word << 8) + data[index];
					}
				} else {
					for (int index = position; index < position + count; index++) {
						word = (word << 8) + data[index];
					}
				}
				position += count;

				if (count != 4) {
					control.DataLength = (byte)((count << 3) - 1);
					this.Control.WriteValue(control);
				}
				this.Data.WriteValue(word);
			}

			control.ChipSelect = !hold;
			control.DataLength = 31;
			this.Control.WriteValue(control);
		}

		/// <summary>
		/// Reads the given number of bytes and releases the chip select afterwards.
		/// </summary>
		public byte[] ReadData(bool lsbFirst, int length) {
			return this.ReadData(lsbFirst, length, false);
		}

		/// <summary>
		/// Writes the given bytes and releases the chip select afterwards.
		/// </summary>
		public void WriteData(bool lsbFirst, params byte[] data) {
			this.WriteData(false, lsbFirst, data);
		}

		/// <summary>
		/// Writes the given bytes while holding the chip select, then reads the given number of bytes.
		/// </summary>
		public byte[] Send(bool lsbFirst, int length, params byte[] data) {
			this.WriteData(true, lsbFirst, data);
			return this.ReadData(lsbFirst, length);
		}

		/// <summary>
		/// Enables the serial peripheral interface.
		/// </summary>
		public void Enable() {
			this.Enable(true);
		}

		/// <summary>
		/// Disables the serial peripheral interface.
		/// </summary>
		public void Disable() {
			this.Enable(false);
		}
	}
}
