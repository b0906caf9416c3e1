/*
 * Lays out a legacy flash image and composes CPU and FPGA binaries into one byte array for
 * programming. The public Create picks a map variant from a hardware type name and a flash size
 * guessed from the file size. The constructor then runs DefineLayout, which reads the variant's
 * virtual overrides to fix block counts, the maximum image size and the offsets of magic word, map
 * info and code. ComposeImagesToFirmwareFileData fills a 0xFF buffer, lets the variant write map
 * info and CPU code, appends the FPGA data and optional final tag, and writes an MD5 sum at the
 * offset the map info computed during that same call.
 */
namespace Melbenex.Firmware.Composition.Legacy {
    using System;
    using Melbenex.Collections;
    using Melbenex.Firmware;
    using System.Security.Cryptography;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    /// <summary>
    /// Only the nested variants can derive, because the constructor is private. Each variant
    /// overrides constants such as boot loader size, tag header use and bit order.
    /// </summary>
    internal abstract class FlashMap {
        private const int EraseBlockByteSize32mbitFlash = 65536;
        private const int EraseBlockByteSize128mbitFlash = 65536;
        private const int EraseBlockByteSize8mbitFlash = 32768;
        private const int EraseBlockByteSize16mbitFlash = 32768;
        private const int MaxImageBytesIn32mbitFlash = 2097152;
        private const int MaxImageBytesIn16mbitFlash = 1048576;
        private const int MaxImageBytesIn8mbitFlash = 524288;
        private const int FlashBlocksGlobal = 1;
        internal const int DataWordSize = 4;
        private const int ImageMagicNumberByteSize = 4;
        internal const int Md5ByteSize = 16;
        private const uint FlashMapIdToTlo300Tlu1 = 7;
        internal const uint FlashMapIdTsd = 6;
        private const uint FlashMapIdStd = 2;
        private const int TagInstructions = 0x100;
        private const int ByteSize = 8;
        private readonly FlashMap.FlashMemorySize _flashMemorySize;
        /// <summary>
        /// Bit order for the instance write helper: LSB-first reverses the bits of every byte
        /// written, MSB-first copies bytes unchanged.
        /// </summary>
        private readonly FtdiChip.ProgMode _progModeToUse;
        private int _flashBlocksTotal;
        private int _programWordByteSize;
        private int _imageMagicNumByteOffset;
        private int _imageMapInfoByteOffset;
        private int _imageCodeByteOffset;
        private int _imageMd5SumByteOffset;
        /// <summary>
        /// Size of the three-word tag header: 12 when the variant includes one, 0 otherwise.
        /// </summary>
        public int _tagHeaderSize;
        /// <summary>
        /// Tag header plus 0x100 program words, e.g. 12 + 256 × 6 = 1548 bytes; stays 0 for
        /// variants without a tag header.
        /// </summary>
        private int _finalTagSize;

        private FlashMap(FlashMap.FlashMemorySize flashMemorySize, FtdiChip.ProgMode progMode) {
            this._flashMemorySize = flashMemorySize;
            this._progModeToUse = progMode;
            // DefineLayout runs inside the base constructor and calls virtual members. The
            // overrides in the nested variants return constants, so they already work before the
            // derived constructor body runs.
            this.DefineLayout();
        }

        private static FlashMap Create(FlashMap.FlashMemorySize flashMemorySize, uint mapId) {
            switch (mapId) {
                case FlashMap.FlashMapIdStd:
                    return new FlashMap.FlashMap2(flashMemorySize);
                case 3u:
                    return new FlashMap.FlashMap3(flashMemorySize);
                case FlashMap.FlashMapIdTsd:
                    return new FlashMap.FlashMap6(flashMemorySize);
                case FlashMap.FlashMapIdToTlo300Tlu1:
                    return new FlashMap.FlashMap7(flashMemorySize);
                default:
                    throw new NotImplementedException(FormattableString.Invariant($"Don't now map ID {mapId}."));
            }
        }

