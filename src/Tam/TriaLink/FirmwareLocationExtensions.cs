/*
 * Compares two firmware locations by their two lowest bits only.
 */
namespace Melbenex.TriaLink {

	internal static class FirmwareLocationExtensions {

		internal static bool RawEquals(this FirmwareLocation location1, FirmwareLocation location2) =>
			((int)location1 & 0b0011) == ((int)location2 & 0b0011);

	}
}
