/*
 * Holds the name, description and revision of an option module as read-only values and rejects
 * null for each in the constructor. Property grids show it as an expandable object, and ToString
 * prints only the major part of the revision.
 */
using System;
using System.ComponentModel;

namespace Melbenex.Firmware {
	/// <summary>Describes option modules.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class OptionModuleInfo {
		[DisplayName("Name"), Configuration.NonAdvancedAttribute, Description("The name of the option module.")]
		public string Name { get; }

		[Configuration.NonAdvancedAttribute, Description("Short description of the option module's purpose.")]
		public string Description { get; }

		[DisplayName("Revision number"), Configuration.NonAdvancedAttribute, Description("The revision number of the option module."), TypeConverter("Melbenex.Firmware.ProductRevisionConverter, Tam.UI")]
		public Version Revision { get; }

		internal OptionModuleInfo(
			string name,
			string description,
			Version revision
			) {
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Description = description ?? throw new ArgumentNullException(nameof(description));
			Revision = revision ?? throw new ArgumentNullException(nameof(revision));
		}

		/// <summary>
		/// The minor part is left out, so revision 3.2 prints as Rev: 3.
		/// </summary>
		public override string ToString() {
			return "Type: " + Name + " Rev: " + Revision.Major;
		}
	}
}
