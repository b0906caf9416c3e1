using System;
using System.Linq;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.Tam.Periphery;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// Base class to abstract flash maps. Each flash map has a start address
    /// and a firmware information. The later is read from flash ROM and must
    /// reflect the revision and serial number of the current system.
    /// Subclasses are used for the different versions of the flash map.
    /// </summary>
    internal abstract class FlashMap
    {
        /// <summary>
        /// The first valid climate drive manufacturing date.
        /// </summary>
        static readonly DateTime FirstDriveManufacturingDate = new DateTime(2005, 05, 05);

        /// <summary>
        /// The possible start addresses with the endianness.
        /// In table 7-1 in ED1902 the addresses 0x600 and 0x80 are defined.
        /// In table 7-2 in ED1902 the address 0x1F0600 is defined.
        /// The endianness is taken from sections 7.x.1 in ED1902.
        /// </summary>
        static readonly Tuple<UInt32, bool>[] StartAddresses = new Tuple<UInt32, bool>[]
        {
            Tuple.Create<UInt32, bool> (0x000_0600,  true),
            Tuple.Create<UInt32, bool> (0x000_0080, false),
            Tuple.Create<UInt32, bool> (0x01F_0600,  true)
        };

        /// <summary>
        /// Map identifiers (at position 0) as seen in flash maps. For AD-board,
        /// AX2-Servo-Management, and PXCX board maps.
        /// </summary>
        static readonly UInt32[] MapIds = new UInt32[]
        {
            1,
            2,
            3,
            7
        };

        /// <summary>
        /// Offsets relative to the global map info start address found by
        /// GetGlobalMapInfoStartAddress.
        /// </summary>
        const UInt32 AddressMapId = 0x0000_0000;
        const UInt32 AddressAlternateImagePointer = 0x0000_0004;
        const UInt32 AddressFactoryImagePointer = 0x0000_0008;
        const UInt32 AddressHardwareId = 0x0000_0014;
        const UInt32 AddressHardwareRevision = 0x0000_0018;
        const UInt32 AddressSerialNumber = 0x0000_001C;
        const UInt32 AddressManufacturingDate = 0x0000_0024;
        /// <summary>
        /// Program writes this word into the image's first four bytes last of all, so only a fully
        /// verified image carries it.
        /// </summary>
        const UInt32 MagicNumber = 0xABBA_CABA;

        readonly IFlashRom _memory;
        readonly UInt32 _globalMapInfoStartAddress;
        readonly bool _isLsbFirst;

        protected FlashMap(IFlashRom memory, UInt32 id, UInt32 globalMapInfoStartAddress, bool isLsbFirst)
        {
            // All-zero or all-ones words are what blank or erased flash reads as, so they can
            // never identify a map.
            if (id == 0x0000_0000 || id == 0xFFFF_FFFF)
            {
                throw new ArgumentException("Invalid flash ROM firmware map identifier.", nameof(id));
            }
            _memory = memory ?? throw new ArgumentNullException(nameof(memory));
            Id = id;
            _globalMapInfoStartAddress = globalMapInfoStartAddress;
            _isLsbFirst = isLsbFirst;
        }

        /// <summary>
        /// Creates the map instance for the flash map store inside the <paramref name="memory"/>.
        /// </summary>
        /// <param name="memory">flash ROM to inspect</param>
        /// <param name="parameters">The source channel.</param>
        /// <exception cref="NotSupportedException">The flash map wasn't detected.</exception>
        public static FlashMap Create(IFlashRom memory, IFlashValidationParameters parameters)
        {
            if (memory == null) throw new ArgumentNullException(nameof(memory));

            var globalMapInfoStartAddress = GetGlobalMapInfoStartAddress(memory, parameters, out var mapId);
            // The subclass is found by name: it must be called FlashMap plus the decimal id, in
            // this namespace. Id 7 gives FlashMap7.
            var mapType = Type.GetType(typeof(FlashMap).FullName + mapId);
            if (mapType == null)
                throw new NotSupportedException("No support for flash map with id " + mapId + ".");
            // The first constructor is invoked with (memory, start address), so each subclass must
            // expose exactly that constructor.
            return (FlashMap)mapType.GetConstructors()[0].Invoke(new object[] { memory, globalMapInfoStartAddress });
        }

        /// <summary>
        /// Flash map identifier stored at position 0 in flash ROM.
        /// </summary>
        public UInt32 Id { get; }
        
        /// <summary>
        /// True if the flash map supports an alternate image.
        /// </summary>
        public abstract bool SupportsAlternateImage { get; }

        /// <summary>
        /// Check if the start address points to a valid flash map.
        /// </summary>
        /// <param name="startAddress">The start address to be checked.</param>
        /// <param name="memory">The memory to check.</param>
        /// <param name="lsbFirst">Endianness of address in flash memory.</param>
        /// <param name="validationParameters">The source channel.</param>
        static bool IsValidStartAddress(UInt32 startAddress, IFlashRom memory, bool lsbFirst, IFlashValidationParameters validationParameters)
        {
            // The factory image pointer is read at the candidate's own endianness, then followed
            // to the image's first word.
            var factoryImagePointer = new TamValue32(memory.ReadArray(startAddress + AddressFactoryImagePointer, 4, lsbFirst)).AsUInt32;
            var magicNumberAtFactoryImage = new TamValue32(memory.ReadArray(factoryImagePointer, 4, lsbFirst)).AsUInt32;

            // A map is accepted outright when the factory image carries the magic number.
            var validFlashMap = magicNumberAtFactoryImage == MagicNumber;

            // For AD, PXCX and A0-Servo UDN ID is always 0 before Flasher was triggered to write it there. Systems
            // with SPECIAL_SERIAL need to be treated as such (TAMWO-335, TAMWO-404).
            if (!validFlashMap)
            {
                // Fallback for a missing magic number: the hardware id and revision must satisfy
                // the caller's validation.
                var hardwareId = (UInt32)new TamValue32(memory.ReadArray(startAddress + AddressHardwareId, 4, lsbFirst));
                var hardwareRevision = (UInt32)new TamValue32(memory.ReadArray(startAddress + AddressHardwareRevision, 4, lsbFirst));

                validFlashMap = validationParameters.ValidateFlashInfo(hardwareId, hardwareRevision);

                // Called after the reads and before the date check, whether or not validation
                // passed.
                memory.EnsureEnabled();

                if (validFlashMap)
                {
                    // TAMWO-330: Flasher software fails in presence of erased flash
                    // on PXCX board.
                    // The manufacturing date is 20XX-XX-XX in erased flash. The
                    // competent flash map gives an extra check.
                    var manufacturingDate = new TamValue32(memory.ReadArray(startAddress + AddressManufacturingDate, 4, lsbFirst)).AsUInt32;
                    // The word holds the date as decimal DDMMYYYY: 15042023 gives 15, 4 and 2023,
                    // which the constructor below takes as year, month and day, yielding 15 April
                    // 2023.
                    var year = (Int32)(manufacturingDate / 1000000);
                    var month = (Int32)((manufacturingDate - year * 1000000) / 10000);
                    var day = (Int32)(manufacturingDate - year * 1000000 - month * 10000);
                    DateTime date;
                    try
                    {
                        date = new DateTime(day, month, year);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // An impossible date becomes MinValue, which fails the range check below.
                        date = DateTime.MinValue;
                    }

                    // Only dates after the first drive manufacturing date and before now are
                    // accepted; erased flash yields an out-of-range date and is rejected here.
                    validFlashMap = date < DateTime.Now && date > FirstDriveManufacturingDate;
                    if (validFlashMap)
                        Log.Warn("Found erased or corrupted flash. Without successful firmware download, the adapter won't boot.");
                }
            }

            return validFlashMap;
        }

        static UInt32 GetGlobalMapInfoStartAddress(IFlashRom memory, IFlashValidationParameters parameters, out uint mapId)
        {
            try
            {
                // Every start address is read at its own endianness. Exactly one candidate may
                // carry a known map id and pass validation; none or several throws
                // InvalidOperationException, turned into NotSupportedException below.
                var result = StartAddresses.Select(startAddress => new
                {
                    startAddress,
                    potentialMapId = new TamValue32(memory.ReadArray(startAddress.Item1, 4, startAddress.Item2)).AsUInt32
                })
                    .Join(MapIds, a => a.potentialMapId, knownMapId => knownMapId, (a, knownMapId) => new { a, knownMapId })
                    .Where(a => IsValidStartAddress(a.a.startAddress.Item1, memory, a.a.startAddress.Item2, parameters))
                    .Select(a => new { StartAddress = a.a.startAddress.Item1, MapId = a.a.potentialMapId })
                    .Single();
                mapId = result.MapId;
                return result.StartAddress;
            }
            catch (InvalidOperationException)
            {
                throw new NotSupportedException("Failed to detect the start address of the global map info.");
            }
        }

        /// <summary>
        /// Reads at the map's endianness, which can differ from the plain image reads in Program.
        /// </summary>
        UInt32 ReadWord(UInt32 address)
        {
            return (UInt32)new TamValue32(_memory.ReadArray(address, 4, _isLsbFirst));
        }

        /// <summary>
        /// Returns the serial number read from the flash.
        /// </summary>
        internal static UniqueDeviceId ReadSerialNumber(FlashMap map)
        {
            return new UniqueDeviceId((UInt32)new TamValue32(map._memory.ReadArray(map._globalMapInfoStartAddress + AddressSerialNumber, 4, map._isLsbFirst)));
        }

        /// <summary>
        /// Returns the product revision read from the flash.
        /// </summary>
        internal static UInt16 ReadProductRevision(FlashMap map)
        {
            // Only the low 16 bits of the revision word are kept.
            return (UInt16)new TamValue32(map._memory.ReadArray(map._globalMapInfoStartAddress + AddressHardwareRevision, 4, map._isLsbFirst)).AsUInt32;
        }

        /// <summary>
        /// Programs the image into the flash ROM portion described by this flash map.
        /// </summary>
        public void Program(
            Byte[] image,
            ICancelableProgress<FirmwareProgressState> progress,
            Single progressStart,
            Single progressEnd
            )
        {
            // Add magic number to the firmware image
            if (!image.Take(4).All(b => b == 0xFF))
            {
                // Images not starting with four 0xFF bytes get them prepended, so the magic-number
                // word stays erased until the final marking step.
                var newImage = new Byte[image.Length + 4];
                newImage[0] = 0xFF; newImage[1] = 0xFF; newImage[2] = 0xFF; newImage[3] = 0xFF;
                image.CopyTo(newImage, 4);
                image = newImage;
            }

            // Progress split: erase takes the first 25 %, programming up to 83 %, verification the
            // rest. For 0 to 100 the steps end at 25, 83 and 100.
            var delta = progressEnd - progressStart;
            var progressErased = progressStart + delta * 0.25f;
            var deltaErased = progressErased - progressStart;
            var progressProgrammed = progressStart + delta * 0.83f;
            var progressProgramRange = progressProgrammed - progressErased;
            // Maps with an alternate image are written there; the others overwrite the factory
            // image.
            var startAddress = ReadWord(_globalMapInfoStartAddress + (this.SupportsAlternateImage ? AddressAlternateImagePointer : AddressFactoryImagePointer));
            // An all-ones pointer is erased flash and points at no image.
            if (startAddress == 0xFFFF_FFFF)
                throw new TamException("Illegal start address to firmware image.");
            // Protect runs in the finally block, so the flash is protected again even after a
            // failure or cancellation.
            _memory.Unprotect();
            try
            {
                // Erase everything the image occupies.
                progress.ThrowIfCancellationRequested();
                progress.Report(progressStart, "Erasing the current firmware…");
                // Uses the largest erase block the chip supports: 64 KiB, then 32 KiB, then 4 KiB.
                var logState = _memory.SupportsEraseBlock64k ? 16 : _memory.SupportsEraseBlock32k ? 15 : _memory.SupportsEraseBlock4k ? 12 : 0;
                if (logState == 0)
                    throw new NotImplementedException("Flash erase not implemented.");
                var blockSize = 1U << logState;
                var alignedStartAddress = startAddress - (startAddress & (UInt32.MaxValue ^ blockSize - 1));
                var adjustedImageLength = image.Length - ((Int32)blockSize - (Int32)alignedStartAddress);
                var blockCount = adjustedImageLength >> logState;
                if (blockCount << logState < adjustedImageLength) blockCount++;
                // One more block covers an image that crosses a block boundary.
                ++blockCount; // example: Image 64 KiB at beginning of a 64 KiB block rounded to
                // 128 KiB (would be 1 block exactly, but is 2 because of alignment)

                for (var i = 0; i < blockCount; i++)
                {
                    progress.Report(progressStart + deltaErased * i / blockCount);
                    // Each erase address steps from the image start by one block size.
                    var address = startAddress + (UInt32)(i << logState);
                    switch (logState)
                    {
                        case 12:
                            _memory.EraseBlock4k(address);
                            break;
                        case 15:
                            _memory.EraseBlock32k(address);
                            break;
                        case 16:
                            _memory.EraseBlock64k(address);
                            break;
                    }
                }
                progress.Report(progressErased, "Deleting the current firmware done.");

                // Program the image.
                progress.ThrowIfCancellationRequested();
                progress.Report(progressErased, "Downloading the new firmware…");
                _memory.Program(startAddress, false,
                    (pageIndex, pageCount) => progress.Report(progressErased + progressProgramRange * pageIndex / pageCount),
                    image);
                progress.Report(progressProgrammed, "Downloading the new firmware done.");

                // Verify the image read back.
                progress.ThrowIfCancellationRequested();
                progress.Report(progressProgrammed, "Verifying the firmware download…");
                // Read without swapping, matching how the image was programmed.
                var readBack = _memory.ReadArray(startAddress, image.Length, false);
                for (var i = 0; i < image.Length; i++)
                    if (readBack[i] != image[i]) throw new TamException("Verification failed.");

                // Exhibit the image.
                progress.ThrowIfCancellationRequested();
                // The magic number is written only after verification; an interrupted download
                // leaves the first word erased, so the image is not taken as valid.
                _memory.Program(startAddress, _isLsbFirst, null, 0xBA, 0xCA, 0xBA, 0xAB);

                progress.Report(progressEnd, "Verifying the firmware download done.");
                progress.Report(progressEnd, "Please reboot the device to run the new firmware.");
            }
            finally
            {
                // Runs on success, failure and cancellation alike.
                _memory.Protect();
            }
        }
    }
}
