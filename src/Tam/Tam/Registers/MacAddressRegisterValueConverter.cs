/*
 * Formats a physical address as colon-separated, uppercase, two-digit hex octets, or as a fixed
 * message when it has no bytes.
 */
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using Melbenex.Diagnostics;

namespace Melbenex.Tam.Registers {
  /// <summary>
  /// Converts MAC addresses.
  /// </summary>
  public sealed partial class MacAddressRegisterValueConverter : RegisterValueConverter {
    private partial class PrettyPhysicalAddress : PhysicalAddress {
      public override string ToString() {
        byte[] octets = GetAddressBytes();
        // Example: the bytes 0x00, 0x1A and 0xFF give "00:1A:FF". A null or empty array gives the
        // MacAddressIsNull text.
        return octets == null || octets.Length == 0 ? Strings.MacAddressIsNull :
          string.Join(":", octets.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
      }
    }
  }
}