        /// <summary>
        /// Names starting with "TSD" or equal to "MCI42" get map 6. The listed TL, TLO and TLU
        /// names and any name starting with "TO" get map 7. Every other name gets map 2, so map 3
        /// is reachable only through the ID overload.
        /// </summary>
        public static FlashMap Create(string hwTypeName, int imageFileSize) {
            FlashMap.FlashMemorySize flashMemorySize = FlashMap.GuessSizeFromImage(imageFileSize);
            FlashMap flashMap;
            if (hwTypeName.StartsWith("TSD", StringComparison.Ordinal) || hwTypeName == "MCI42")
                flashMap = FlashMap.Create(flashMemorySize, FlashMap.FlashMapIdTsd);
            else if (hwTypeName == "TL300" || hwTypeName == "TLO300" || hwTypeName == "TL"
                || hwTypeName == "TLU1" || hwTypeName.StartsWith("TO", StringComparison.Ordinal))
                flashMap = FlashMap.Create(flashMemorySize, FlashMap.FlashMapIdToTlo300Tlu1);
            else
                flashMap = FlashMap.Create(flashMemorySize, FlashMap.FlashMapIdStd);
            return flashMap;
        }

        /// <summary>
        /// Erase blocks per parameter block: 0 for the 8 Mbit layout, 2 for 128 Mbit, 1 for the
        /// others.
        /// </summary>
        private int ParameterFlashBlockCount {
            get {
                switch (this._flashMemorySize) {
                    case FlashMap.FlashMemorySize.e8MbitLayout:
                        return 0;
                    case FlashMap.FlashMemorySize.e128MbitLayout:
                        return 2;
                    default:
                        return 1;
                }
            }
        }

        private int TotalParameterFlashBlockCount => this.ParameterBlockCount * this.ParameterFlashBlockCount;

        internal virtual bool IncludesTagHeader => true;

        protected virtual bool IncludesCpu => true;

        protected virtual bool HasGlobalMapInfoBackup => true;

        protected virtual bool GlobalMapInfoBackupIncludesBootLoader => true;

        protected virtual int ParameterBlockCount => 4;

        protected virtual bool SupportsImageMapInfo => true;

        protected internal virtual bool SupportsPartialErasing => false;
        public static bool ProgramFpgaAt0 { get; set; }
        /// <summary>
        /// Reads _programWordByteSize, so the value is valid only after DefineLayout has set that
        /// field: 256 × 6 = 1536 bytes for the smaller layouts, 256 × 4 = 1024 for 128 Mbit.
        /// </summary>
        public virtual int BootLoaderByteSize => FlashMap.TagInstructions * this._programWordByteSize;
        public int ImageByteSizeMax { get; private set; }
        public int ParameterByteSize { get; private set; }

        /// <summary>
        /// The thresholds are strict: exactly 2097152 bytes still maps to the 16 Mbit layout, and
        /// 600000 bytes maps to 16 Mbit because it exceeds 524288.
        /// </summary>
        private static FlashMap.FlashMemorySize GuessSizeFromImage(int imageFileSize) {
            FlashMap.FlashMemorySize flashMemorySize;
            if (imageFileSize > FlashMap.MaxImageBytesIn32mbitFlash)
                flashMemorySize = FlashMap.FlashMemorySize.e128MbitLayout;
            else if (imageFileSize > FlashMap.MaxImageBytesIn16mbitFlash)
                flashMemorySize = FlashMap.FlashMemorySize.e32MbitLayout;
            else if (imageFileSize > FlashMap.MaxImageBytesIn8mbitFlash)
                flashMemorySize = FlashMap.FlashMemorySize.e16MbitLayout;
            else
                flashMemorySize = FlashMap.FlashMemorySize.e8MbitLayout;
            return flashMemorySize;
        }

