/*
 * Shows a Version revision as text: the major number followed by the minor number as formatted by
 * ProductInfo.FormatMinorRevision.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.Tam.Firmware;

namespace Melbenex.Firmware {

	/// <summary>
	/// Converter from Version to string.
	/// </summary>
	internal sealed class ProductRevisionConverter : TypeConverter {

		/// <summary>
		/// String is reported as a convertible source in addition to whatever the base converter
		/// accepts.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
			base.CanConvertFrom(context, sourceType) || (sourceType == typeof(string));

		/// <summary>
		/// Other destination types or non-Version values fall back to the base conversion.
		/// </summary>
		public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType
		) =>
			destinationType == typeof(string) && value is Version revision ?
			$"{revision.Major}{ProductInfo.FormatMinorRevision(revision.Minor)}" :
			base.ConvertTo(context, culture, value, destinationType);
	}
}
