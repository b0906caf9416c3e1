using System;
using Melbenex.Diagnostics;
using Melbenex.TriaLink;
using System.Linq;
using System.Globalization;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Provides a type converter for universal registers - a widely used register type.
	/// The universal register provides the integer value of the register, which is then
	/// displayed in the given format on the user interface.
	/// </summary>
	[RegisterUnitDisplay("Melbenex.Tam.UI.UniversalRegisterUnitCell, Tam.UI")]
	public sealed class UniversalRegisterValueConverter : RegisterValueConverter
	{
		private readonly ITamReadonlyRegister<int> _integerRegister;

		/// <summary>
		/// Constructs a new universal register value converter based on AN enum value that serves as type selector.
		/// </summary>
		/// <param name="integerRegister">The integer representation register.</param>
		public UniversalRegisterValueConverter(ITamReadonlyRegister<int> integerRegister) => _integerRegister = integerRegister ?? throw new ArgumentNullException(nameof(integerRegister));

		private ITamRegister<UniversalRegisterType> _formatTypeRegister;
		private bool _formatTypeRegisterQueried;
		private bool _formatTypeCached;
		private UniversalRegisterType _cachedFormatType = UniversalRegisterType.Signed;

		private ITamRegister<UniversalRegisterType> FormatTypeRegister
		{
			get
			{
				if (!_formatTypeRegisterQueried)
				{
					// The format selector is the first register of that type among the same
					// parent's nodes. The search runs once, and a null result is cached too.
					_formatTypeRegister = _integerRegister.Parent.Nodes
						.OfType<ITamRegister<UniversalRegisterType>>()
						.FirstOrDefault();
					_formatTypeRegisterQueried = true;
				}
				return _formatTypeRegister;
			}
		}

		/// <summary>
		/// Gets the format type cached lastly.
		/// </summary>
		public UniversalRegisterType FormatType
		{
			get
			{
				var typeRegister = FormatTypeRegister;
				// The format is read from the device at most once. After a failed read, the
				// default Signed value stays cached and is not read again.
				if (!_formatTypeCached && typeRegister != null)
				{
					try
					{
						_cachedFormatType = typeRegister.Read();
					}
					catch (TamException e)
					{
						Log.Complain("Failed to retrieve universal register format type.", e);
					}
					_formatTypeCached = true;
				}
				return _cachedFormatType;
			}
		}

		internal string Format(
			int value)
		{
			// Float shows the raw bits reinterpreted as a single-precision value, using the
			// invariant culture so it round-trips. Unknown formats fall back to hex.
			return 
				FormatType switch
				{
					UniversalRegisterType.Hex => HexRegisterValueConverter<int>.Format(value),
					UniversalRegisterType.Signed => value.ToString(CultureInfo.CurrentCulture),
					UniversalRegisterType.Float => TamValue32.FromInt32(value).AsSingle.ToString("R", CultureInfo.InvariantCulture),
					_ => HexRegisterValueConverter<int>.Format(value),
				};
		}

		internal int Parse(
			object value)
		{
			int result;
			switch (FormatType)
			{
				case UniversalRegisterType.Hex:
					result = HexRegisterValueConverter<int>.Parse(value);
					break;
				case UniversalRegisterType.Signed:
				{
					// The Signed and Float cases cast the value to string, so a value that is not
					// a string throws InvalidCastException here.
					var stringValue = (string)value;
					try
					{
						result = int.Parse(stringValue, NumberStyles.Integer, CultureInfo.CurrentCulture);
					}
					catch (FormatException fe)
					{
						throw new ArgumentException("Expected integral string.", nameof(value), fe);
					}
					catch (OverflowException oe)
					{
						throw new ArgumentException("Expected 32-bit signed integral string.", nameof(value), oe);
					}
				}
				break;
				case UniversalRegisterType.Float:
				{
					var stringValue = (string)value;
					float floatValue;
					try
					{
						floatValue = float.Parse(stringValue, CultureInfo.InvariantCulture);
					}
					catch (FormatException fe)
					{
						throw new ArgumentException("Expected floating point string.", nameof(value), fe);
					}
					catch (OverflowException oe)
					{
						throw new ArgumentException("Expected single precision floating point string.", nameof(value), oe);
					}
					// The float's bit pattern is stored as is; it is not rounded to an integer.
					result = new TamValue32(floatValue).AsInt32;
					break;
				}
				default:
					result = HexRegisterValueConverter<int>.Parse(value);
					break;
			}
			return result;
		}

		/// <summary>
		/// Sets the universal register format type and updates the register
		/// customization register if available.
		/// </summary>
		public void SetFormatType(UniversalRegisterType formatType)
		{
			// This compares against the current format type, which is read from the device
			// if not yet cached. If the values are equal, nothing is written.
			if (FormatType != formatType)
			{
				_cachedFormatType = formatType;
				var register = FormatTypeRegister;
				register?.Write(formatType);
			}
		}

		/// <summary>
		/// Gets the type the registers contains.
		/// </summary>
		public override Type ValueType => typeof(string);

		/// <summary>
		/// Gets a value indicating whether a list of values is provided, which is the case for the hexadecimal format.
		/// </summary>
		public override bool ProvidesTabularValues => FormatType == UniversalRegisterType.Hex;

		/// <summary>
		/// Reads the register value and formats it according to the format type.
		/// </summary>
		/// <returns></returns>
		public override object Read() => Format(_integerRegister.Read());

		/// <summary>
		/// Writes the new value to the register.
		/// </summary>
		public override void Write(object value)
		{
			if (!(_integerRegister is ITamRegister<int> targetRegister))
				throw new NotSupportedException("Cannot assign a value to read-only registers.");
			targetRegister.Write(Parse(value));
		}

		/// <summary>
		/// Checks the assigned value.
		/// </summary>
		public override void CheckValue(object value) => Parse(value);

		/// <summary>
		/// Converts a logic integer into a string according to the format type.
		/// </summary>
		public override object Format(object value)
		{
			if (!(value is int i))
				throw new ArgumentException("Value must be of integer type.", nameof(value));

			return Format(i);
		}
	}
}
