/*
 * Describes the register block of one subscription as a register composite holding three read-only
 * members: an identifier, the offset of a timestamp value, and an array of value offsets.
 * CreateSubscriptionParameters can build a read-only shadow first and place the live block after
 * it. The constructor adds each member with the shadow's matching member, so both sides pair up.
 * Getters read members back by position.
 */
namespace Melbenex.Tam.Rlid3 {
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    
    
    /// <summary>
    /// Parameters belonging to a subscription.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class SubscriptionParameters : global::Melbenex.Tam.Registers.RegisterComposite {
        
        /// <summary>
        /// Holds the paired shadow block, or this instance itself when none was supplied.
        /// </summary>
        private SubscriptionParameters shadow;
        
        /// <summary>
        /// Private, so construction always goes through CreateSubscriptionParameters.
        /// </summary>
        private SubscriptionParameters(global::Melbenex.Tam.Registers.RegisterComposite parent, SubscriptionParameters shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            // Null for the shadow itself and for unpaired blocks. In those cases the registers
            // below are added with null and false, so they get no shadows of their own.
            bool needsShadow = (shadow != null);
            this.shadow = needsShadow?shadow:this;
            // Access is masked to its Read bits for every member, so all three are read-only
            // whatever access the block has. The getters use indexes 0, 1 and 2 in the order of
            // these calls.
            var subscriptionId = this.AddTamReadonlyRegister<int>(needsShadow?shadow.SubscriptionId:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "SubscriptionId", "1", "Identification of the subscription", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Subscription", "Id"));
            var registerOffsetTimestamp = this.AddTamReadonlyRegister<int>(needsShadow?shadow.RegisterOffsetTimestamp:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "RegisterOffsetTimestamp", "bytes", "Register address word offset of the timestamp value", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Subscription", "TimestampOffset"));
            // Passes 5 as the array's count argument. Its Registers tag uses Inherit mode, unlike
            // the two tags above it.
            var registerOffsets = this.AddTamReadonlyArray<int>(needsShadow?shadow.RegisterOffsets:null, needsShadow, 5, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "RegisterOffsets", "bytes", "Register address word offset of the subscription values 1..k", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Subscription", "Registers", global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
        }
        
        /// <summary>
        /// If needsShadow is true and no shadow is supplied, builds one first. A supplied shadow is
        /// reused at the unchanged offset.
        /// </summary>
        internal static SubscriptionParameters CreateSubscriptionParameters(global::Melbenex.Tam.Registers.RegisterComposite parent, SubscriptionParameters shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if ((shadow == null) 
                        && needsShadow) {
                // The shadow has no shadow of its own, keeps only the Read bits of access, and
                // carries "<Shadow>" as its description.
                shadow = new SubscriptionParameters(parent, null, offset, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                // Places the live block after the shadow. For example, with an offset of 80 and a
                // shadow SingleSize of 28, the live block starts at 108.
                offset = (offset + shadow.SingleSize);
            }
            return new SubscriptionParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// this register contains the identification number of the subscription
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Identification of the subscription [1]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> SubscriptionId {
            get {
                return (this[0] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// this register contains the offset of the timestamp value
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Register address word offset of the timestamp value [bytes]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> RegisterOffsetTimestamp {
            get {
                return (this[1] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// these registers contains the offsets of the subscription values
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Register address word offset of the subscription values 1..k [bytes]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyArray<int> RegisterOffsets {
            get {
                // Cast to TamReadonlyArray because this member was added with AddTamReadonlyArray.
                // The as cast returns null on a type mismatch.
                return (this[2] as global::Melbenex.Tam.Registers.TamReadonlyArray<int>);
            }
        }
        
        /// <remarks/>
        public override uint ShadowOffset {
            get {
                var component = ((global::Melbenex.Tam.Registers.IRegisterComponent)(this.shadow));
                // Without a separate shadow, this returns the block's own offset.
                return component.Offset;
            }
        }
        
        /// <summary>
        /// Indicates whether the <see cref="RegisterComposite.Shadow"/> of the <see cref="RegisterComposite"/> is versioned.
        /// </summary>
        public override bool IsCommittable {
            get {
                // False when the block pairs with itself, true when a separate shadow exists.
                return !(this == this.shadow);
            }
        }
    }
}
