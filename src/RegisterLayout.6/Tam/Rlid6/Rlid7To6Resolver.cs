/*
 * Describes a change between register layout ids 7 and 6 as fixed data and exposes it through one
 * shared resolver. The Instance getter creates the object lazily under a lock. The constructor
 * hands the base RegisterResolver a description, the ids 7 and 6, and six update groups built from
 * additions, deletions and replacements of slash-separated register paths. The class has no other
 * members, so whatever applies these groups to a configuration lives in code that receives them.
 */
using Melbenex.Tam.Registers;
using Melbenex.Tam.Registers.Configuration.Resolving;
using Melbenex.Tam.Configuration.Resolving;

namespace Melbenex.Tam.Rlid6 {

	/// <summary>
	/// Update from register layout id 7 to 6.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class Rlid7To6Resolver : RegisterResolver {
		/// <summary>
		/// Holds the one shared resolver and is created on the first read of Instance. Each later
		/// read returns the same object.
		/// </summary>
		private static Rlid7To6Resolver instance;
		/// <summary>
		/// This hides the base class Instance so that the layout factory gets this 7-to-6 resolver
		/// and not a base one.
		/// </summary>
		internal static new Rlid7To6Resolver Instance { 
			// Every read of Instance takes the lock, including reads made long after the resolver
			// exists, so a caller that reads it often pays for the lock each time and can keep its
			// own reference instead. The lock object is the Type of this class, which any other
			// code in the process can also lock on.
			get {
                // Both the null check and the assignment run inside this lock. So threads that
                // read Instance at the same time for the first time still build only one resolver.
                lock (typeof(Rlid7To6Resolver)) {
					// On the first read the field is null and a resolver is built. On each later
					// read this test fails and the stored object is kept. Only this getter writes
					// the field, but the constructor is internal, so other code in the same
					// assembly can still build separate resolvers that Instance never returns.
					if (instance == null) {
						// The constructor builds every update group below, so this runs once per
						// process when created through Instance.
						instance = new Rlid7To6Resolver();
					}
				}
				// This is outside the lock. It is not null here because the block above either
				// found or set the field.
				return instance;
			}
		}
		/// <summary>
		/// The base gets the description, then 7 and 6, then six groups in the order written. They
		/// are one replacement, two motor groups of three additions and two deletions each, one
		/// group of 54 deletions (27 AngleTuningController paths per axis), and two filter groups
		/// of 15 replacements each. In the filter groups the letter suffix picks the index: A names
		/// pair with Filters[0], B with Filters[1], C with Filters[2], five values each.
		/// EconomicModulation names the same path twice and passes 1, 1 where the filter entries
		/// pass 1, 0. Additions pass their default as the string "0.0".
		/// </summary>
		internal Rlid7To6Resolver() : 
				base("New features and refactoring.", 7, 6, new RegisterUpdateGroup[] {
			new RegisterUpdateGroup("Parameter renaming.", "", new RegisterUpdate[] {
				new RegisterReplacement("General/Parameters/EconomicModulation", typeof(global::System.Boolean), "-", "Needs less switching cycles if economic modulation is activated", "General/Parameters/EconomicModulation", 1, 1, "Forced to be enabled in all configurations", false, string.Empty, string.Empty, false)}),
			new RegisterUpdateGroup("Motor parameters changed (axis 1).", "", new RegisterUpdate[] {
				new RegisterAddition("Axes[0]/Parameters/Environment/MotorPeakCurrent", typeof(global::System.Single), "A", "Motor peak current", "0.0", ResolveUserInteraction.No, ""),
				new RegisterAddition("Axes[0]/Parameters/Environment/MotorNominalCurrent", typeof(global::System.Single), "A", "Motor nominal current", "0.0", ResolveUserInteraction.No, ""),
				new RegisterAddition("Axes[0]/Parameters/Environment/MotorI2tTimeConstant", typeof(global::System.Single), "s", "Motor I2T supervision time constant ", "0.0", ResolveUserInteraction.No, ""),
				new RegisterDeletion("Axes[0]/Parameters/Environment/NominalCurrent", "Removed it."),
				new RegisterDeletion("Axes[0]/Parameters/Environment/I2tLimitTime", "Removed it.")}),
			new RegisterUpdateGroup("Motor parameters changed (axis 2).", "", new RegisterUpdate[] {
				new RegisterAddition("Axes[1]/Parameters/Environment/MotorPeakCurrent", typeof(global::System.Single), "A", "Motor peak current", "0.0", ResolveUserInteraction.No, ""),
				new RegisterAddition("Axes[1]/Parameters/Environment/MotorNominalCurrent", typeof(global::System.Single), "A", "Motor nominal current", "0.0", ResolveUserInteraction.No, ""),
				new RegisterAddition("Axes[1]/Parameters/Environment/MotorI2tTimeConstant", typeof(global::System.Single), "s", "Motor I2T supervision time constant ", "0.0", ResolveUserInteraction.No, ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/NominalCurrent", "Removed it."),
				new RegisterDeletion("Axes[1]/Parameters/Environment/I2tLimitTime", "Removed it.")}),
			new RegisterUpdateGroup("Use default position controller parameters for angle tuning.", "", new RegisterUpdate[] {
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Kr", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Tn", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Tv", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/T1", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/PositionErrorLimit", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/IntegratorOutputLimit", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Tdelay", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Ffx", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Ffv", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Ffa", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FfxOffset", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FilterTypeA", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency1A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor1A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency2A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor2A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FilterTypeB", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency1B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor1B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency2B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor2B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FilterTypeC", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency1C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor1C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency2C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor2C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/OutputLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Kr", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Tn", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Tv", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/T1", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/PositionErrorLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/IntegratorOutputLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Tdelay", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Ffx", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Ffv", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Ffa", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FfxOffset", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FilterTypeA", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency1A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor1A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency2A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor2A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FilterTypeB", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency1B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor1B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency2B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor2B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FilterTypeC", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency1C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor1C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency2C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor2C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/OutputLimit", "")}),
			new RegisterUpdateGroup("Filter parameters reorganized (axis 1).", "", new RegisterUpdate[] {
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/FilterType", typeof(global::Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[0]/Parameters/PositionController/FilterTypeA", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/EdgeFrequency1", typeof(global::System.Single), "Hz", "Edge frequency denominator", "Axes[0]/Parameters/PositionController/EdgeFrequency1A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/DampingFactor1", typeof(global::System.Single), "1", "Damping factor denominator", "Axes[0]/Parameters/PositionController/DampingFactor1A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/EdgeFrequency2", typeof(global::System.Single), "Hz", "Edge frequency numerator", "Axes[0]/Parameters/PositionController/EdgeFrequency2A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/DampingFactor2", typeof(global::System.Single), "1", "Damping factor numerator", "Axes[0]/Parameters/PositionController/DampingFactor2A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/FilterType", typeof(global::Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[0]/Parameters/PositionController/FilterTypeB", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/EdgeFrequency1", typeof(global::System.Single), "Hz", "Edge frequency denominator", "Axes[0]/Parameters/PositionController/EdgeFrequency1B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/DampingFactor1", typeof(global::System.Single), "1", "Damping factor denominator", "Axes[0]/Parameters/PositionController/DampingFactor1B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/EdgeFrequency2", typeof(global::System.Single), "Hz", "Edge frequency numerator", "Axes[0]/Parameters/PositionController/EdgeFrequency2B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/DampingFactor2", typeof(global::System.Single), "1", "Damping factor numerator", "Axes[0]/Parameters/PositionController/DampingFactor2B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/FilterType", typeof(global::Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[0]/Parameters/PositionController/FilterTypeC", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/EdgeFrequency1", typeof(global::System.Single), "Hz", "Edge frequency denominator", "Axes[0]/Parameters/PositionController/EdgeFrequency1C", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/DampingFactor1", typeof(global::System.Single), "1", "Damping factor denominator", "Axes[0]/Parameters/PositionController/DampingFactor1C", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/EdgeFrequency2", typeof(global::System.Single), "Hz", "Edge frequency numerator", "Axes[0]/Parameters/PositionController/EdgeFrequency2C", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/DampingFactor2", typeof(global::System.Single), "1", "Damping factor numerator", "Axes[0]/Parameters/PositionController/DampingFactor2C", 1, 0, "", false, string.Empty, string.Empty, false)}),
			new RegisterUpdateGroup("Filter parameters reorganized (axis 2).", "", new RegisterUpdate[] {
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[0]/FilterType", typeof(global::Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[1]/Parameters/PositionController/FilterTypeA", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[0]/EdgeFrequency1", typeof(global::System.Single), "Hz", "Edge frequency denominator", "Axes[1]/Parameters/PositionController/EdgeFrequency1A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[0]/DampingFactor1", typeof(global::System.Single), "1", "Damping factor denominator", "Axes[1]/Parameters/PositionController/DampingFactor1A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[0]/EdgeFrequency2", typeof(global::System.Single), "Hz", "Edge frequency numerator", "Axes[1]/Parameters/PositionController/EdgeFrequency2A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[0]/DampingFactor2", typeof(global::System.Single), "1", "Damping factor numerator", "Axes[1]/Parameters/PositionController/DampingFactor2A", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[1]/FilterType", typeof(global::Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[1]/Parameters/PositionController/FilterTypeB", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[1]/EdgeFrequency1", typeof(global::System.Single), "Hz", "Edge frequency denominator", "Axes[1]/Parameters/PositionController/EdgeFrequency1B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[1]/DampingFactor1", typeof(global::System.Single), "1", "Damping factor denominator", "Axes[1]/Parameters/PositionController/DampingFactor1B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[1]/EdgeFrequency2", typeof(global::System.Single), "Hz", "Edge frequency numerator", "Axes[1]/Parameters/PositionController/EdgeFrequency2B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[1]/DampingFactor2", typeof(global::System.Single), "1", "Damping factor numerator", "Axes[1]/Parameters/PositionController/DampingFactor2B", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[2]/FilterType", typeof(global::Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[1]/Parameters/PositionController/FilterTypeC", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[2]/EdgeFrequency1", typeof(global::System.Single), "Hz", "Edge frequency denominator", "Axes[1]/Parameters/PositionController/EdgeFrequency1C", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[2]/DampingFactor1", typeof(global::System.Single), "1", "Damping factor denominator", "Axes[1]/Parameters/PositionController/DampingFactor1C", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[2]/EdgeFrequency2", typeof(global::System.Single), "Hz", "Edge frequency numerator", "Axes[1]/Parameters/PositionController/EdgeFrequency2C", 1, 0, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[1]/Parameters/PositionController/Filters[2]/DampingFactor2", typeof(global::System.Single), "1", "Damping factor numerator", "Axes[1]/Parameters/PositionController/DampingFactor2C", 1, 0, "", false, string.Empty, string.Empty, false)})}) {
		}
	}
}
