/*
 * Lets a property grid expand a ProductInfo value into its properties, hiding the OptionA and
 * OptionB rows whenever that option is null on the instance shown. Any other value falls back to
 * the base expandable converter unchanged.
 */
using System.Linq;
using System.ComponentModel;

namespace Melbenex.Tam.Firmware {
    internal sealed class ProductInfoConverter : ExpandableObjectConverter {
        /// <summary>
        /// <see cref="TypeConverter.GetPropertiesSupported(ITypeDescriptorContext)"/>
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

        /// <summary>
        /// <see cref="TypeConverter.GetProperties(ITypeDescriptorContext, object, System.Attribute[])"/>
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes) {
            var info = value as ProductInfo;
            if (info == null) {
                return base.GetProperties(context, value, attributes);
            }
            // Builds a read-only collection from the filtered base properties, which keep their
            // base order.
            return new PropertyDescriptorCollection(
                (from PropertyDescriptor pd in base.GetProperties(context, value, attributes)
                 where (pd.Name != nameof(ProductInfo.OptionA) || info.OptionA != null) &&
                       (pd.Name != nameof(ProductInfo.OptionB) || info.OptionB != null)
                 select pd).ToArray(), true);
        }
    }
}
