/*
 * Shows a 64-bit register as a PhysicalAddress. Read formats the register value, while Write and
 * CheckValue both run Parse, so checking a value raises the same ArgumentException that writing it
 * would. Parse fills the two upper bytes with zero, so whatever those bytes held is hidden by
 * Format and written back as zero.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;

namespace Melbenex.Tam.Registers {
  partial class MacAddressRegisterValueConverter {
    /// <summary>The number of octets of a MAC address.</summary>
    private const int OctetCount = 6;

    private readonly ITamReadonlyRegister<ulong> _register;

    /// <summary>
    /// Initializes a converter showing the 64-bit <paramref name="register"/> as MAC address; the
    /// octets are the six low bytes in memory order.
    /// </summary>
    /// <param name="register">The register holding the address.</param>
    public MacAddressRegisterValueConverter(ITamReadonlyRegister<ulong> register) {
      _register = register ?? throw new ArgumentNullException(nameof(register));
    }

    private partial class PrettyPhysicalAddress {
      public PrettyPhysicalAddress(byte[] address) : base(address) {
      }
    }

    /// <summary>
    /// BitConverter uses the machine byte order, so on a little-endian machine 0x00005E4D3C2B1A00
    /// gives the octets 00-1A-2B-3C-4D-5E.
    /// </summary>
    internal static PhysicalAddress Format(ulong value) =>
      new PrettyPhysicalAddress(BitConverter.GetBytes(value).Take(OctetCount).ToArray());

    internal static ulong Parse(object value) {
      byte[] octets;
      switch (value) {
        case PhysicalAddress address:
          octets = address.GetAddressBytes();
          break;
        case string text:
          try {
            // An empty part raises FormatException, and a part above FF, such as unseparated text,
            // raises OverflowException; both are rethrown as ArgumentException.
            octets = text.Split(':', '-').Select(part => byte.Parse(part, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture)).ToArray();
          } catch (FormatException exc) {
            throw new ArgumentException("Expected a MAC address of six hexadecimal octets, e.g. 00:1A:2B:3C:4D:5E.", nameof(value), exc);
          } catch (OverflowException exc) {
            throw new ArgumentException("Expected a MAC address of six hexadecimal octets, e.g. 00:1A:2B:3C:4D:5E.", nameof(value), exc);
          }
          break;
        default:
          throw new ArgumentException("Value must be a MAC address or its text.", nameof(value));
      }
      if (octets.Length != OctetCount) {
        throw new ArgumentException("Expected a MAC address of six octets.", nameof(value));
      }
      // The six octets fill the low six bytes in memory order, and the last two bytes stay zero.
      var bytes = new byte[sizeof(ulong)];
      octets.CopyTo(bytes, 0);
      return BitConverter.ToUInt64(bytes, 0);
    }

    /// <inheritdoc/>
    public override Type ValueType => typeof(PhysicalAddress);

    /// <inheritdoc/>
    public override object Read() => Format(_register.Read());

    /// <inheritdoc/>
    public override void Write(object value) {
      // A read-only register is refused before Parse runs, so an invalid value written to it gives
      // NotSupportedException rather than ArgumentException.
      if (!(_register is ITamRegister<ulong> writable)) {
        throw new NotSupportedException("Cannot assign a value to read-only registers.");
      }
      writable.Write(Parse(value));
    }

    /// <inheritdoc/>
    public override void CheckValue(object value) => Parse(value);

    /// <inheritdoc/>
    public override object Format(object value) {
      if (!(value is ulong raw)) {
        throw new ArgumentException("Value must be of type ulong.", nameof(value));
      }
      return Format(raw);
    }
  }
}
