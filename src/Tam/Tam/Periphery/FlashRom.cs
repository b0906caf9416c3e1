/*
 * Shared driver for SPI flash chips reached through an SpiDevice. Create reads the device id and
 * picks the chip class, which supplies status decoding, size and protection. Every status write,
 * erase, read and page program first calls WriteEnable, which waits until the chip is idle. Status
 * writes and erases then poll IsBusy, but a page program returns at once, so the next WriteEnable
 * is what waits for it to finish.
 */
namespace Melbenex.Tam.Periphery {
	using System;
	using Properties;
	using TriaLink;

	/// <summary>
	/// Base class for flash ROM management.
	/// </summary>
	internal abstract partial class FlashRom : IFlashRom, IDisposable {
		internal static IFlashRom Create(SpiDevice device) {
			if (device == null) {
				throw new ArgumentNullException(nameof(device));
			}

			var flashRomId = LoadDeviceId(device);
			// Only the two middle bytes are compared: for example, 0x00ba1612 masks to 0x00ba1600
			// and selects the N25Q032.
			switch (flashRomId.AsUInt32 & 0x00ffff00) {
			case 0x00202000:
				return new StM25P32FlashRom(device);
			case 0x00ba1600:
				return new MicronN25Q032FlashRom(device);
			case 0x00ba1800:
				return new MicronN25Q128FlashRom(device);
			default:
				throw new CommunicationLayerException(Resources.CommunicationLayerUnknownFlashRomDeviceId);
			}
		}

		/// <summary>
		/// Gets the size of the flash ROM in bytes.
		/// </summary>
		protected internal abstract uint Size { get; }

		protected abstract bool IsBusy { get; }

		protected abstract bool IsSoftwareProtected { get; }

		public abstract void Unprotect();

		public abstract void Protect();

		protected void WriteStatus(byte value) {
			WriteEnable();
			Device.WriteData(true, false, StatusRegisterWrite, value);
			while (IsBusy) {
				// Wait until operation is complete.
			}
		}

		protected void EraseBlock(uint address, byte widthCommand, int width) {
			WriteEnable();
			// The 24-bit address follows the command high byte first, so 0x123456 is sent as 0x12,
			// 0x34, 0x56.
			Device.WriteData(true, false, widthCommand,
				(byte)(address >> 16), (byte)(address >> 8), (byte)address);
			while (IsBusy) {
				// Wait until the operation is complete.
			}
		}

		private void WriteEnable() {
			while (IsBusy) {
				// Wait until the operation is complete.
			}

			Device.WriteData(false, StatusRegisterRead);
			// If the write-enable bit is still clear, the enable command is sent again, followed
			// by a new status read command before the next check.
			while (!new Micron32FlashRomStatus(Device.ReadData(false, 1)[0]).WriteEnabled) {
				Device.WriteData(false, WriteEnableCommand);
				Device.WriteData(false, StatusRegisterRead);
			}
		}

		#region IFlashRom

		public TamValue32 DeviceId => LoadDeviceId(Device);

		public virtual bool SupportsEraseBlock4k => false;

		public virtual bool SupportsEraseBlock32k => false;

		public virtual bool SupportsEraseBlock64k => false;

		public void EnsureEnabled() {
			if (!IsSoftwareProtected) {
				return;
			}

			Unprotect();
		}

		#endregion

		protected SpiDevice Device { get; }

		/// <summary>
		/// Nothing here assigns it, so it is false unless a derived class overrides it. Program
		/// checks it before the first page and after each page.
		/// </summary>
		protected virtual bool HasEraseOrProgramError { get; }

		protected FlashRom(SpiDevice device) {
			this.Device = device;
		}

		public void Dispose() {
			this.Device.Disable();
		}

		public byte[] ReadArray(uint address, int length, bool lsbFirst) {
			byte[] result = new byte[length];
			// Each transfer of at most four bytes issues a new read command at the advanced
			// address. For 10 bytes at 0x100 the chunks are 4, 4 and 2 bytes at 0x100, 0x104 and
			// 0x108, copied to result offsets 0, 4 and 8.
			while (length > 0) {
				int transferLength = Math.Min(length, 4);
				DoRead(address, lsbFirst);
				byte[] partialResult = Device.ReadData(lsbFirst, transferLength);
				Array.Copy(partialResult, 0, result, result.Length - length, transferLength);
				length -= transferLength;
				address += (uint)transferLength;
			}
			return result;
		}

		/// <summary>
		/// The base method throws when the size is unsupported and otherwise does nothing, so a
		/// supported size needs an override that performs the erase.
		/// </summary>
		public virtual void EraseBlock4k(uint address) {
			if (!SupportsEraseBlock4k) {
				throw new InvalidOperationException(Resources.FlashAction4kUnsupported);
			}
		}

		public virtual void EraseBlock32k(uint address) {
			if (!SupportsEraseBlock32k) {
				throw new InvalidOperationException(Resources.FlashAction32kUnsupported);
			}
		}

		public virtual void EraseBlock64k(uint address) {
			if (!SupportsEraseBlock64k) {
				throw new InvalidOperationException(Resources.FlashAction64kUnsupported);
			}
		}

		public void Program(uint address, bool lsbFirst, FlashProgramPageHook hook, params byte[] data) {
			if (HasEraseOrProgramError) {
				throw new InvalidOperationException(Resources.ProgramFailure);
			}

			var left = data.Length;
			var done = 0;
			while (left > 0) {
				var width = DoProgram(address, lsbFirst, data, done, left);
				done += width;
				left -= width;
				address += (uint)width;
				hook?.Invoke(done, data.Length);
				if (HasEraseOrProgramError) {
					throw new InvalidOperationException(Resources.ProgramFailure);
				}
			}
		}

		private void DoRead(uint address, bool lsbFirst) {
			WriteEnable();
			Device.WriteData(true, lsbFirst, 0x03,
				(byte)(address >> 16), (byte)(address >> 8), (byte)address);
		}

		/// <summary>
		/// Programs &lt;=256 bytes, not crossing a page.
		/// </summary>
		/// <param name="address">The memory address where a program operation should start.</param>
		/// <param name="lsbFirst">LSB first</param>
		/// <param name="data">The bytes to program.</param>
		/// <param name="index">Byte index where the bytes to program start.</param>
		/// <param name="length">Number of bytes to program.</param>
		/// <returns>The number of bytes actually programmed.</returns>
		private int DoProgram(uint address, bool lsbFirst, byte[] data, int index, int length) {
			// Clamps the length to the rest of the 256-byte page. For example, address 0x1F0
			// leaves 0x100 - 0xF0 = 16 bytes.
			length = Math.Min(length, 0x100 - (int)(address & 0xff));

			WriteEnable();
			Device.WriteData(true, lsbFirst, PageProgramCommand,
				(byte)(address >> 16), (byte)(address >> 8), (byte)address);
			for (var offset = 0; offset < length; offset += 4) {
				var chunk = new byte[Math.Min(4, length - offset)];
				Array.Copy(data, index + offset, chunk, 0, chunk.Length);
				// Hold is true for every chunk except the last. For 10 bytes the chunks are 4, 4
				// and 2, and only the 2-byte chunk is sent with hold false.
				Device.WriteData(offset + chunk.Length < length, lsbFirst, chunk);
			}
			return length;
		}
	}
}
