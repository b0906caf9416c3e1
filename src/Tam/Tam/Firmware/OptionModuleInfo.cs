using System;
using System.ComponentModel;
using System.Globalization;
using Melbenex.Configuration;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// Contains details about an option module.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OptionModuleInfo : IFormattable
    {
        /// <summary>
        /// Creates an instance of the <see cref="OptionModuleInfo"/> class.
        /// </summary>
        public OptionModuleInfo(string name, string description, string revision)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Description = description ?? throw new ArgumentNullException(nameof(description));
            Revision = revision ?? throw new ArgumentNullException(nameof(revision));
        }

        /// <summary>
        /// Gets the name of the option module.
        /// </summary>
        [DisplayName("Name")]
        [NonAdvanced]
        [Description("The name of the option module.")]
        public string Name { get; }

        /// <summary>
        /// Gets a short description about the option module's purpose.
        /// </summary>
        [NonAdvanced]
        [Description("Short description of the option module's purpose.")]
        public string Description { get; }

        /// <summary>
        /// Gets the revision number of the option module.
        /// </summary>
        [DisplayName("Revision number")]
        [NonAdvanced]
        [Description("The revision number of the option module.")]
        public string Revision { get; }

        /// <summary>
        /// Returns a formatted version of the current <see cref="OptionModuleInfo"/>.
        /// </summary>
        /// <param name="format">A format specification.</param>
        /// <param name="formatProvider">The provider to use to format the value.</param>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            switch (format)
            {
                // "R" drops a trailing letter, so "3B" becomes "3" while "3" is returned as is. An
                // empty revision makes the index -1 and throws.
                case "R":
                    var lastCharacterIndex = Revision.Length - 1;
                    // Any final character at or above 'A' counts as a letter, which includes
                    // lowercase letters.
                    return Revision[lastCharacterIndex] >= 'A' ? Revision.Substring(0, lastCharacterIndex) : Revision;
                case "r":
                    return Revision;
                default:
                    // The format provider is ignored; every format other than "R" and "r",
                    // including null, gives the labelled form.
                    return $"Type: {Name} Rev: {Revision}";
            }
        }

        /// <summary>
        /// Returns the string representation of the instance.
        /// </summary>
        public override string ToString() => ToString(null, CultureInfo.CurrentCulture);
    }
}
