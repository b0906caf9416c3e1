/*
 * Creates the register layout for a device and supplies a layout-id resolver; the assembly-level
 * attribute above names this type as the assembly's register layout factory.
 */
using System;
using System.CodeDom.Compiler;
using Melbenex.Tam.Rlid6;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Registers.Configuration.Resolving;

[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Registers {
	internal class RegisterLayoutFactory : IRegisterLayoutFactory {
		public RegisterComposite CreateRegisterLayout(ITamDevice device) {
			if (device == null)
				throw new ArgumentNullException("device");
			return new Melbenex.Tam.Rlid6.Register(device);
		}
		public RegisterResolver GetResolverToRlid(uint rlid) {
			RegisterResolver result = null;
			// Only id 6 gets a resolver; any other value, such as 0 or 7, returns null, which
			// callers must check.
			if (rlid == 6) {
				result = Rlid7To6Resolver.Instance;
			}
			return result;
		}
	}
}
