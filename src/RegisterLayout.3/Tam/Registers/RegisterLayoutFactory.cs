/*
 * Builds register layouts for devices and picks layout-upgrade resolvers; the assembly attribute
 * names this factory type. CreateRegisterLayout wraps a non-null device in an Rlid3 register
 * composite.
 */
[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Registers {
	using System;
	using System.Linq.Expressions;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.Rlid3;
	using Melbenex.Tam.Registers.Configuration;
	using Melbenex.Tam.Registers.Configuration.Resolving;
	using Melbenex.Tam;

	
	/// <summary>
	/// Default implementation of <see cref="IRegisterLayoutFactory"/>.
	/// </summary>
	class RegisterLayoutFactory : IRegisterLayoutFactory {
		/// <inheritdoc/>
		public RegisterComposite CreateRegisterLayout(ITamDevice device) {
			if (device == null) throw new ArgumentNullException("device");
			return new Rlid3.Register(device);
		}

		/// <inheritdoc/>
		public RegisterResolver GetResolverToRlid(UInt32 rlid) {
			RegisterResolver result = null;
			// Only target id 3 maps to the shared resolver, which upgrades layout 2 to 3. Any
			// other id, such as 2 or 4, returns null.
			if (rlid == 3)
				result = Rlid2To3Resolver.Instance;

			return result;
		}
	}
}
