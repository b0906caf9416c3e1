/*
 * Lets a property grid expand a ProductInfo into its properties, hiding OptionA and OptionB
 * whenever that option is null on the shown instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.Tam.Firmware;

namespace Melbenex.Firmware {

	/// <summary>
	/// Converter for <see cref="ProductInfo"/>.
	/// </summary>
	internal sealed class ProductInfoConverter : ExpandableObjectConverter {

		public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

		public override PropertyDescriptorCollection GetProperties(
			ITypeDescriptorContext context,
			object value,
			Attribute[] attributes
		) {
			var info = (ProductInfo)value;
			// Properties with other names pass unchanged; the true argument makes the returned
			// collection read-only.
			return new PropertyDescriptorCollection(
				base.GetProperties(context, value, attributes)
				.OfType<PropertyDescriptor>()
				.Where(
					pd =>
						(pd.Name != "OptionA" || info.OptionA != null) &&
						(pd.Name != "OptionB" || info.OptionB != null)
				)
				.ToArray(),
				true
			);
		}
	}
}