        /// <summary>
        /// From the total erase blocks it removes the boot loader blocks, the global map info
        /// block, its backup if present and the parameter blocks, then halves the rest. For
        /// FlashMap2 on 8 Mbit: 1048576 / 32768 = 32 blocks; the boot loader gives 1536 / 32768 = 0
        /// blocks and there are 0 parameter blocks. That leaves (32 − 0 − 1 − 1 − 0) / 2 = 15
        /// blocks, so ImageByteSizeMax = 491520.
        /// </summary>
        private void DefineLayout() {
            int eraseBlocks;
            int maxImageBytesTotal;
            switch (this._flashMemorySize) {
                case FlashMap.FlashMemorySize.e8MbitLayout:
                    maxImageBytesTotal = FlashMap.MaxImageBytesIn16mbitFlash;
                    this._programWordByteSize = 6;
                    eraseBlocks = FlashMap.EraseBlockByteSize8mbitFlash;
                    break;
                case FlashMap.FlashMemorySize.e16MbitLayout:
                    maxImageBytesTotal = FlashMap.MaxImageBytesIn32mbitFlash;
                    this._programWordByteSize = 6;
                    eraseBlocks = FlashMap.EraseBlockByteSize16mbitFlash;
                    break;
                case FlashMap.FlashMemorySize.e32MbitLayout:
                    maxImageBytesTotal = 4194304;
                    this._programWordByteSize = 6;
                    eraseBlocks = FlashMap.EraseBlockByteSize32mbitFlash;
                    break;
                case FlashMap.FlashMemorySize.e128MbitLayout:
                    maxImageBytesTotal = 16777216;
                    this._programWordByteSize = 4;
                    eraseBlocks = FlashMap.EraseBlockByteSize128mbitFlash;
                    break;
                default:
                    eraseBlocks = 0;
                    maxImageBytesTotal = 0;
                    break;
            }
            this._flashBlocksTotal = maxImageBytesTotal / eraseBlocks;
            int bootLoaderFlashBlocks = this.BootLoaderByteSize / eraseBlocks;
            // For FlashMap7 on 128 Mbit: 256 blocks, 128 boot loader bytes round down to 0 blocks,
            // there is no backup, and there are 1 × 2 parameter blocks. Integer division then
            // gives (256 − 1 − 2) / 2 = 126 blocks, or 8257536 bytes.
            int imageFlashBlocks = (this._flashBlocksTotal - bootLoaderFlashBlocks - FlashMap.FlashBlocksGlobal - (this.HasGlobalMapInfoBackup
                ? FlashMap.FlashBlocksGlobal
                : 0) - this.TotalParameterFlashBlockCount) / 2;
            this.ImageByteSizeMax = imageFlashBlocks * eraseBlocks;
            this.ParameterByteSize = this.ParameterFlashBlockCount * eraseBlocks;
            ImageMapInfo imageMapInfo = this.CreateImageMapInfo();
            this._imageMagicNumByteOffset = 0;
            this._imageMapInfoByteOffset = this._imageMagicNumByteOffset + FlashMap.ImageMagicNumberByteSize;
            // Only the map info's size is used here, which moves the code offset: 4 + 40 = 44 with
            // the CPU/FPGA map info, 4 + 28 = 32 with the FPGA-only one.
            this._imageCodeByteOffset = this._imageMapInfoByteOffset + imageMapInfo.ByteSize;
            int tagWords;
            if (this.IncludesTagHeader) {
                tagWords = 3;
                this._tagHeaderSize = tagWords * FlashMap.DataWordSize;
                this._finalTagSize = this._tagHeaderSize + FlashMap.TagInstructions * this._programWordByteSize;
            } else {
                tagWords = 0;
                this._tagHeaderSize = tagWords * FlashMap.DataWordSize;
            }
        }

        /// <summary>
        /// Copies numberOfBytes bytes from the start of writeArray to imageArray at address, then
        /// advances address by that count, so consecutive calls lay blocks end to end. LSB-first
        /// mode reverses each byte's bits, and any other mode value throws on the first byte.
        /// </summary>
        private static void WriteDataBlockToByteArray(FtdiChip.ProgMode progMode, byte[] imageArray, ref int address,
            byte[] writeArray, int numberOfBytes) {
            for (int i = 0; i < numberOfBytes; i++)
                switch (progMode) {
                    case FtdiChip.ProgMode.eLsbFirst:
                        imageArray[address + i] = FlashMap.ReverseByte(writeArray[i]);
                        break;
                    case FtdiChip.ProgMode.eMsbFirst:
                        imageArray[address + i] = writeArray[i];
                        break;
                    default:
                        throw new NotImplementedException("Don't know how to write data " + progMode + ".");
                }
            address += numberOfBytes;
        }

        private void WriteDataBlockToByteArray(byte[] imageArray, ref int address, byte[] writeArray, int numberOfBytes)
            => FlashMap.WriteDataBlockToByteArray(this._progModeToUse, imageArray, ref address, writeArray,
                numberOfBytes);

