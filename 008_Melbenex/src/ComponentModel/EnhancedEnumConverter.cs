using Melbenex.Diagnostics;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Melbenex.ComponentModel {
  /// <summary>
  /// Provides a type converter to convert enumeration objects to and from other representations.
  /// Enhanced with support for <see cref="BrowsableAttribute"/> and <code>[Browsable(false)]</code> that enum fields are ignored by this converter.
  /// </summary>
  public sealed partial class EnhancedEnumConverter<T> : EnumConverter {
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      if (value == null)
        return null;

      // A value that is not a defined enum member has no name, so GetField fails.
      var field = value.GetType().GetField(Enum.GetName(value.GetType(), value));
      if (field == null)
        throw new InvalidOperationException(value + " does not correspond to an enum value.");
      var browsableAttributes = (BrowsableAttribute[])field.GetCustomAttributes<BrowsableAttribute>();
      // A field marked not browsable converts to null so it is skipped.
      if (browsableAttributes.Length > 0 && !browsableAttributes.Any(a => a.Browsable))
        // in case of back compatibility an unknown value may be present that should be skipped
        return null;

      var fieldAttribute = field.GetCustomAttributes<DescriptionAttribute>().SingleOrDefault();
      var descriptionAttribute = field.ReflectedType.GetCustomAttributes<DescriptionAttribute>().SingleOrDefault();

      // Example: type description "Mode" and field description "Fast" give "Mode.Fast"; with
      // neither, the field name is returned.
      return descriptionAttribute == null ?
        fieldAttribute == null ? field.Name : fieldAttribute.Description
        : fieldAttribute == null ? descriptionAttribute.Description : descriptionAttribute.Description + "." + fieldAttribute.Description;
    }
  }
}
