using System;
using System.IO;

namespace Melbenex.Firmware.Composition.Legacy {
	
	/// <summary>
	/// Composes an image file for flashing boards.
	/// Required for backwards compatibility.
	/// </summary>
	public sealed class FirmwareImageComposer {

		private readonly bool _hasCpu;

		/// <summary>
		/// Composes an image file for flashing boards.
		/// </summary>
		/// <param name="hasCpu">Designates if device contains a CPU.</param>
		public FirmwareImageComposer(bool hasCpu) {
			_hasCpu = hasCpu;
		}

		private static byte[] ReadFPGAImage(Stream streamFpgaImage, out int fpgaImageSize) {
			var length = (int)streamFpgaImage.Length;
			// Rounds the buffer up to a multiple of four and leaves the padding zero; for example
			// 10 bytes get a 12-byte buffer.
			var groupedLength = ((length + 3) / 4) * 4;
			var imageFpga = new byte[groupedLength];
			// Reads until the stream length is reached or the stream ends, so the size can be less
			// than the stream length only when the stream ends early.
			fpgaImageSize = 0;
			int read;
			while (fpgaImageSize < length && (read = streamFpgaImage.Read(imageFpga, fpgaImageSize, length - fpgaImageSize)) > 0) fpgaImageSize += read;
			return imageFpga;
		}

		private byte[] ReadCPUImage(Stream streamCpuImage, out int cpuImageSize) {
			byte[] imageCpu;
			if (_hasCpu) {
				// The CPU image is read and padded the same way as the FPGA image.
				imageCpu = ReadFPGAImage(streamCpuImage, out cpuImageSize);
			} else {
				imageCpu = null;
				cpuImageSize = 0;
			}
			return imageCpu;
		}

		/// <summary>
		/// Composes an image file with the given hex files and for a given type of hardware.
		/// </summary>
		public byte[] Compose(
			string hardwareName,
			int cpuRelease,
			int registerLayoutId,
			int virtualMachineId,
			int fpgaRelease,
			int peripheryLayoutId,
			Stream fpga,
			Stream cpu) {
			// The CPU stream may be null only when the device has no CPU; it is then never read.
			if (cpu == null && _hasCpu) throw new ArgumentNullException(nameof(cpu));

			var byteArrayCpu = ReadCPUImage(cpu, out var cpuSize);
			var byteArrayFpga = ReadFPGAImage(fpga ?? throw new ArgumentNullException(nameof(fpga)), out var fpgaSize);
			if (byteArrayCpu != null || !_hasCpu) {
				if (byteArrayFpga != null) {
					// The map is sized from the bytes actually read, not from the padded buffer
					// lengths.
					var flashMap = FlashMap.Create(hardwareName ?? throw new ArgumentNullException(nameof(hardwareName)), cpuSize + fpgaSize);
					var info = flashMap.CreateImageMapInfo();
					info.FpgaFirmwareId = fpgaRelease;
					info.FpgaRegisterLayoutId = peripheryLayoutId;
					// The CPU fields are set only when the hardware's map info has a CPU part.
					if (info is ImageMapCpuFpgaInfo cpuFpgaInfo) {
						cpuFpgaInfo.CpuFirmwareId = cpuRelease;
						cpuFpgaInfo.CpuRegisterLayoutId = registerLayoutId;
						cpuFpgaInfo.TamaVirtualMachineId = virtualMachineId;
					}
					return flashMap.ComposeImagesToFirmwareFileData(byteArrayCpu, cpuSize, byteArrayFpga, fpgaSize, info);
				}
			}
			return null;
		}
	}
}
