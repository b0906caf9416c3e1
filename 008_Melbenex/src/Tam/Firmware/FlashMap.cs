using System;
using System.IO;
using System.Linq;
using Melbenex.Firmware;
using Melbenex.FirmwareMIMO;
using Melbenex.IO;
using Melbenex.Tam.Periphery;
using Melbenex.TriaLink;
namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// A flash data organization allowing for efficient firmware management.
    /// </summary>
    abstract partial class FlashMap
    {
        /// <summary>
        /// Gets a value indicating whether this instance supports alternate firmware.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance supports alternate firmware; otherwise, <c>false</c>.
        /// </value>
        public abstract bool SupportsAlternateImage { get; }
        /// <summary>
        /// Create the appropriate schema given the map version.
        /// </summary>
        /// <param name="memory">The memory.</param>
        /// <param name="parameters">The validation parameters.</param>
        /// <returns>
        /// The flash map supporting the map version of the memory.
        /// </returns>
        public static FlashMap Create(IFlashRom memory, IFlashValidationParameters parameters)
        {
            // The first known map whose version matches is used. First throws
            // InvalidOperationException when no map supports the memory's version.
            var knownMapId = (from map in KnownMaps where map.SupportsVersion((uint)memory.MapVersion) select map).First();
            return knownMapId.Create(memory, parameters);
        }
        /// <summary>
        /// Gets the firmware ID.
        /// </summary>
        /// <value>
        /// The hardware ID.
        /// </value>
        public uint Id { get; }

        /// <summary>
        /// Returns a value indicating whether the flash map supports the given version.
        /// </summary>
        /// <param name="mapVersion">The map version as read from the
        /// <see cref="IFlashRom.MapVersion"/> property of an  
        /// <see cref="IFlashRom"/> implementation.</param>
        /// <returns>
        /// <see langword="true"/> if supported, <see langword="false"/> otherwise.
        /// </returns>
        bool SupportsVersion(uint mapVersion) => MapVersion == mapVersion;

        /// <summary>
        /// Programs the flash memory.
        /// </summary>
        /// <param name="image">The firmware image.</param>
        /// <param name="progress">The progress status.</param>
        /// <param name="progressStart">The start percentage.</param>
        /// <param name="progressEnd">The end percentage.</param>
        public void Program(byte[] image, ICancelableProgress<FirmwareProgressState> progress, float progressStart, float progressEnd)
        {
            // The first half of the progress range is given to erasing. Each erased group adds
            // 1/60 of the remaining span. For example, with start 0 and end 100, erasing starts at
            // 50 and each group adds about 0.83.
            var progressErased = progressStart + (progressEnd - progressStart) / 2;
            var progressProgramRange = (progressEnd - progressErased) / 60;
            GroupsToErase.ForEach((pageIndex, pageCount) =>
            {
                Memory.ErasePageRange(pageIndex, pageCount);
                progress?.Report(FirmwareProgressState.Erasing, progressErased += progressProgramRange);
            });
            // Each range is programmed at its own offset with just its slice of the image. The
            // offset and length are cast to int, so each must fit in an int.
            ProgramRanges.Process(image, Memory.PageSize, range => Memory.ProgramRange(range.Offset, image.Skip((int)range.Offset).Take((int)range.Length).ToArray()));
        }
    }
}
