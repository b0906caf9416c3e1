[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Registers {

	using System;

	using Melbenex.Tam.Registers.Configuration.Resolving;

	/// <summary>
	/// The class to create register layout 4.
	/// </summary>
	internal class RegisterLayoutFactory: IRegisterLayoutFactory {

		/// <summary>
		/// Create an instance of register layout 4.
		/// </summary>
		/// <param name="device">The device to which to connect.</param>
		/// <returns>An instance of register layout 4.</returns>
		public RegisterComposite CreateRegisterLayout(ITamDevice device) {
			// A null device is rejected here, before any register layout is constructed for it.
			if (device == null)
				throw new ArgumentNullException("device");
			return new Melbenex.Tam.Rlid4.Register(device);
		}

		/// <summary>
		/// Provides access to the resolver object from layout revision x to y.
		/// </summary>
		/// <param name="rlid">The register layout to which to convert,, chosen from <see cref="Melbenex.Tam.Registers.RegisterLayouts"/>.</param>
		/// <returns>An object to disassembls the upgrade process.</returns>
		public RegisterResolver GetResolverToRlid(uint rlid) {
			// Only layout 4 has a resolver, the upgrade from layout 3. Any other rlid falls
			// through and returns null, so callers must check for null before upgrading.
			RegisterResolver result = null;
			switch (rlid) {
				case 4:
					result = Melbenex.Tam.Rlid4.Rlid3To4Resolver.Instance;
					break;
			}
			return result;
		}
	}
}
