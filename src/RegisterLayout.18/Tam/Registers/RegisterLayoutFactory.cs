/*
 * Names this factory in an assembly attribute; the factory wraps a device in a new Register, loads
 * the ESI dictionary from embedded resource bytes, and offers no resolvers.
 */
[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Registers {
	using Esi;
	using System.Runtime.CompilerServices;
	using Melbenex.Tam.Registers.Configuration.Resolving;
	using Melbenex.Tam.Rlid18;

	internal class RegisterLayoutFactory : IRegisterLayoutFactory, IEsiProvider {
		public RegisterComposite CreateRegisterLayout(ITamDevice device) => new Register(device, this);

		public EtherCATDict GetEsi() => EtherCATDict.LoadFromBytes(Properties.Resources_18.EsiDict_18);

		/// <summary>
		/// Every rlid, known or not, yields null.
		/// </summary>
		public RegisterResolver GetResolverToRlid(uint rlid) => null;
	}
}
