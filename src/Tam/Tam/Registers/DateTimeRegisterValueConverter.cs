using System;
using System.Globalization;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Provides a type converter for registers of type <see cref="DateTime"/>. The value type of the read-only <see cref="_integerArray"/> must be <see cref="int"/>.
	/// </summary>
	public sealed class DateTimeRegisterValueConverter : RegisterValueConverter
	{
		/// <summary>
		/// The register to retrieve the write access to.
		/// </summary>
		private readonly TamRegisterArrayBase<int> _integerArray;

		/// <summary>
		/// The number of registers in the array.
		/// </summary>
		private const int WORDS_PER_DATETIME = 2;

		/// <summary>
		/// Initializes a new instance of the <see cref="DateTimeRegisterValueConverter"/> class.
		/// </summary>
		/// <param name="integerArray">The register providing the date and time.</param>
		public DateTimeRegisterValueConverter(TamRegisterArrayBase<int> integerArray)
		{
			if (integerArray == null)
				throw new ArgumentNullException(nameof(integerArray));
			if (integerArray.Length != WORDS_PER_DATETIME)
				throw new ArgumentException($"The DateTime register array has wrong dimensions.", nameof(integerArray));

			_integerArray = integerArray;
		}

		private static DateTime ParseRegisterValues(int[] values) {
			// Word 0 is the low 32 bits. It is cast to uint so its sign does not reach the high
			// word. For example, {-1, 0} gives 4294967295 ticks.
			var raw = ((long)values[1] << 32) + (uint)values[0];

			// Values outside the DateTime range are clamped instead of throwing. Negative raw
			// values give MinValue.
			if (raw < DateTime.MinValue.Ticks) {
				return DateTime.MinValue;
			}

			if (raw > DateTime.MaxValue.Ticks) {
				return DateTime.MaxValue;
			}

			return new DateTime(raw, DateTimeKind.Utc);
		}

		private int[] Split(object value)
		{
			if (value == null)
				value = DateTime.MinValue;

			if (value.GetType() != ValueType)
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Expected instance of type {0}, but found type {1}.", ValueType.Name, value.GetType().Name), nameof(value));

			// Local and unspecified times are converted to UTC. Read always returns a Utc kind.
			var dateTime = ((DateTime)value).ToUniversalTime();
			var raw = dateTime.Ticks;
			// The words are stored low word first, the inverse of ParseRegisterValues.
			return [(int)raw, (int)(raw >> 32)];
		}

		/// <summary>
		/// Gets the type the registers contains.
		/// </summary>
		public override Type ValueType => typeof(DateTime);

		/// <summary>
		/// Reads the register values and converts them into a date and time.
		/// </summary>
		/// <returns></returns>
		public override object Read() {
			var values = _integerArray.Read();
			return ParseRegisterValues(values);
		}

		/// <summary>
		/// Writes the new value to the register.
		/// </summary>
		public override void Write(object value)
		{
			if (!(_integerArray is TamArray<int> targetRegister))
				throw new NotSupportedException("Cannot assign a prepare value to readonly registers.");
			targetRegister.Write(Split(value));
		}

		/// <summary>
		/// Checks the assigned value.
		/// </summary>
		public override void CheckValue(object value) => Split(value);

		/// <summary>
		/// Converts an array of integers into a date and time.
		/// </summary>
		public override object Format(object value)
		{
			if (value == null) {
				throw new ArgumentNullException(nameof(value));
			}

			if (!(value is int[] values)) {
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Value must be of type {0}, but was of type {1}.", typeof(int[]).Name, value.GetType().Name), nameof(value));
			}

			return ParseRegisterValues(values);
		}
	}
}
