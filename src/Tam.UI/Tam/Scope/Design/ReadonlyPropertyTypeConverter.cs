/*
 * Replaces chosen property descriptors with wrappers that report read-only while passing
 * attributes, reads and writes through to the wrapped descriptor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melbenex.Tam.Scope.Design {
    internal sealed class ReadonlyPropertyTypeConverter : TypeConverter {

        /// <summary>
        /// Names are matched exactly and names not present are ignored; matches are replaced in
        /// place through the IList view, so the passed collection itself changes.
        /// </summary>
        public static void MakeReadonly(PropertyDescriptorCollection properties, params string[] propertyNames) {
            ICollection<string> names = propertyNames;
            var list = (IList)properties;
            for (int i = 0; i < properties.Count; i++) {
                var p = properties[i];
                if (names.Contains(p.Name))
                    list[i] = new ReadonlyPropertyDescriptor(p);
            }
        }

        sealed class ReadonlyPropertyDescriptor : SimplePropertyDescriptor {
            readonly PropertyDescriptor _Facade;

            public ReadonlyPropertyDescriptor(PropertyDescriptor facade)
            : base(facade.ComponentType, facade.Name, facade.PropertyType) {
                _Facade = facade;
            }

            /// <summary>
            /// Only this flag differs from the wrapped descriptor; SetValue still forwards writes,
            /// so the read-only effect rests on callers such as a property grid honouring
            /// IsReadOnly.
            /// </summary>
            public override bool IsReadOnly => true;

            public override AttributeCollection Attributes => _Facade.Attributes;

            public override object GetValue(object component) {
                return _Facade.GetValue(component);
            }

            public override void SetValue(object component, object value) {
                _Facade.SetValue(component, value);
            }
        }
    }
}
