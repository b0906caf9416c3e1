using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Melbenex.ComponentModel {
    /// <summary>
    /// Converter to display members (including flags) of an enumeration according
    /// to their <see cref="DescriptionAttribute"/> attributes in a combobox.
    /// </summary>
    internal sealed class EnumDescriptionConverter: EnumConverter {
        /// <summary>
        /// Separator between combinations of flags assigned to an option.
        /// </summary>
        /// <remarks>
        /// The value "," is used for string representation of combinations of enum options.
        /// It can not be used for splitting the options (ambiguous).
        /// </remarks>
        private const string EnumSplitter = ", ";

        /// <summary>
        /// Separator to display paired options.
        /// </summary>
        private const string DescriptionSplitter = " and ";

        /// <summary>
        /// Constructs a new EnumDescriptionConverter.
        /// </summary>
        /// <param name="type">An enumeration.</param>
        public EnumDescriptionConverter(Type type)
            : base(type) {
        }

        /// <summary>
        /// Returns a text to display in the combobox for a combination of flags.
        /// </summary>
        /// <param name="type">An enumeration.</param>
        /// <param name="name">An object that specifies the option should be converted.</param>
        /// <returns>
        /// If option field has a description attribute, the value of the description attribute of the field,
        ///  otherwise object to its string representation.
        /// </returns>
        private static string GetEnumDescription(Type type, string name) {
            // Get names of flags combination
            var enumSplitterIndex = name.IndexOf(EnumSplitter, StringComparison.Ordinal);
            // "A, B" from Enum.ToString is split at the first ", " and each part is described
            // recursively, so a flag value A|C shows as "descA and descC". The index must be above
            // zero, so a name that starts with ", " is not split.
            if (enumSplitterIndex > 0)
                return GetEnumDescription(type, name.Substring(0, enumSplitterIndex)) + DescriptionSplitter + GetEnumDescription(type, name.Substring(enumSplitterIndex + EnumSplitter.Length));

            // Check for Description Attribute
            var field = type.GetField(name);
            // Names with no matching field, such as a plain number for an undefined value, are
            // shown unchanged.
            if (field == null)
                return name;
            var descriptions = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (descriptions.Length == 0)
                return name; // No Description attribute; use string representation
            return descriptions[0].Description;
        }

        /// <summary>
        /// Returns a text to display in the combobox for the option value of the enum.
        /// </summary>
        /// <param name="value">An enum object presenting an option.</param>
        /// <returns>The result of <see cref="GetEnumDescription(Type,string)"/>.</returns>
        private static string GetEnumDescription(Enum value)
            => GetEnumDescription(value.GetType(), value.ToString());

        /// <summary>
        /// Returns the Enum value represented by the specified description.
        /// </summary>
        /// <param name="type">An enumeration.</param>
        /// <param name="description">The description of an option of enum.</param>
        private static object GetEnumValue(Type type, string description) {
            // Get names of flags combination
            var enumSplitterIndex = description.IndexOf(DescriptionSplitter, StringComparison.Ordinal);
            // Only a [Flags] enum splits on " and ". The parts are converted back to names and
            // joined with ", " so that Enum.Parse can combine them. In a plain enum a description
            // that contains " and " is matched whole.
            if (enumSplitterIndex > 0 && type.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0)
                return Enum.Parse(type, GetEnumValue(type, description.Substring(0, enumSplitterIndex))?.ToString() + EnumSplitter + GetEnumValue(type, description.Substring(enumSplitterIndex + DescriptionSplitter.Length))?.ToString());

            // Check for Description Attribute
            foreach (var field in type.GetFields()) {
                var descriptions = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                // A field matches by its first description or by its own name, so both typed names
                // and displayed descriptions convert back.
                if ((descriptions.Length > 0 && descriptions[0].Description == description) || field.Name == description)
                    return field.GetValue(null);
            }

            // When nothing matches, the text itself is returned instead of an enum value, and the
            // caller receives a string.
            return description;
        }

        /// <summary>
        /// Only an Enum converted to string is described. Any other request returns the value
        /// unchanged instead of calling the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            Enum enumValue;
            if ((enumValue = value as Enum) != null && destinationType == typeof(string))
                return GetEnumDescription(enumValue);
            else
                return value;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            string description;
            if ((description = value as string) != null)
                return GetEnumValue(EnumType, description);
            else
                return base.ConvertFrom(context, culture, value);
        }
    }
}
