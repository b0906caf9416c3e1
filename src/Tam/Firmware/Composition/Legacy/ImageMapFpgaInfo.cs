/*
 * Seven-word map info for FPGA-only images, holding the FPGA IDs, the FPGA code's offset and
 * word-rounded length, and the MD5 offset.
 */
namespace Melbenex.Firmware.Composition.Legacy {
    using System.Diagnostics.CodeAnalysis;

    internal sealed class ImageMapFpgaInfo : ImageMapInfo {
        private const int OffsetFpgaFirmwareId = 0;
        private const int OffsetFpgaRegisterLayoutId = 1;
        private const int OffsetByteOffsetFpgaCode = 2;
        private const int OffsetByteLengthFpgaCode = 3;
        private const int OffsetByteOffsetMD5Sum = 4;
        private const int ReservedWordCount = 2;

        /// <summary>
        /// Only the first five words are assigned here; the last two stay zero.
        /// </summary>
        public ImageMapFpgaInfo() : base(7) {
        }

        public override int FpgaFirmwareId {
            get => this[OffsetFpgaFirmwareId];
            set => this[OffsetFpgaFirmwareId] = value;
        }

        public override int FpgaRegisterLayoutId {
            get => this[OffsetFpgaRegisterLayoutId];
            set => this[OffsetFpgaRegisterLayoutId] = value;
        }

        public override int ByteOffsetFpgaCode => this[OffsetByteOffsetFpgaCode];

        public int ByteLengthFpgaCode => this[OffsetByteLengthFpgaCode];

        internal override int ByteOffsetMD5Sum => this[OffsetByteOffsetMD5Sum];

        public override bool FirmwareChecksMagicNumber => false;

        /// <summary>
        /// The CPU length and bootstrap arguments are ignored. FPGA code starts at the code offset,
        /// and the MD5 sum follows it plus the header tag: offset 32 and 1001 bytes give length
        /// 1004 and MD5 offset 1036.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA5377:UseContainerLevelAccessPolicy",
             Justification = "This class was refactored from global scope in the form of two methods.")]
        public override void SetLengthAndOffsets(FlashMap flashMap, int imageCodeByteOffset, int byteLenCpuCode,
            int byteLenFpgaCode, int byteLenBootstrapInCodeBloc, int byteLenHeaderTag) {
            int numberOfRoundUpWords = FlashMap.CalcNumberOfRoundUpWords(byteLenFpgaCode);
            this[OffsetByteLengthFpgaCode] = numberOfRoundUpWords * FlashMap.DataWordSize;
            this[OffsetByteOffsetFpgaCode] = imageCodeByteOffset;
            this[OffsetByteOffsetMD5Sum] = this.ByteOffsetFpgaCode + this.ByteLengthFpgaCode + byteLenHeaderTag;
        }
    }
}
