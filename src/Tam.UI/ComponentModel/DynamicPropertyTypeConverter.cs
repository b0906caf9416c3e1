using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melbenex.ComponentModel {
    /// <summary>
    /// Converter to allow a dynamic list of property descriptors
    /// to be exposed to the property grid.
    /// </summary>
    internal abstract class DynamicPropertyTypeConverter<T>: TypeConverter {
        private PropertyDescriptorCollection _properties;

        public abstract void FillProperties(IList<PropertyDescriptor> properties);

        public BindingList<T> CreateView(IList<T> list)
            => new DynamicPropertyCollection<T>(list, this);

        public sealed override bool GetPropertiesSupported(ITypeDescriptorContext context)
            => true;

        /// <summary>
        /// FillProperties runs once, on the first call. The cached set is returned afterwards and
        /// ignores context, value and attributes, so later changes inside FillProperties are not
        /// seen.
        /// </summary>
        public sealed override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
            if (_properties == null) {
                var properties = new List<PropertyDescriptor>();
                FillProperties(properties);
                _properties = new PropertyDescriptorCollection(properties.ToArray());
            }

            return _properties;
        }

        /// <summary>
        /// A property descriptor which dynamically accesses a data member.
        /// </summary>
        /// <typeparam name="V">
        /// The type of the value of the data member accessed.
        /// </typeparam>
        protected sealed class DynamicPropertyDescriptor<V>: SimplePropertyDescriptor {
            /// <summary>
            /// The getter receives the component already cast to T. A component of another type
            /// throws InvalidCastException in GetValue.
            /// </summary>
            public delegate V DynamicGetValue(T component);

            public delegate void DynamicSetValue(T component, V newValue);

            private readonly DynamicGetValue _getDelegate;
            private readonly DynamicSetValue _setDelegate;

            /// <summary>
            /// Constructs a property descriptor for the given member.
            /// </summary>
            /// <param name="name">
            /// The name of the property.
            /// </param>
            /// <param name="getDelegate">
            /// The getter.
            /// </param>
            /// <param name="setDelegate">
            /// The setter. If the passed value of the delegate is <see langword="null"/>
            /// this property is read-only, otherwise read-write.
            /// </param>
            public DynamicPropertyDescriptor(string name, DynamicGetValue getDelegate, DynamicSetValue setDelegate)
                : base(typeof(T), name, typeof(V)) {
                _getDelegate = getDelegate;
                _setDelegate = setDelegate;
            }

            /// <summary>
            /// Gets the value of the data member of a component.
            /// </summary>
            /// <param name="component">A component with the property to access.</param>
            /// <returns>The value of the property of the passed component.</returns>
            public override object GetValue(object component)
                => _getDelegate((T)component);

            /// <summary>
            /// Gets a value indicating whether this property is read-only.
            /// </summary>
            /// <value>
            /// This property is read-only if there is no set delegate.
            /// </value>
            public override bool IsReadOnly
                => _setDelegate == null;

            /// <summary>
            /// Sets the value of the data member of a component.
            /// </summary>
            /// <param name="component">A component with the property to set.</param>
            /// <param name="value">The new value of the property of the passed component.</param>
            public override void SetValue(object component, object value)
                => _setDelegate((T)component, (V)value);
        }
    }
}
