namespace Melbenex.TriaLink {

	using System;
	using System.ComponentModel;
	using System.Globalization;

	class Float40TypeConverter : DoubleConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
			(sourceType.GetInterface("IConvertible") != null) || base.CanConvertFrom(context, sourceType);

		public override bool CanConvertTo(ITypeDescriptorContext context, Type t) =>
			(t.GetInterface("IConvertible") != null) || base.CanConvertTo(context, t);

		/// <summary>
		/// Strings are IConvertible, so they are parsed here rather than by the base converter;
		/// magnitudes beyond the 40-bit range raise OverflowException.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
			(value is IConvertible) ? new Float40(Convert.ToDouble(value, culture)) : base.ConvertFrom(context, culture, value);

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) =>
			(destinationType.GetInterface("IConvertible") != null) ? Convert.ChangeType(value, destinationType, culture) : base.ConvertTo(context, culture, value, destinationType);
	}
}
