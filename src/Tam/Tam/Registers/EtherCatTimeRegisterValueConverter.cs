namespace Melbenex.Tam.Registers {
  using System;
  using System.Globalization;

  /// <summary>
  /// Represents a <see cref="RegisterValueConverter"/> that reinterprets registers whose <see cref="ITamRegister.ValueType"/> is declared as UDINT but are used by EtherCAT to identify the timestamp when an error has occurred.
  /// </summary>
  public sealed class EtherCatTimeRegisterValueConverter : RegisterValueConverter {
    /// <summary>
    /// The time base is 2000-01-01 UTC, not the .NET epoch, so register values are offsets from
    /// that point.
    /// </summary>
    private static readonly long UniversalZeroPoint = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;

    private readonly ITamReadonlyRegister<long> _register;

    private string Format(long value) {
      var time = DeserializeEtherCatTime(value);
      // The default DateTime from a zero register is shown as "n/a" instead of a time.
      return time == default(DateTime) ? "n/a" : time.ToLocalTime().ToLongTimeString();
    }

    /// <summary>
    /// Deserializes a value to a <see cref="DateTime"/> value.
    /// </summary>
    /// <param name="value">The value of the EtherCAT register.</param>
    public static DateTime DeserializeEtherCatTime(long value) {
      // The register counts nanoseconds and DateTime ticks are 100 ns, hence the division by 100;
      // the remainder below 100 ns is dropped. For example, 1,000,000,000 becomes 10,000,000
      // ticks, which is 2000-01-01 00:00:01 UTC. Zero means no timestamp and maps to default.
      return value == 0 ? default : new DateTime(UniversalZeroPoint + (value / 100), DateTimeKind.Utc);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EtherCatTimeRegisterValueConverter"/> class.
    /// </summary>
    /// <param name="register">The assigned register.</param>
    /// <exception cref="ArgumentNullException"><paramref name="register"/> is <c>null</c>.</exception>
    /// <exception cref="NotSupportedException">
    /// <paramref name="register"/> is a writable register.
    /// </exception>
    public EtherCatTimeRegisterValueConverter(ITamReadonlyRegister<long> register) {
      if (register == null) {
        throw new ArgumentNullException(nameof(register));
      }

      // Writable registers are refused because this converter cannot turn a time string back into
      // a register value.
      if (register is ITamRegister<long>) {
        throw new NotSupportedException($"{nameof(EtherCatTimeRegisterValueConverter)} only supports read-only registers.");
      }

      _register = register;
    }

    /// <summary>
    /// Gets the type of the value this converter instance accepts to be written.
    /// </summary>
    /// <value>The type of the value.</value>
    public override Type ValueType => typeof(string);

    /// <summary>
    /// Reads the specified register data from the device.
    /// </summary>
    /// <returns>The read value.</returns>
    public override object Read() {
      return Format(_register.Read());
    }

    public override void Write(object value) {
      throw new NotSupportedException();
    }

    public override void CheckValue(object value) {
      throw new NotSupportedException();
    }

    public override object Format(object value) {
      if (value == null) {
        throw new ArgumentNullException(nameof(value));
      }

      // Only a boxed long is accepted; int or ulong values are refused, even when they are in
      // range.
      if (!(value is long r)) {
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Value must be of type {0}, but was of type {1}.", typeof(long).Name, value.GetType().Name), nameof(value));
      }

      return Format(r);
    }
  }
}
