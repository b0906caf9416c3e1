using System;
using System.Globalization;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Provides a type converter for registers of type <see cref="Guid"/>. The value type of the read-only <see cref="_integerArray"/> must be <see cref="int"/>.
	/// </summary>
	public sealed class GuidRegisterValueConverter : RegisterValueConverter
	{
		/// <summary>
		/// The register to retrieve the write access to.
		/// </summary>
		private readonly TamRegisterArrayBase<int> _integerArray;
		private const int BYTES_PER_WORD = 4;
		private const int WORDS_PER_GUID = 4;

		/// <summary>
		/// Initializes a new instance of the <see cref="GuidRegisterValueConverter"/> class.
		/// </summary>
		/// <param name="integerArray">The register providing the GUID.</param>
		public GuidRegisterValueConverter(TamRegisterArrayBase<int> integerArray) {
			if (integerArray == null) {
				throw new ArgumentNullException(nameof(integerArray));
			}

			if (integerArray.Length != WORDS_PER_GUID) {
				throw new ArgumentException("Wrong array length", nameof(integerArray));
			}

			_integerArray = integerArray;
		}

		private static Guid ParseRegisterValues(int[] values) {
			// Format accepts an array of any length, but the Guid constructor throws unless it is
			// given exactly 16 bytes.
			var bytes = new byte[values.Length * BYTES_PER_WORD];

			for (var i = 0; i < values.Length; i++) {
				var word = new TamValue32(values[i]);
				var baseIndex = i * BYTES_PER_WORD;
				for (var byteIndex = 0; byteIndex < BYTES_PER_WORD; byteIndex++) {
					// Byte order follows TamValue32's indexer and has to mirror the 4-byte
					// constructor used in Split.
					bytes[baseIndex + byteIndex] = word[byteIndex];
				}
			}

			return new Guid(bytes);
		}

		private int[] Split(object value) {
			if (value == null)
				value = Guid.Empty;

			if (value.GetType() != ValueType)
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Expected instance of type {0}, but found type {1}.", ValueType.Name, value.GetType().Name), nameof(value));

			var guid = (Guid)value;
			var ints = new int[_integerArray.Length];
			// ToByteArray returns 16 bytes, one group of 4 per word. This assumes the array length
			// of 4 that the constructor enforces.
			var bytes = guid.ToByteArray();

			for (var i = 0; i < ints.Length; i++) {
				var baseIndex = i * BYTES_PER_WORD;
				ints[i] = (int)new TamValue32(bytes[baseIndex], bytes[baseIndex + 1], bytes[baseIndex + 2], bytes[baseIndex + 3]);
			}

			return ints;
		}

		/// <summary>
		/// Gets the type the registers contains.
		/// </summary>
		public override Type ValueType => typeof(Guid);

		/// <summary>
		/// Reads the register values and converts them into a GUID.
		/// </summary>
		/// <returns></returns>
		public override object Read() {
			var values = _integerArray.Read();
			return ParseRegisterValues(values);
		}

		/// <summary>
		/// Writes the new value to the register.
		/// </summary>
		public override void Write(object value) {
			if (!(_integerArray is TamArray<int> targetRegister))
				throw new NotSupportedException("Cannot assign a prepare value to readonly registers.");

			targetRegister.Write(Split(value));
		}

		/// <summary>
		/// Checks the assigned value.
		/// </summary>
		public override void CheckValue(object value) => Split(value);

		/// <summary>
		/// Converts an array of integers into a GUID.
		/// </summary>
		public override object Format(object value) {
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
