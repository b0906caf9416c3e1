using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Melbenex.TriaLink {

    /// <summary>
    /// Handles the conversion of <see cref="ProductType"/> collections to and from other representations,
    /// for use by configuration files and property bags.
    /// </summary>
    sealed class ProductTypeCollectionConverter : TypeConverter {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(string)) {
                // Same format as ProductTypeConverter: names joined by single spaces, or "none"
                // for an empty collection.
                if (value is IEnumerable<ProductType> pts) {
                    return pts.Any() ? string.Join(" ", pts) : "none";
                }
                // Values that are not ProductType collections fall back to the base conversion.
                return base.ConvertTo(context, culture, value, destinationType);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
