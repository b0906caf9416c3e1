/*
 * Property descriptor for register tags that reads and writes a tag's id through an inner
 * descriptor, bound by UnboundPropertyDescriptor.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {
  /// <summary>
  /// Converts register tags for TypeConverter.
  /// </summary>
  public partial class RegisterTagConverter : ExpandableObjectConverter {
    private partial class Descriptor : SimplePropertyDescriptor {
      public override object GetValue(object component) {
        // The component must be a RegisterTagAttribute. The value is read from the binding source
        // built from its id.
        return inner.GetValue(UnboundPropertyDescriptor.GetBindingSource(((RegisterTagAttribute)component).GetId()));
      }

      public override void SetValue(object component, object value) {
        RegisterTagAttribute tag = (RegisterTagAttribute)component;
        // SetBindingSource receives the id's runtime type, and the id it returns replaces the
        // tag's id.
        tag.SetId(UnboundPropertyDescriptor.SetBindingSource(tag.GetId().GetType(), tag.GetId(), inner.GetValue, inner.SetValue, value));
      }
    }
  }
}
