namespace Melbenex.Tam.Configuration {
	/// <summary>
	/// Kinds of mismatches between a TAM configuration and the TAM nodes it is matched to.
	/// </summary>
	/// <remarks>
	/// The code of a <see cref="Melbenex.Configuration.MatchException"/> selects the resolvers that are
	/// tried on it. Codes of other libraries (e.g. register layouts and modules) are plain numbers
	/// outside this list.
	/// </remarks>
	public enum MismatchCode {
		/// <summary>No specific kind.</summary>
		None = 0,
		/// <summary>Configured children could not be related to actual child nodes.</summary>
		ChildMissing = 1,
		/// <summary>Same as <see cref="ChildMissing"/>.</summary>
		MissingChild = ChildMissing,
		/// <summary>Same as <see cref="ChildMissing"/>; raised when matching the children of a composite.</summary>
		ChildrenMismatch = ChildMissing,
		/// <summary>A configured adapter does not match the actual one.</summary>
		AdapterMismatch = 2,
		/// <summary>A configured station does not match the actual one.</summary>
		StationMismatch = 3,
		/// <summary>The address of the configuration does not match the address of the node.</summary>
		WrongAddress = 4,
		/// <summary>The register layout of the configuration does not match the one of the device.</summary>
		WrongRegisterLayout = 5,
		/// <summary>A Tama program referenced by the configuration is missing.</summary>
		TamaMissing = 6,
		/// <summary>A periphery device of the configuration is not present.</summary>
		InvalidPeripheryDevice = 7,
		/// <summary>A configured module type is not a TAM module.</summary>
		IllegalModuleType = 8,
		/// <summary>A module assembly could not be loaded.</summary>
		ModuleLoadFailure = 9,
		/// <summary>A configured module type was not found.</summary>
		ModuleTypeNotFound = 10,
		/// <summary>A configured module cannot be applied to the device.</summary>
		ModuleNotApplicable = 11,
		/// <summary>The module assigned to the device is of another type.</summary>
		WrongModuleType = 12,
		/// <summary>The module configuration does not match the TAM configuration.</summary>
		TamConfigurationMismatch = 13,
		/// <summary>A child of a module component has another name.</summary>
		NameMismatchChildProblem = 14,
		/// <summary>A property of a child of a module component mismatches.</summary>
		PropertyMismatchChildProblem = 15,
		/// <summary>A module parameter has no value.</summary>
		ParameterValueMissing = 16,
		/// <summary>A module parameter value is not defined by its enumeration.</summary>
		ParameterEnumValueUndefined = 17,
		/// <summary>A module parameter is of another type.</summary>
		WrongParameterType = 18,
	}
}
