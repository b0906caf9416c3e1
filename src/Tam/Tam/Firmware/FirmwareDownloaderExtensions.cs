/*
 * Builds the obligatory device firmware file query, matching files by product name and two-digit
 * major hardware revision.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Firmware;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware {
	internal static class FirmwareDownloaderExtensions {

		public static FirmwareFileQuery LegacyFileQuery(this FirmwareDownloader downloader) {
			var flashArea = (ITamFlashArea)downloader.Target;
			var productInfo = flashArea.ProductInfo;
			// Example: product "X" with major revision 3 yields the pattern "X_HR03_*".
			var range = FormattableString.Invariant($@"{productInfo.Name}_HR{flashArea.MajorRevision:D2}_*");
			return new FirmwareFileQuery(downloader, FirmwareFileQuery.Relevance.Obligatory, "device", null, range, null, null, false);
		}
	}
}
