namespace Melbenex.Tam.Registers {
  using System;
  using System.Net;

  /// <summary>
  /// Represents a Ipv4 address <see cref="RegisterValueConverter"/> that converts a UDINT IP address to a <see cref="IPAddress"/>.
  /// </summary>
  public class Ipv4AddressRegisterValueConverter : RegisterValueConverter {
    private readonly ITamReadonlyRegister<uint> _register;

    /// <summary>
    /// Initializes a new instance of the <see cref="Ipv4AddressRegisterValueConverter"/> class.
    /// </summary>
    /// <param name="register">The assigned register.</param>
    /// <exception cref="ArgumentNullException"><paramref name="register"/> is <c>null</c>.</exception>
    public Ipv4AddressRegisterValueConverter(ITamReadonlyRegister<uint> register) {
      // Writability is decided later by the register's runtime type, so read-only registers are
      // accepted here.
      _register = register ?? throw new ArgumentNullException(nameof(register));
    }

    /// <summary>
    /// Gets the type of the value this converter instance accepts so be written.
    /// </summary>
    /// <value>The type of the value.</value>
    public override Type ValueType => typeof(System.Net.IPAddress);

    /// <summary>
    /// Reads the specified register data from the device.
    /// </summary>
    /// <returns>The read value.</returns>
    public override object Read() {
      return Format(_register.Read());
    }

    /// <summary>
    /// Writes the specified value to the device.
    /// </summary>
    /// <param name="value">The value to write.</param>
    /// <exception cref="ArgumentException"><paramref name="value"/> is not a <see cref="IPAddress"/>.</exception>
    /// <exception cref="NotSupportedException">The assigned register is read-only.</exception>
    public override void Write(object value) {
      // Write works only when the register also implements ITamRegister<uint>; otherwise the
      // converter is read-only.
      if (!(_register is ITamRegister<uint> register)) {
        throw new NotSupportedException("Cannot assign a value to read-only registers.");
      }

      register.Write(Parse(value));
    }

    /// <summary>
    /// Checks the specified value if it complies with the conversions necessary for <see cref="ITamRegister.Write"/>.
    /// </summary>
    /// <param name="value">The value to check.</param>
    /// <exception cref="ArgumentException"><paramref name="value"/> is not a <see cref="IPAddress"/>.</exception>
    public override void CheckValue(object value) {
      Parse(value);
    }

    /// <summary>
    /// Converts the specified register value into an <see cref="IPAddress"/>.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns>
    /// The <see cref="IPAddress"/> represented by <paramref name="value"/>.
    /// </returns>
    /// <exception cref="ArgumentException"><paramref name="value"/> is not a <see cref="uint"/>.</exception>
    public override object Format(object value) {
      // A null value also fails this type test, so it raises ArgumentException rather than
      // ArgumentNullException.
      if (!(value is uint u)) {
        throw new ArgumentException("Value must be of type uint.", nameof(value));
      }

      return Format(u);
    }

    internal static IPAddress Format(uint value) {
      return new IPAddress(BitConverter.GetBytes(value));
    }

    internal static uint Parse(object value) {
      if (!(value is IPAddress ip)) {
        throw new ArgumentException("Expected IPAddress instance.", nameof(value));
      }

      return BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
    }

  }
}
