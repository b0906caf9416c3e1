#pragma warning disable 1591

[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Registers {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Registers.Configuration.Resolving;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    internal class RegisterLayoutFactory : IRegisterLayoutFactory {
        
        public RegisterComposite CreateRegisterLayout(Melbenex.Tam.ITamDevice device) {
            if (device == null) throw new ArgumentNullException("device");
            return new Melbenex.Tam.Rlid7.Register(device);
        }

        public RegisterResolver GetResolverToRlid(uint rlid) {
            RegisterResolver result = null;
            if (rlid == 7)
                result = Melbenex.Tam.Rlid7.Rlid3To7Resolver.Instance;
            return result;
        }
    }
}
#pragma warning restore 1591
