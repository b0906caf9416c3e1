using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace Melbenex.Firmware.Composition {
	/// <summary>
	/// Supports claiming firmware archive entries, assuming that the instance being dealt with is the same.
	/// </summary>
	internal class FirmwareSnippetProvider {

		readonly ZipArchive _archive;
		/// <summary>
		/// Entries are kept by index, so claims assume the same archive with its entry list
		/// unchanged.
		/// </summary>
		readonly HashSet<int> _claimedEntries = new HashSet<int>();

		/// <summary>
		/// Adds a new firmware archive to claim entries on.
		/// </summary>
		public FirmwareSnippetProvider(ZipArchive archive) {
			_archive = archive ?? throw new ArgumentNullException(nameof(archive));
		}

		/// <summary>
		/// Claims all matching entries.
		/// </summary>
		public void Claim(IEnumerable<FirmwareRange> ranges) {
			var entryCount = _archive.Entries.Count;
			foreach (var range in ranges) {
				for (var i = 0; i < entryCount; i++) {
					// A range can match several entries, and one entry can be claimed by several
					// ranges only once.
					if (range.Matches(_archive.Entries[i])) {
						_claimedEntries.Add(i);
					}
				}
			}
		}

		/// <summary>
		/// Collects all firmware information that has to be flashed.
		/// </summary>
		public IEnumerable<FirmwareInfo> GetInfo()
			=> from entryIndex in _claimedEntries
			   select _archive.Entries[entryIndex] into entry
			   where entry.CompressedLength > 0
			   from match in FirmwareRange.FileRegex.Match(entry.Name).ConvertToIEnumerable()
			   let firmwareType = match.Groups[FirmwareRange.CaptureFirmwareType].Value
			   let hardwareCompatibility = match.Groups[FirmwareRange.CaptureHardwareCompatibility].Value
			   let firmwareRelease = match.Groups[FirmwareRange.CaptureFirmwareRelease].Value
			   let featureSet = FirmwareRange.FileFeatureSet(match)
			   let firmwareIds = match.Groups[FirmwareRange.CaptureFirmwareIds].Value
			   orderby firmwareType, hardwareCompatibility, featureSet, firmwareRelease, firmwareIds
			   select new FirmwareInfo(
				firmwareType,
				byte.Parse(hardwareCompatibility),
				SemanticVersionExtensions.ParseBackwardsCompatible(firmwareRelease),
				featureSet,
				firmwareIds == string.Empty
				? FirmwareRegister.Empty
				: new FirmwareRegister(firmwareIds.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries)),
				entry.Open());
	}
}
