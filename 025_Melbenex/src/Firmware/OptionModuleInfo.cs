/*
 * Holds an option module's name, description and revision as read-only values that a property grid
 * can expand, with the constructor rejecting any null argument so the properties are never null
 * afterwards.
 */
using System;
using System.ComponentModel;
using Melbenex.Configuration;

namespace Melbenex.Firmware {
    /// <summary>Provides information about an option module.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OptionModuleInfo {
        public OptionModuleInfo(string name, string description, Version revision) {
            // Each argument is checked in turn, so the exception names the first null one.
            if (name == null)
                throw new ArgumentNullException("name");
            if (description == null)
                throw new ArgumentNullException("description");
            if (revision == null)
                throw new ArgumentNullException("revision");
            Name = name;
            Description = description;
            Revision = revision;
        }

        [DisplayName("Name"), NonAdvanced]
        [Description("The name of the option module.")]
        public string Name { get; }

        [NonAdvanced]
        [Description("Short description of the option module's purpose.")]
        public string Description { get; }

        [DisplayName("Revision number"), NonAdvanced]
        [Description("The revision number of the option module.")]
        [TypeConverter("Melbenex.Firmware.ProductRevisionConverter, Braverix.UI")]
        public Version Revision { get; }

        /// <summary>
        /// Only the major part of the revision appears, so revisions 2.0 and 2.3 both print as
        /// "Rev: 2".
        /// </summary>
        public override string ToString() => "Type: " + Name + " Rev: " + Revision.Major;
    }
}
