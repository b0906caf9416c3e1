using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.ComponentModel;

namespace Melbenex.Firmware {
	/// <summary>Represents a firmware release. All properties of the firmware
	/// release are serialized as a single 32bit unsigned integer.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public interface IFirmwareRelease : IEquatable<IFirmwareRelease>, IComparable<IFirmwareRelease>, IFormattable {

		/// <summary>Feature set.</summary>
		IFeatureSet FeatureSet { get; }

		/// <summary>Serialize this firmware release.</summary>
		/// <returns>32 bit integer code.</returns>
		int Serialize();
	}
}
