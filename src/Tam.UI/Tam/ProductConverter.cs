/*
 * Hands out property descriptors for the adapter type in which three properties have a fixed
 * serialization decision. GetProperties takes the usual descriptors for the value and passes each
 * through AdjustSerializable, which wraps the matching ones and returns the rest unchanged.
 */
using System;
using System.Linq;
using Product = Melbenex.Tam.TamFullAdapter;

namespace Melbenex.Tam {
   /// <summary>
   /// Always serializes ProductInfo and HardwareSerialNumber
   /// and never serializes Name.
   /// </summary>
   sealed class ProductConverter : System.ComponentModel.TypeConverter {

      /// <summary>
      /// A property that is always serialized.
      /// </summary>
      private sealed class AlwaysSerializedPropertyDescriptor : SimplePropertyDescriptor {
         private readonly System.ComponentModel.PropertyDescriptor _template;

         /// <summary>
         /// Copies component type, name, property type and attributes from the template, so the
         /// wrapper looks identical to callers.
         /// </summary>
         public AlwaysSerializedPropertyDescriptor(System.ComponentModel.PropertyDescriptor template)
            : base(
            template.ComponentType,
            template.Name,
            template.PropertyType,
            template.Attributes.Cast<Attribute>().ToArray()) {
            _template = template;
         }

         /// <summary>
         /// Reads and writes go to the template, so only the serialization decision differs from
         /// the original.
         /// </summary>
         public override object GetValue(object component) => _template.GetValue(component);

         public override void SetValue(object component, object value) => _template.SetValue(component, value);

         public override bool ShouldSerializeValue(object component) => true;

      }

      /// <summary>
      /// A property that is never serialized.
      /// </summary>
      private sealed class NeverSerializedPropertyDescriptor : SimplePropertyDescriptor {
         private readonly System.ComponentModel.PropertyDescriptor _template;

         public NeverSerializedPropertyDescriptor(System.ComponentModel.PropertyDescriptor template)
            : base(
            template.ComponentType,
            template.Name,
            template.PropertyType,
            template.Attributes.Cast<Attribute>().ToArray()) {
            _template = template;
         }

         public override object GetValue(object component) => _template.GetValue(component);

         public override void SetValue(object component, object value) => _template.SetValue(component, value);

         /// <summary>
         /// Returning false tells serializers that consult ShouldSerializeValue to skip the
         /// property, whatever its value.
         /// </summary>
         public override bool ShouldSerializeValue(object component) => false;

      }

      private System.ComponentModel.PropertyDescriptor AdjustSerializable(System.ComponentModel.PropertyDescriptor pd) {
         // Names come from the aliased adapter type via nameof, so renaming one of its properties
         // keeps this match in step.
         switch (pd.Name) {
         case nameof(Product.ProductInfo):
         case nameof(Product.HardwareSerialNumber):
            return new AlwaysSerializedPropertyDescriptor(pd);
         case nameof(Product.Name):
            return new NeverSerializedPropertyDescriptor(pd);
         default:
            return pd;
         }
      }

      /// <summary>
      /// Returning true makes callers ask GetProperties below for the property list.
      /// </summary>
      public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context) => true;

      public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes) {
         // TypeDescriptor applies the attribute filter before the wrappers are built, and passing
         // true makes the returned collection read-only.
         return new System.ComponentModel.PropertyDescriptorCollection(
            System.ComponentModel.TypeDescriptor.GetProperties(value, attributes)
               .OfType<System.ComponentModel.PropertyDescriptor>()
               .Select(AdjustSerializable)
               .ToArray()
               , true);
      }
   }
}