        /// <summary>
        /// Mirrors the bit order, so bit i moves to bit 7 − i: 0x01 becomes 0x80 and 0x0B becomes
        /// 0xD0.
        /// </summary>
        internal static byte ReverseByte(byte value) {
            byte reversed = 0;
            for (int i = 0; i <= 7; ++i) {
                byte temp = (byte)(value & 1u << i);
                if (temp > 0) {
                    // A positive shift moves a low bit up and a negative one moves a high bit
                    // down.
                    int shift = 7 - 2 * i;
                    if (shift > 0)
                        reversed |= (byte)(temp << shift);
                    else
                        reversed |= (byte)(temp >> -shift);
                }
            }
            return reversed;
        }

        /// <summary>
        /// Hashes everything before the MD5 slot except the magic word. It joins the bytes before
        /// the magic word with those between it and _imageMd5SumByteOffset; with the magic word at
        /// offset 0 the first part is empty. That offset is set during
        /// ComposeCpuImageToFirmwareFileData, so this must run after it.
        /// </summary>
        private byte[] CalcChecksumOfImageDataArray(byte[] driveFirmwareFileArray) {
            int prefixStart = 0;
            int magicStart = this._imageMagicNumByteOffset;
            int afterMagic = magicStart + FlashMap.ImageMagicNumberByteSize;
            int md5Start = this._imageMd5SumByteOffset;
            int prefixLength = magicStart - prefixStart;
            int bodyLength = md5Start - afterMagic;
            byte[] checkedBytes = new byte[prefixLength + bodyLength];
            Array.Copy(driveFirmwareFileArray, checkedBytes, prefixLength);
            Array.Copy(driveFirmwareFileArray, afterMagic, checkedBytes, prefixLength, bodyLength);
            using (MD5 md5 = new MD5CryptoServiceProvider())
                return md5.ComputeHash(checkedBytes);
        }

        /// <summary>
        /// Rounds a byte count up to whole 4-byte words: 1001 bytes give 251 words, 4 give 1 and 0
        /// give 0.
        /// </summary>
        internal static int CalcNumberOfRoundUpWords(int numberOfBytes)
            => (numberOfBytes + FlashMap.DataWordSize - 1) / FlashMap.DataWordSize;

