using Melbenex.Tam.Registers;using System;using System.CodeDom.Compiler;using System.ComponentModel;using System.Collections.Generic;using System.Globalization;using System.Text;
namespace Melbenex.Tam.Rlid19 { 
    /// <summary>Configuration for the register transmit subscription</summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class SubscriptionConfiguration: RegisterComposite {
        private SubscriptionConfiguration shadow;
        private SubscriptionConfiguration(RegisterComposite parent, SubscriptionConfiguration shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool shadowed = !(shadow is null);
            this.shadow = shadowed ? shadow : this;
            var register0 = AddTamReadonlyRegister(shadowed ? shadow.SubscriptionId : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionId", "1", "Identification of the subscription", new RegisterTagAttribute("InternalTags.Subscription", "Id"));
            var register1 = AddTamReadonlyRegister(shadowed ? shadow.SubscriptionOwner : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionOwner", "1", "Address of the subscription owner", new RegisterTagAttribute("InternalTags.Subscription", "Owner"));
            var register2 = AddTamReadonlyRegister(shadowed ? shadow.PRegisterTimestamp : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterTimestamp", "bytes", "Register address word offset of the timestamp value", new RegisterTagAttribute("InternalTags.Subscription", "TimestampOffset"));
            if (!(register2 is null)) { register2.Converter = new HexRegisterValueConverter(register2); }
            var array3 = AddTamReadonlyArray(shadowed ? shadow.PRegister : null, shadowed, 5, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister", "bytes", "Register address word offset of the subscription values 1..k", new RegisterTagAttribute("InternalTags.Subscription", "Registers", RegisterTagInheritance.Inherit));
            if (!(array3 is null)) { array3.ElementConverterFactory = element => new HexRegisterValueConverter(element); }
        }
        internal static SubscriptionConfiguration CreateSubscriptionConfiguration(RegisterComposite parent, SubscriptionConfiguration shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new SubscriptionConfiguration(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new SubscriptionConfiguration(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>Identification of the subscription</summary>
        [Browsable(false)]
        [Description("Identification of the subscription [1]")]
        public TamReadonlyRegister<int> SubscriptionId => TryGetNode("SubscriptionId", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>Address of the subscription owner</summary>
        [Browsable(false)]
        [Description("Address of the subscription owner [1]")]
        public TamReadonlyRegister<int> SubscriptionOwner => TryGetNode("SubscriptionOwner", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>Register address word offset of the timestamp value</summary>
        [Browsable(false)]
        [Description("Register address word offset of the timestamp value [bytes]")]
        public TamReadonlyRegister<int> PRegisterTimestamp => TryGetNode("PRegisterTimestamp", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>Register address word offset of the subscription values 1..k</summary>
        [Browsable(false)]
        [Description("Register address word offset of the subscription values 1..k [bytes]")]
        public TamReadonlyArray<int> PRegister => TryGetNode("PRegister", out IRegisterComponent result) ? result as TamReadonlyArray<int> : null;
        /// <inheritdoc/>
        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;
        /// <inheritdoc/>
        public override bool IsCommittable => this != shadow;
    }
}
