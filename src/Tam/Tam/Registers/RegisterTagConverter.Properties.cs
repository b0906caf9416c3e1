using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Melbenex.Tam.Registers {
  partial class RegisterTagConverter {
    /// <summary>
    /// Shows the tags of a register as text "name=value, name" and expands them in a property grid:
    /// the list into its tags, and each tag into its name, value and inheritance.
    /// </summary>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) =>
      destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

    /// <inheritdoc/>
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      if (destinationType == typeof(string)) {
        switch (value) {
          case RegisterTagAttribute tag:
            return Format(tag);
          case IEnumerable<RegisterTagAttribute> tags:
            return string.Join(", ", tags.Select(Format));
        }
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }

    static string Format(RegisterTagAttribute tag) =>
      tag.TagValue == null ? tag.TagName : tag.TagName + "=" + tag.TagValue;

    /// <inheritdoc/>
    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
      switch (value) {
        case RegisterTagAttribute _:
          return new PropertyDescriptorCollection(
            TypeDescriptor.GetProperties(typeof(RegisterTagAttribute))
              .Cast<PropertyDescriptor>()
              .Where(property => property.Name != nameof(Attribute.TypeId))
              .Select(property => (PropertyDescriptor)new Descriptor(property))
              .ToArray(),
            true);
        case IEnumerable<RegisterTagAttribute> tags:
          return new PropertyDescriptorCollection(
            tags.Select((tag, index) => (PropertyDescriptor)new TagDescriptor(tag, index)).ToArray(),
            true);
        default:
          return base.GetProperties(context, value, attributes);
      }
    }

    /// <summary>A read-only property of a tag, read from the tag itself.</summary>
    private partial class Descriptor {
      private readonly PropertyDescriptor inner;

      public Descriptor(PropertyDescriptor inner)
        : base(typeof(RegisterTagAttribute), inner.Name, inner.PropertyType) {
        this.inner = inner;
      }

      public override bool IsReadOnly => true;
    }

    /// <summary>One tag of the list of tags of a register.</summary>
    private sealed class TagDescriptor : SimplePropertyDescriptor {
      private readonly RegisterTagAttribute _tag;

      public TagDescriptor(RegisterTagAttribute tag, int index)
        : base(typeof(IEnumerable<RegisterTagAttribute>), tag.TagName + "[" + index.ToString(CultureInfo.InvariantCulture) + "]", typeof(RegisterTagAttribute),
            new Attribute[] { new TypeConverterAttribute(typeof(RegisterTagConverter)) }) {
        _tag = tag;
      }

      public override bool IsReadOnly => true;

      public override object GetValue(object component) => _tag;

      public override void SetValue(object component, object value) =>
        throw new NotSupportedException("Register tags cannot be changed.");
    }
  }

  /// <summary>
  /// Binds property descriptors to the object that holds the values of a register tag.
  /// </summary>
  internal static class UnboundPropertyDescriptor {
    /// <summary>Gets the object whose properties hold the values for <paramref name="id"/>.</summary>
    internal static object GetBindingSource(object id) => id;

    /// <summary>
    /// Sets a value on the binding source of <paramref name="id"/> and returns the binding source
    /// that then stands for the id.
    /// </summary>
    internal static object SetBindingSource(Type type, object id, Func<object, object> getValue, Action<object, object> setValue, object value) {
      if (!type.IsInstanceOfType(id))
        throw new ArgumentException("The binding source does not match its type.", nameof(id));
      setValue(id, value);
      return id;
    }
  }

  /// <summary>
  /// The identity of a register tag for property descriptors: the tag itself, as tags are immutable.
  /// </summary>
  internal static class RegisterTagIdentity {
    internal static object GetId(this RegisterTagAttribute tag) => tag;

    /// <summary>Tags are immutable, so the identity cannot change; only the tag itself is accepted.</summary>
    internal static void SetId(this RegisterTagAttribute tag, object id) {
      if (!ReferenceEquals(tag, id))
        throw new NotSupportedException("Register tags cannot be changed.");
    }
  }
}
