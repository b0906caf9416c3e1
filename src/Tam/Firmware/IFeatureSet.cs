using System;
using System.ComponentModel;

namespace Melbenex.Firmware {
	///<summary>Interface for firmware feature set.</summary>
	///
	[TypeConverter(typeof(StringConverter))]
	public interface IFeatureSet : IFormattable {
		///<summary>Name of this set of firmware features.</summary>
		///
		string Name { get; }
		///<summary>How switching to a different feature set is treated.</summary>
		FeatureSetSwitching Switching { get; }

		///<summary>Serialize this feature set.</summary>
		///
		///<returns>Serialized feature set.</returns>
		byte Serialize();
	}

	///<summary>Specifies if a feature set will be warned when it is switched.</summary>
	///
	public enum FeatureSetSwitching {
		///<summary>Feature set switching gets alerted.</summary>
		///
		Alerted,
		///<summary>Feature set switching is prohibited and should be avoided.</summary>
		///
		Prohibited
	}
}
