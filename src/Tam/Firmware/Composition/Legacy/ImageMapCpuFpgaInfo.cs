/*
 * Ten-word map info for images with both CPU and FPGA code: firmware and layout IDs plus offsets
 * and lengths of CPU code, FPGA code and MD5 sum. SetLengthAndOffsets fills the offsets from a
 * flash map, whose variants then write the raw words into the image.
 */
namespace Melbenex.Firmware.Composition.Legacy {
    using System.Diagnostics.CodeAnalysis;

    internal sealed class ImageMapCpuFpgaInfo : ImageMapInfo {
        /// <summary>
        /// Word indices into the array; the MD5 offset sits at index 6, between CPU offset and CPU
        /// length.
        /// </summary>
        private const int OffsetCpuFirmwareId = 0;
        private const int OffsetCpuRegisterLayoutId = 1;
        private const int OffsetTamaVirtualMachineId = 2;
        private const int OffsetFpgaFirmwareId = 3;
        private const int OffsetFpgaRegisterLayoutId = 4;
        private const int OffsetByteOffsetCpuCode = 5;
        private const int OffsetByteOffsetMD5Sum = 6;
        private const int OffsetByteLengthCpuCode = 7;
        private const int OffsetByteOffsetFpgaCode = 8;
        private const int OffsetByteLengthFpgaCode = 9;

        public ImageMapCpuFpgaInfo() : base(10) {
        }

        public int CpuFirmwareId {
            get => this[OffsetCpuFirmwareId];
            set => this[OffsetCpuFirmwareId] = value;
        }

        public int CpuRegisterLayoutId {
            get => this[OffsetCpuRegisterLayoutId];
            set => this[OffsetCpuRegisterLayoutId] = value;
        }

        public int TamaVirtualMachineId {
            get => this[OffsetTamaVirtualMachineId];
            set => this[OffsetTamaVirtualMachineId] = value;
        }

        public override int FpgaFirmwareId {
            get => this[OffsetFpgaFirmwareId];
            set => this[OffsetFpgaFirmwareId] = value;
        }

        public override int FpgaRegisterLayoutId {
            get => this[OffsetFpgaRegisterLayoutId];
            set => this[OffsetFpgaRegisterLayoutId] = value;
        }

        public int ByteOffsetCpuCode {
            get => this[OffsetByteOffsetCpuCode];
            private set => this[OffsetByteOffsetCpuCode] = value;
        }

        public int ByteLengthCpuCode {
            get => this[OffsetByteLengthCpuCode];
            private set => this[OffsetByteLengthCpuCode] = value;
        }

        /// <summary>
        /// Get-only, so SetLengthAndOffsets sets the FPGA offset through the indexer.
        /// </summary>
        public override int ByteOffsetFpgaCode => this[OffsetByteOffsetFpgaCode];

        public int ByteLengthFpgaCode {
            get => this[OffsetByteLengthFpgaCode];
            private set => this[OffsetByteLengthFpgaCode] = value;
        }

        internal override int ByteOffsetMD5Sum => this[OffsetByteOffsetMD5Sum];

        public override bool FirmwareChecksMagicNumber => true;

        /// <summary>
        /// Rounds the FPGA length up to whole words, places FPGA code right after the CPU code and
        /// shifts the CPU offset by the bootstrap length. Without partial erasing the MD5 sum takes
        /// the last 16 bytes of the maximum image, e.g. 491520 − 16 = 491504 for an 8 Mbit
        /// FlashMap2. Otherwise it follows the FPGA code and header tag.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA5377:UseContainerLevelAccessPolicy",
             Justification = "This class was refactored from global scope in the form of two methods.")]
        public override void SetLengthAndOffsets(FlashMap flashMap, int imageCodeByteOffset, int byteLenCpuCode,
            int byteLenFpgaCode, int byteLenBootstrapInCodeBloc, int byteLenHeaderTag) {
            int numberOfRoundUpWords = FlashMap.CalcNumberOfRoundUpWords(byteLenFpgaCode);
            this.ByteLengthCpuCode = byteLenCpuCode;
            this.ByteLengthFpgaCode = numberOfRoundUpWords * FlashMap.DataWordSize;
            this.ByteOffsetCpuCode = imageCodeByteOffset + byteLenBootstrapInCodeBloc;
            // With code offset 44, 20000 CPU bytes, 1536 bootstrap bytes and 1001 FPGA bytes: CPU
            // offset 1580, FPGA offset 20044, FPGA length 1004.
            this[OffsetByteOffsetFpgaCode] = imageCodeByteOffset + this.ByteLengthCpuCode;
            if (flashMap.SupportsPartialErasing)
                this[OffsetByteOffsetMD5Sum] = this.ByteOffsetFpgaCode + this.ByteLengthFpgaCode + byteLenHeaderTag;
            else
                this[OffsetByteOffsetMD5Sum] = flashMap.ImageByteSizeMax - FlashMap.Md5ByteSize;
        }
    }
}
