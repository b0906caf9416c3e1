using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Melbenex.ComponentModel {
    /// <summary>
    /// Converter to avoid placing expandable objects directly into the property grid.
    /// </summary>
    /// <remarks>
    /// Add this converter to the class of an object that you want to display expanded
    /// in the property grid.
    /// This calls the <see cref="GetProperties"/> method.
    /// The converter uses the <see cref="DefaultPropertyAttribute"/> from the type of the
    /// object to determine the name of a default property. The property with this name is
    /// also returned by <see cref="GetProperties"/> method.
    /// This is useful because the value of the default property is displayed if the object is not expanded.
    /// The converter uses the <see cref="BrowsableAttribute"/> from the object's type to determine whether an additional property is browsable or not.
    /// During design mode an additional property is always browsable.
    /// This is useful because some properties should not be displayed during design mode but only at runtime, while
    /// other properties never or always shown.
    /// To decide which properties support dynamically show at runtime you may optionally add the <see cref="CustomBrowsableProperties"/> to
    /// inherited <see cref="CustomPropertyListConverter"/>.
    /// This property contains the names of all additional properties that may be expanded during runtime.
    /// </remarks>
    internal abstract class CustomPropertyListConverter : TypeConverter {
        /// <summary>
        /// Gets the names of the additional properties that are browsable at runtime.
        /// </summary>
        protected abstract StringCollection CustomBrowsableProperties { get; }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            => true;

        /// <summary>
        /// The default property is always kept, so the collapsed grid row still has a value to
        /// show. Every other property must pass every filter attribute that was passed in.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
            List<PropertyDescriptor> customProperties = new List<PropertyDescriptor>();
            var defaultProperty = string.Empty;

            var defaultPropertyAttribute = TypeDescriptor.GetAttributes(value.GetType())[typeof(DefaultPropertyAttribute)] as DefaultPropertyAttribute;
            if (defaultPropertyAttribute != null)
                defaultProperty = defaultPropertyAttribute.Name;

            // Objects that are not sited components count as runtime, so for them only names in
            // CustomBrowsableProperties can pass a Browsable filter.
            var designMode = (value as Component)?.Site?.DesignMode ?? false;
            var browsableProperties = CustomBrowsableProperties;

            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value)) {
                if (property.Name == defaultProperty)
                    customProperties.Add(property);
                else {
                    var isVisible = true;
                    foreach (var attribute in attributes) {
                        var browsable = attribute as BrowsableAttribute;
                        if (browsable != null) {
                            // A property is hidden when its browsability differs from the
                            // filter's. At runtime it is also hidden when its name is not in the
                            // custom list. A null list throws here only when a BrowsableAttribute
                            // filter is present and not in design mode.
                            if (browsable.Browsable != property.IsBrowsable || !designMode && !browsableProperties.Contains(property.Name))
                                isVisible = false;
                        } else if (!property.Attributes.Matches(attribute))
                            isVisible = false;
                    }
                    if (isVisible)
                        customProperties.Add(property);
                }
            }

            return new PropertyDescriptorCollection(customProperties.ToArray());
        }
    }
}
