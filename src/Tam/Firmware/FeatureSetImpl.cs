/*
 * Wraps a firmware feature set built from a one-byte id or a display string, and formats its name
 * for display.
 */
using System;
using System.Globalization;

namespace Melbenex.Firmware {
	/// <summary>Implements <see cref="IFeatureSet"/>.</summary>
	internal sealed class FeatureSetImpl : IFeatureSet {
		public static readonly IFeatureSet UnknownFeatureSet = new FeatureSetImpl("<Unknown>");
		internal static FeatureSetImpl Default { get => new FeatureSetImpl(); }

		readonly byte _value;

		public string Name { get; }
		public FeatureSetSwitching Switching { get; }

		/// <summary>
		/// Id 0 gives an empty name with alerted switching; any other id, for example 5, gives the
		/// name "5" with prohibited switching.
		/// </summary>
		internal FeatureSetImpl(byte featureSetId) {
			_value = featureSetId;
			if (featureSetId == 0) {
				Name = string.Empty;
				Switching = FeatureSetSwitching.Alerted;
			} else {
				Name = featureSetId.ToString(CultureInfo.InvariantCulture);
				Switching = FeatureSetSwitching.Prohibited;
			}
		}
		/// <summary>
		/// Serializes as 0, and switching stays Alerted, the enum's default value.
		/// </summary>
		internal FeatureSetImpl(string featureSet) {
			Name = featureSet;
		}
		FeatureSetImpl() {
			Name = string.Empty;
		}
		public byte Serialize() => _value;
		/// <summary>
		/// Prohibited sets get a lock mark unless the format is "R": id 5 prints "5🔒", or "5" with
		/// "R".
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider) {
			if (Name.Length > 0) {
				var result = Name;
				if (format != "R" && Switching == FeatureSetSwitching.Prohibited)
					result += "🔒";
				return result;
			} else {
				return string.Empty;
			}
		}
		public override string ToString() => ToString(null, null);
	}

}