        /// <summary>
        /// Hook that may replace or trim the FPGA image before its size is rounded; the base
        /// version leaves both unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays",
             Justification = "Managed by FlashProgrammer.")]
        protected virtual void QuirkFpgaImage(ref byte[] fpgaImageByteArray, ref int fpgaImageByteSize) {
        }

        /// <summary>
        /// Splits each word little-endian into four bytes, so 0x01020304 becomes 04 03 02 01.
        /// </summary>
        protected static byte[] ConvertWordArrayToByteArray(int[] wordBlock) {
            if (wordBlock == null)
                throw new ArgumentNullException(nameof(wordBlock));
            byte[] bytes = new byte[wordBlock.Length * FlashMap.DataWordSize];
            for (int wordIndex = 0; wordIndex < wordBlock.Length; ++wordIndex) {
                uint word = (uint)wordBlock[wordIndex];
                for (int byteIndex = 0; byteIndex < FlashMap.DataWordSize; ++byteIndex)
                    bytes[wordIndex * FlashMap.DataWordSize + byteIndex] = (byte)((word >> byteIndex * ByteSize) & byte.MaxValue);
            }
            return bytes;
        }

        /// <summary>
        /// Base step that FlashMap6 and FlashMap7 call first. It fills the map info with zero boot
        /// loader and tag header lengths and records the MD5 offset, but writes nothing and leaves
        /// address unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2",
             Justification = "Fields are initialized indirectly")]
        protected virtual void ComposeCpuImageToFirmwareFileData(byte[] cpuImageByteArray, int cpuImageByteSize,
            int fpgaImageByteSize, ImageMapInfo imageMapInfo, int numberOfFpgaWords, byte[] driveFirmwareFileArray,
            ref int address) {
            imageMapInfo.SetLengthAndOffsets(this, this._imageCodeByteOffset, cpuImageByteSize, fpgaImageByteSize, 0,
                0);
            this._imageMd5SumByteOffset = imageMapInfo.ByteOffsetMD5Sum;
        }

        public virtual ImageMapInfo CreateImageMapInfo() => new ImageMapCpuFpgaInfo();

        /// <summary>
        /// Fixed overhead of one image: 4 + 40 + 16 + 0 = 60 bytes for FlashMap6, 4 + 28 + 16 + 0 =
        /// 48 for FlashMap7.
        /// </summary>
        public int ImageSizeWithoutCode
            => FlashMap.ImageMagicNumberByteSize + this.CreateImageMapInfo().ByteSize + FlashMap.Md5ByteSize +
               this._tagHeaderSize;

        /// <summary>
        /// With partial erasing the buffer covers only overhead and code; otherwise it spans
        /// ImageByteSizeMax, so the MD5 slot at its end fits.
        /// </summary>
        public int CalcNeededImageByteSize(int codeByteSize) => this.SupportsPartialErasing
            ? this.ImageSizeWithoutCode + codeByteSize
            : this.ImageByteSizeMax;

        /// <summary>
        /// Returns null unless the FPGA image is present and non-empty and, for variants that
        /// include a CPU, the CPU image is too. The steps run in a fixed order: map info and CPU
        /// code, FPGA data, final tag, then the MD5 sum over what lies before its slot.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA5377:UseContainerLevelAccessPolicy",
             Justification = "This class was refactored from global scope in the form of two methods.")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public byte[] ComposeImagesToFirmwareFileData(byte[] cpuImageByteArray, int cpuImageByteSize,
            byte[] fpgaImageByteArray, int fpgaImageByteSize, ImageMapInfo imageMapInfo) {
            // The quirk runs first, so rounding and size checks see the trimmed FPGA image.
            this.QuirkFpgaImage(ref fpgaImageByteArray, ref fpgaImageByteSize);
            int numberOfFpgaWords = FlashMap.CalcNumberOfRoundUpWords(fpgaImageByteSize);
            // Rounded to whole words, e.g. 1001 bytes become 1004. The rounded size feeds both the
            // buffer size and the map info.
            fpgaImageByteSize = numberOfFpgaWords * FlashMap.DataWordSize;
            int neededImageByteSize = this.CalcNeededImageByteSize(cpuImageByteSize + fpgaImageByteSize);
            if ((!this.IncludesCpu || cpuImageByteArray != null && cpuImageByteSize > 0) && fpgaImageByteArray != null &&
                fpgaImageByteSize > 0) {
                // The 0xFF fill is what any gap left unwritten keeps.
                byte[] driveFirmwareFileArray =
                    Enumerable.Repeat(byte.MaxValue, neededImageByteSize).ToArray();
                // Writing starts right after the magic word. The variant's CPU step leaves address
                // where the FPGA data follows.
                int address = this._imageMapInfoByteOffset;
                this.ComposeCpuImageToFirmwareFileData(cpuImageByteArray, cpuImageByteSize, fpgaImageByteSize,
                    imageMapInfo, numberOfFpgaWords, driveFirmwareFileArray, ref address);
                int numberOfBytes = numberOfFpgaWords * FlashMap.DataWordSize;
                // FPGA bytes are always copied MSB-first, whatever the variant's mode. At most the
                // array's length is copied, and the word padding is skipped over, so it stays
                // 0xFF.
                int fpgaCopyBytes = Math.Min(numberOfBytes, fpgaImageByteArray.Length);
                FlashMap.WriteDataBlockToByteArray(FtdiChip.ProgMode.eMsbFirst, driveFirmwareFileArray, ref address,
                    fpgaImageByteArray, fpgaCopyBytes);
                address += numberOfBytes - fpgaCopyBytes;
                if (this.IncludesTagHeader) {
                    numberOfBytes = this._finalTagSize;
                    byte[] finalTag = new byte[this._finalTagSize];
                    // The final tag is the last _finalTagSize bytes of the CPU image, placed after
                    // the FPGA data. The CPU image must be at least that long, or Array.Copy
                    // throws.
                    Array.Copy(cpuImageByteArray, cpuImageByteSize - this._finalTagSize, finalTag, 0,
                        this._finalTagSize);
                    this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, finalTag, numberOfBytes);
                }
                byte[] checksum = this.CalcChecksumOfImageDataArray(driveFirmwareFileArray);
                numberOfBytes = checksum.Length;
                // Written through the instance helper, so LSB-first variants store the sum
                // bit-reversed like their CPU-side data.
                address = this._imageMd5SumByteOffset;
                this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, checksum, numberOfBytes);
                return driveFirmwareFileArray;
            }
            return null;
        }

        /// <summary>
        /// LSB-first variant with a tag header and CPU/FPGA map info. It has no partial erasing, so
        /// its image always spans ImageByteSizeMax.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        private sealed class FlashMap2 : FlashMap {
            internal FlashMap2(FlashMap.FlashMemorySize flashMemorySize) : base(flashMemorySize,
                FtdiChip.ProgMode.eLsbFirst) {
            }

            /// <summary>
            /// Three little-endian words: 11, the FPGA word count, and zero. For 300 words, bytes 4
            /// to 7 are 2C 01 00 00.
            /// </summary>
            private byte[] CreateTagHeader(int numberOfFpgaWords) {
                byte[] tagHeader = new byte[this._tagHeaderSize];
                tagHeader[0] = 11;
                tagHeader[1] = 0;
                tagHeader[2] = 0;
                tagHeader[3] = 0;
                tagHeader[4] = Convert.ToByte(numberOfFpgaWords & byte.MaxValue);
                tagHeader[5] = Convert.ToByte(numberOfFpgaWords >> 8 & byte.MaxValue);
                tagHeader[6] = Convert.ToByte(numberOfFpgaWords >> 16 & byte.MaxValue);
                tagHeader[7] = Convert.ToByte(numberOfFpgaWords >> 24 & byte.MaxValue);
                return tagHeader;
            }

            /// <summary>
            /// Writes the map info, then the CPU code without its trailing final tag at the code
            /// offset, then the tag header; the trailing tag is appended after the FPGA data. The
            /// map info receives the boot loader length, so the recorded CPU code offset lies past
            /// the boot loader.
            /// </summary>
            protected override void ComposeCpuImageToFirmwareFileData(byte[] cpuImageByteArray, int cpuImageByteSize,
                int fpgaImageByteSize, ImageMapInfo imageMapInfo, int numberOfFpgaWords,
                byte[] driveFirmwareFileArray, ref int address) {
                imageMapInfo.SetLengthAndOffsets(this, this._imageCodeByteOffset, cpuImageByteSize,
                    fpgaImageByteSize, this.BootLoaderByteSize, this._tagHeaderSize);
                this._imageMd5SumByteOffset = imageMapInfo.ByteOffsetMD5Sum;
                int[] data = imageMapInfo.GetData();
                byte[] mapInfoBytes = FlashMap.ConvertWordArrayToByteArray(data);
                int numberOfBytes = mapInfoBytes.Length;
                this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, mapInfoBytes, numberOfBytes);
                address = this._imageCodeByteOffset;
                numberOfBytes = cpuImageByteSize - this._finalTagSize;
                this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, cpuImageByteArray, numberOfBytes);
                byte[] tagHeader = this.CreateTagHeader(numberOfFpgaWords);
                numberOfBytes = tagHeader.Length;
                this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, tagHeader, numberOfBytes);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        private sealed class FlashMap3 : FlashMap {
            internal FlashMap3(FlashMap.FlashMemorySize flashMemorySize) : base(flashMemorySize,
                FtdiChip.ProgMode.eLsbFirst) {
            }

            protected override bool SupportsImageMapInfo => false;
        }

        /// <summary>
        /// MSB-first variant with partial erasing and no tag header. Its 524288-byte boot loader
        /// takes 8 blocks of a 32 Mbit layout.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        private sealed class FlashMap6 : FlashMap {
            internal FlashMap6(FlashMap.FlashMemorySize flashMemorySize) : base(flashMemorySize,
                FtdiChip.ProgMode.eMsbFirst) {
            }

            protected override bool GlobalMapInfoBackupIncludesBootLoader => false;

            protected internal override bool SupportsPartialErasing => true;

            public override int BootLoaderByteSize => FlashMap.MaxImageBytesIn8mbitFlash;

            internal override bool IncludesTagHeader => false;

            /// <summary>
            /// Writes the map info and then the whole CPU image, since this variant keeps no final
            /// tag apart. With 20000 CPU and 1004 FPGA bytes, code starts at 44, FPGA at 20044 and
            /// MD5 at 21048, and the buffer is 60 + 21004 = 21064 bytes.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
                 Justification = "To be checked with original author.")]
            protected override void ComposeCpuImageToFirmwareFileData(byte[] cpuImageByteArray, int cpuImageByteSize,
                int fpgaImageByteSize, ImageMapInfo imageMapInfo, int numberOfFpgaWords,
                byte[] driveFirmwareFileArray, ref int address) {
                base.ComposeCpuImageToFirmwareFileData(cpuImageByteArray, cpuImageByteSize, fpgaImageByteSize,
                    imageMapInfo, numberOfFpgaWords, driveFirmwareFileArray, ref address);
                int[] data = imageMapInfo.GetData();
                byte[] mapInfoBytes = FlashMap.ConvertWordArrayToByteArray(data);
                int numberOfBytes = mapInfoBytes.Length;
                this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, mapInfoBytes, numberOfBytes);
                address = this._imageCodeByteOffset;
                numberOfBytes = cpuImageByteSize;
                this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, cpuImageByteArray, numberOfBytes);
            }
        }

        /// <summary>
        /// FPGA-only variant: no CPU image required, no tag header, no map info backup, a 128-byte
        /// boot loader, one parameter block, partial erasing and the shorter FPGA map info.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        private sealed class FlashMap7 : FlashMap {
            internal FlashMap7(FlashMap.FlashMemorySize flashMemorySize) : base(flashMemorySize,
                FtdiChip.ProgMode.eMsbFirst) {
            }

            protected override bool IncludesCpu => false;

            internal override bool IncludesTagHeader => false;

            protected override bool HasGlobalMapInfoBackup => false;

            public override int BootLoaderByteSize => 128;

            protected override int ParameterBlockCount => 1;

            protected internal override bool SupportsPartialErasing => true;

            private static readonly byte[] AlternateImageCodeHeader = {
                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xAA, 0x99,
                0x55, 0x66
            };

            public override ImageMapInfo CreateImageMapInfo() => new ImageMapFpgaInfo();

            /// <summary>
            /// Searches only the first 256 bytes for the header. Only when it occurs exactly twice
            /// is everything before the second occurrence dropped: matches at 0 and 32 cut 32 bytes
            /// and reduce the size by 32. Any other count leaves the image as it is.
            /// </summary>
            protected override void QuirkFpgaImage(ref byte[] fpgaImageByteArray, ref int fpgaImageByteSize) {
                int[] matches = fpgaImageByteArray.Take(FlashMap.TagInstructions).LookFor(AlternateImageCodeHeader).ToArray();
                if (matches.Length == 2) {
                    int index = matches[1];
                    fpgaImageByteArray = fpgaImageByteArray.Skip(index).ToArray();
                    fpgaImageByteSize -= index;
                }
            }

            /// <summary>
            /// Writes only the map info. The FPGA data then follows at the code offset, which is
            /// where this map info records it.
            /// </summary>
            protected override void ComposeCpuImageToFirmwareFileData(byte[] cpuImageByteArray, int cpuImageByteSize,
                int fpgaImageByteSize, ImageMapInfo imageMapInfo, int numberOfFpgaWords,
                byte[] driveFirmwareFileArray, ref int address) {
                base.ComposeCpuImageToFirmwareFileData(cpuImageByteArray, cpuImageByteSize, fpgaImageByteSize,
                    imageMapInfo, numberOfFpgaWords, driveFirmwareFileArray, ref address);
                int[] data = imageMapInfo.GetData();
                byte[] mapInfoBytes = FlashMap.ConvertWordArrayToByteArray(data);
                int numberOfBytes = mapInfoBytes.Length;
                this.WriteDataBlockToByteArray(driveFirmwareFileArray, ref address, mapInfoBytes, numberOfBytes);
            }
        }

        private enum FlashMemorySize {
            eUnknown,
            e8MbitLayout,
            e16MbitLayout,
            e32MbitLayout,
            e128MbitLayout
        }

        private static class FtdiChip {
            internal enum ProgMode {
                eLsbFirst,
                eMsbFirst
            }
        }
    }
}
