using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Melbenex.ComponentModel
{
    /// <summary>
    /// Converts values between an instances of type <typeparamref name="T"/>
    /// and human-readable <see cref="string"/>s.
    /// </summary>
    /// <typeparam name="T">
    /// Must be an <c>enum</c>.
    /// </typeparam>
    public sealed class EnhancedEnumConverter<T> : EnumConverter
    {
        /// <summary>
        /// Public static fields of an enum are its members; the special-name instance field that
        /// holds the underlying value is excluded.
        /// </summary>
        static readonly FieldInfo[] Fields = typeof(T)
            .GetFields()
            .Where(f => !f.IsSpecialName)
            .ToArray();

        /// <summary>
        /// A field counts as hidden only when it carries Browsable(false); no attribute means
        /// visible.
        /// </summary>
        static bool IsFieldVisible(FieldInfo field)
        {
            var browsableAttributes = field.GetCustomAttributes(typeof(BrowsableAttribute), false).OfType<BrowsableAttribute>();
            return !browsableAttributes.Any(a => !a.Browsable);
        }

        static string GetName(MemberInfo fieldInfo, bool forDisplay)
        {
            var displayName = forDisplay ? fieldInfo.GetCustomAttribute<FieldDisplayNameAttribute>()?.DisplayName : null;
            return displayName ?? fieldInfo.Name;
        }

        /// <summary>
        /// For a hidden member, the name of a visible member with the same constant value is used
        /// instead, so aliases show one shared name; with no visible alias the hidden name is kept.
        /// </summary>
        static string[] GetFieldNames(bool forDisplay = false) => Fields.Select(f =>
        {
            var fieldInfo = IsFieldVisible(f)
                ? f
                : Fields.FirstOrDefault(f2 => f2 != f && IsFieldVisible(f2) && f2.GetRawConstantValue().Equals(f.GetRawConstantValue())) ?? f;
            return GetName(fieldInfo, forDisplay);
        }).ToArray();

        /// <summary>
        /// Names, DisplayNames and EnumValues are built from the same Fields order, so one index
        /// addresses all three.
        /// </summary>
        static readonly string[] Names = GetFieldNames();

        static readonly string[] DisplayNames = GetFieldNames(true);

        static readonly T[] EnumValues = Fields.Select(f => (T)f.GetRawConstantValue()).ToArray();

        /// <summary>
        /// Creates a new instance of the <see cref="EnhancedEnumConverter{T}"/> class
        /// that can convert between <typeparamref name="T"/> and human-readable strings.
        /// </summary>
        public EnhancedEnumConverter() : base(typeof(T))
        {
        }

        /// <inheritdoc/>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // IndexOf returns the first matching member, so among aliases the earliest
                // declared one decides the text.
                var index = Array.IndexOf(EnumValues, value);
                if (index >= 0)
                {
                    // Display names are used only when the context offers an IFieldDisplayProvider
                    // that asks for them; a null context gives plain field names.
                    var displayProvider = (IFieldDisplayProvider)context?.GetService(typeof(IFieldDisplayProvider));
                    var useDisplayNameAttribute = displayProvider?.UseDisplayNameAttribute ?? false;
                    return useDisplayNameAttribute
                        ? DisplayNames[index]
                        : Names[index];
                }
                // Values that match no member, such as combined flags or undefined numbers, fall
                // back to the enum's own ToString.
                return value.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Indicates that the field marked with this attribute has a specific display name,
    /// different from its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class FieldDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FieldDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="displayName">The display name of the field.</param>
        public FieldDisplayNameAttribute(string displayName) : base(displayName)
        {
        }
    }

    /// <summary>
    /// Pass an instance as the context to get display names; it answers only IFieldDisplayProvider
    /// and returns null for every other service.
    /// </summary>
    sealed class FieldConverterContext : ITypeDescriptorContext, IServiceProvider, IFieldDisplayProvider
    {
        bool IFieldDisplayProvider.UseDisplayNameAttribute => true;

        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType != typeof(IFieldDisplayProvider))
                return null;
            return this;
        }

        IContainer ITypeDescriptorContext.Container => null;

        object ITypeDescriptorContext.Instance => null;

        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor => null;

        void ITypeDescriptorContext.OnComponentChanged() { }

        /// <summary>
        /// Returning false reports that the component change may not proceed.
        /// </summary>
        bool ITypeDescriptorContext.OnComponentChanging() => false;
    }
}
