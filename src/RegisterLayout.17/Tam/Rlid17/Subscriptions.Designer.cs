namespace Melbenex.Tam.Rlid17 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Registers;
    [GeneratedCode(@"RegistersToCsharp.xsl", @"24974")]
    public sealed class Subscriptions : Melbenex.Tam.Registers.RegisterComposite {

        private Subscriptions shadow;

        private Subscriptions(Melbenex.Tam.Registers.RegisterComposite parent, Subscriptions shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) :
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            {
                bool hasShadow = shadow != null;
                this.shadow = hasShadow ? shadow : this;
                PublicationParametersArray publishersRegister = PublicationParametersArray.CreatePublicationParametersArray(this, hasShadow ? shadow.Publishers : null, hasShadow, this.ComponentOffset, 16, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, @"Publishers", @"-", @"Publisher parameters", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Root", Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
                this.AddComponent(publishersRegister);
                SubscriptionParametersArray subscribersRegister = SubscriptionParametersArray.CreateSubscriptionParametersArray(this, hasShadow ? shadow.Subscribers : null, hasShadow, this.ComponentOffset, 16, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, @"Subscribers", @"-", @"Subscriber parameters", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Subscription", @"Root", Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
                this.AddComponent(subscribersRegister);
            }
        }

        #region Property publishersRegister
        /// <summary>
        /// Publisher parameters
        /// </summary>
        [Browsable(false)]
        [Description(@"Publisher parameters")]
        public PublicationParametersArray Publishers {
            get {
                return this[((int)(0))] as PublicationParametersArray;
            }
        }
        #endregion


        #region Property subscribersRegister
        /// <summary>
        /// Subscriber parameters
        /// </summary>
        [Browsable(false)]
        [Description(@"Subscriber parameters")]
        public SubscriptionParametersArray Subscribers {
            get {
                return this[((int)(1))] as SubscriptionParametersArray;
            }
        }
        #endregion


        internal static Subscriptions CreateSubscriptions(Melbenex.Tam.Registers.RegisterComposite parent, Subscriptions shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if ((shadow == null) && needsShadow) {
                shadow = new Subscriptions(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, @"<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new Subscriptions(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        public override uint ShadowOffset {
            get {
                return ((Melbenex.Tam.Registers.IRegisterComponent)this.shadow).Offset;
            }
        }

        /// <summary>
        /// Gets whether values of the receiver may be altered effectless;
        /// for example deferred.
        /// </summary>
        public override bool IsCommittable {
            get {
                bool hasShadow = this.shadow != this;
                return hasShadow;
            }
        }
    }
}
