/*
 * Base for map info blocks stored as a fixed array of 32-bit words. Subclasses name the word
 * indices and compute the offsets; the byte size and raw words feed the flash map's layout and
 * image writing.
 */
namespace Melbenex.Firmware.Composition.Legacy {
    using System.Diagnostics.CodeAnalysis;

    internal abstract class ImageMapInfo {
        private readonly int[] _data;

        public abstract int FpgaFirmwareId { get; set; }

        public abstract int FpgaRegisterLayoutId { get; set; }

        public abstract int ByteOffsetFpgaCode { get; }

        internal abstract int ByteOffsetMD5Sum { get; }

        public abstract bool FirmwareChecksMagicNumber { get; }

        protected ImageMapInfo(int length) {
            this._data = new int[length];
        }

        /// <summary>
        /// Reads past the end return 0 and writes past the end are ignored, so the array never
        /// grows; a negative index still throws.
        /// </summary>
        protected int this[int index] {
            get => index >= this._data.Length ? 0 : this._data[index];
            set {
                if (index < this._data.Length)
                    this._data[index] = value;
            }
        }

        /// <summary>
        /// Four bytes per word, e.g. 10 words give 40 bytes.
        /// </summary>
        internal int ByteSize => this._data.Length * FlashMap.DataWordSize;

        /// <summary>
        /// Returns the backing array itself rather than a copy, so later changes to the fields show
        /// in it.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays",
             Justification = "Managed by FlashProgrammer.")]
        internal int[] GetData() => this._data;

        public abstract void SetLengthAndOffsets(FlashMap flashMap, int imageCodeByteOffset, int byteLenCpuCode,
            int byteLenFpgaCode, int byteLenBootstrapInCodeBloc, int byteLenHeaderTag);
    }
}
