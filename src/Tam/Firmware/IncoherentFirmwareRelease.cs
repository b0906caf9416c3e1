/*
 * Provides one shared release that stands for an undefined firmware release: it serializes as 0,
 * prints "<undefined>" and carries an empty-named feature set.
 */
using System;

namespace Melbenex.Firmware {
	sealed class IncoherentFirmwareRelease : IFirmwareRelease {
		internal const string Tag = "<undefined>";

		static readonly IncoherentFirmwareRelease _instance = new IncoherentFirmwareRelease();

		IncoherentFirmwareRelease() {}

		public static IFirmwareRelease Instance => _instance;

		IFeatureSet IFirmwareRelease.FeatureSet => FeatureSetImpl.Default;

		/// <summary>
		/// Sorts this release before any other release, and counts it as equal only to itself.
		/// </summary>
		int IComparable<IFirmwareRelease>.CompareTo(IFirmwareRelease other) {
			if (!Equals(other)) {
				return -1;
			}
			return 0;
		}

		public bool Equals(IFirmwareRelease other) {
			// There is exactly one instance of this class.
			return other == this;
		}

		string IFormattable.ToString(string format, IFormatProvider formatProvider) => ToString();

		public int Serialize() => 0;

		public override string ToString() => Tag;
	}
}
