using System;
using System.Globalization;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Provides a type converter for registers of enum type. The type of the read-only <see cref="_enumRegister"/>
	/// register must be an actual enum or <see cref="int"/>. <typeparamref name="TEnum"/> must be an enum type
	/// or <see cref="int"/>.
	/// </summary>
	public sealed class ExtendedEnumRegisterValueConverter<TEnum> : RegisterValueConverter
		where TEnum : struct, IConvertible, IComparable, IFormattable {

		/// <summary>
		/// The registers providing the values.
		/// </summary>
		private readonly ITamReadonlyRegister _enumRegister;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExtendedEnumRegisterValueConverter{TEnum}"/> class.
		/// </summary>
		/// <param name="enumRegister">The register providing the enum value.</param>
		public ExtendedEnumRegisterValueConverter(ITamReadonlyRegister enumRegister) {
			// The check on the type parameter runs at runtime because the generic constraint
			// cannot require an enum.
			if (!typeof(TEnum).IsEnum)
				throw new NotSupportedException("TEnum must be an enumeration.");
			if (enumRegister == null)
				throw new ArgumentNullException(nameof(enumRegister));
			// Writable registers are rejected, which is why Write always throws.
			if (enumRegister is ITamRegister)
				throw new ArgumentException("Register must be readonly.", nameof(enumRegister));
			if (!enumRegister.ValueType.IsEnum && enumRegister.ValueType != typeof(int))
				throw new ArgumentException("Register " + enumRegister.Name + " must have an enumeration value type (or int). Instead, it has value type " + enumRegister.ValueType.Name + ".", nameof(enumRegister));

			_enumRegister = enumRegister;
		}

		private object GetValue(object rawValue) {
			// A defined member of the register's own enum passes through unchanged. Any other
			// value is cast to TEnum, which throws InvalidCastException unless the boxed type is
			// TEnum itself.
			if (_enumRegister.ValueType.IsEnum && Enum.IsDefined(_enumRegister.ValueType, rawValue))
				return rawValue;
			else
				return (TEnum)rawValue;
		}

		/// <summary>
		/// Gets the value of the remote register the <paramref name="value"/> belongs to.
		/// </summary>
		public object GetValue(TEnum value) {
			// Undefined TEnum values are converted to the register's type by their integer value.
			if (typeof(TEnum).IsEnum && Enum.IsDefined(typeof(TEnum), value))
				return value;
			else
				return Enum.ToObject(_enumRegister.ValueType, value.ToInt32(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Gets the type the registers contains.
		/// </summary>
		public override Type ValueType => typeof(object);

		/// <summary>
		/// Returns the value of the register.
		/// </summary>
		/// <returns>The value of the register.</returns>
		public override object Read()
		{
			var register = _enumRegister;
			var raw = register.ReadAsObject();
			return GetValue(raw);
		}

		/// <summary>
		/// Cannot be called.
		/// </summary>
		public override void Write(object value) => throw new NotSupportedException("Cannot assign a value to readonly registers.");

		/// <summary>
		/// Ensures that <paramref name="value"/> is an integer.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is <c>null</c>.</exception>
		public override void CheckValue(object value)
		{
			if (value == null)
				throw new ArgumentNullException(nameof(value));

			var type = value.GetType();
			if (!type.IsEnum && type != typeof(int))
				throw new ArgumentException($"Value type must be enumeration (or int). Instead, its a {type.Name}.", nameof(value));
		}

		/// <summary>
		/// Must be called on an incoming value before writing it to the remote register.
		/// </summary>
		/// <param name="value">The value to drive.</param>
		/// <returns>The value as the remote register expects it. Must be passed to <see cref="ITamRegister.WriteAsObject"/>.</returns>
		/// <exception cref="ArgumentException"><paramref name="value"/> is not of the same type as the encapsulated register contains.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is <c>null</c>.</exception>
		public override object Format(object value) {
			if (value == null)
				throw new ArgumentNullException(nameof(value));

			var regType = _enumRegister.ValueType;
			var providedType = value.GetType();
			// The value must have exactly the register's type. An int is accepted only when the
			// register's type is int.
			if (providedType != regType)
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Value must be of type {0}, but was of type {1}.", regType.Name, providedType.Name), nameof(value));

			return GetValue(value);
		}
	}
}
