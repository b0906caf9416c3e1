/*
 * Wraps a list in a BindingList and, through ITypedList, reports the converter's property
 * descriptors as the item columns, so bound grids show the converter's property list rather than
 * the public properties of T.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Melbenex.ComponentModel {
    /// <summary>
    /// A collection of objects that may have dynamic properties.
    /// </summary>
    internal sealed class DynamicPropertyCollection<T>: BindingList<T>, ITypedList {
        private readonly DynamicPropertyTypeConverter<T> _converter;

        public DynamicPropertyCollection(IList<T> list, DynamicPropertyTypeConverter<T> converter)
            : base(list) {
            _converter = converter;
        }

        /// <summary>
        /// The context, value and attributes are all passed as null; DynamicPropertyTypeConverter
        /// ignores them, builds its list once through FillProperties and then returns the same
        /// cached collection.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
            => _converter.GetProperties(null, null, null);

        public string GetListName(PropertyDescriptor[] listAccessors)
            => string.Empty;
    }
}
