/*
 * Converts ProductType values to and from strings for property grids and configuration files.
 * Strings resolve by name through ProductType.FromNameInternal and null becomes
 * ProductType.Unknown, while conversion back gives a single type's Name or a space-joined list for
 * collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Melbenex.Firmware;

namespace Melbenex.TriaLink {

    /// <summary>
    /// Handles the conversion of <see cref="ProductType"/> to and from other representations,
    /// for use by configuration files and property bags.
    /// </summary>
    sealed class ProductTypeConverter : ExpandableObjectConverter {

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        /// <summary>
        /// Reuses CanConvertFrom, so string is an accepted destination type just as it is an
        /// accepted source type.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => CanConvertFrom(context, destinationType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value == null)
                return ProductType.Unknown;
            if (value is string stringValue)
                return ProductType.FromNameInternal(stringValue);
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(string)) {
                if (value is ProductType pt)
                    return pt.Name;
                // An empty collection becomes "none"; otherwise each item's ToString text is
                // joined with single spaces.
                if (value is IEnumerable<ProductType> enumeration)
                    return enumeration.Any() ? string.Join(" ", enumeration) : "none";
                // Any other value, null included, yields the name of ProductSpec.Default instead
                // of using base conversion.
                return ProductSpec.Default.Name;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
