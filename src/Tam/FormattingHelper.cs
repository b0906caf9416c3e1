using System;
using System.ComponentModel;

namespace Melbenex
{
	/// <summary>
	/// Provides formatting extensions.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static class FormattingHelper
	{
		/// <summary>
		/// Determines whether a type is a floating point type.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns>
		///   <see langword="true"/> if the value represents a floating point
		///   type (<see cref="float"/>, <see cref="double"/>); otherwise
		///   <see langword="false"/>.
		/// </returns>
		public static bool IsFloatingPoint(object value) =>
			value is float || value is TriaLink.Float40 || value is double;

		/// <summary>
		/// Converts a <see cref="Object"/> to a formatted
		/// <see cref="String"/>.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <param name="formatProvider">A format provider.</param>
		/// <returns>
		///   A string; <see cref="String.Empty"/> if <paramref name="value"/>
		///   is <see langword="null"/>.
		/// </returns>
		public static string ToString(object value, IFormatProvider formatProvider) {
			// The cast happens before the null check, but a null value never reaches a use of it
			// because the method returns first.
			var formattable = value as IFormattable;
			if (value == null) {
				return String.Empty;
			}
			// Floating point values, including Float40, are formatted with "r" so that parsing the
			// text gives back the same value. This step assumes each such type implements
			// IFormattable.
			if (IsFloatingPoint(value)) {
				return formattable.ToString("r", formatProvider); // Format specifier "r" : round-trip
			}
			// Enums are checked before the general IFormattable case. Otherwise Enum.ToString
			// would skip the type converter and any display names it supplies.
			if (value.GetType().IsEnum) {
				return EnumToString((Enum)value);
			}
			if (formattable != null) {
				return formattable.ToString(format: null, formatProvider: formatProvider);
			}
			// Covers values that don't implement IFormattable. The provider is passed along,
			// though such values may ignore it.
			return string.Format(formatProvider, "{0}", value);
		}

		/// <summary>
		/// Converts an <see cref="Enum"/> value to its representation as
		/// <see cref="string"/>.
		/// </summary>
		/// <param name="enumType">
		///   An enumeration <see cref="Type"/>.
		/// </param>
		/// <param name="context">
		///   An optional context for the conversion.
		/// </param>
		/// <param name="value">An enumeration value.</param>
		/// <returns>
		///   A string value representing <paramref name="value"/> or the
		///   result from <see cref="Enum.ToString()"/>, if the value is
		///   undefined.
		/// </returns>
		public static string EnumToString(Type enumType, ITypeDescriptorContext context, object value) =>
			Enum.IsDefined(enumType, value)
				? TypeDescriptor
					.GetConverter(enumType)
					.ConvertToString(context, null, value)
				: value.ToString();

		/// <summary>
		/// Converts an <see cref="Enum"/> value to its representation as
		/// <see cref="string"/>.
		/// </summary>
		/// <param name="enumType">
		///   An enumeration <see cref="Type"/>.
		/// </param>
		/// <param name="value">An enumeration value.</param>
		/// <returns>
		///   A string value representing <paramref name="value"/> or the
		///   result from <see cref="Enum.ToString()"/>, if the value is
		///   undefined.
		/// </returns>
		public static string EnumToString(Type enumType, object value) =>
			EnumToString(enumType, null, value);

		/// <summary>
		/// Converts an <see cref="Enum"/> value to its representation as
		/// <see cref="string"/>.
		/// </summary>
		/// <param name="value">An enumeration value.</param>
		/// <returns>
		///   A string value representing <paramref name="value"/> or the
		///   result from <see cref="Enum.ToString()"/>, if the value is
		///   undefined.
		/// </returns>
		public static string EnumToString(object value) =>
			EnumToString(value.GetType(), null, value);
	}
}
