namespace Melbenex.Tam.Rlid19 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Registers;
    
    
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class Subscriptions : RegisterComposite {
        
        Subscriptions shadow;
        
        Subscriptions(RegisterComposite parent, Subscriptions shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            PublicationConfigurationArray publishers = PublicationConfigurationArray.CreatePublicationConfigurationArray(this, needsShadow ? shadow.Publishers : null, needsShadow, this.ComponentOffset, 16, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), System.ComponentModel.EditorBrowsableState.Always, "Publishers", "-", "Outgoing cyclic data configuration", new RegisterTagAttribute("InternalTags.Publication", "Root", RegisterTagInheritance.Inherit));
            this.AddComponent(publishers);
            SubscriptionConfigurationArray subscribers = SubscriptionConfigurationArray.CreateSubscriptionConfigurationArray(this, needsShadow ? shadow.Subscribers : null, needsShadow, this.ComponentOffset, 16, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), System.ComponentModel.EditorBrowsableState.Always, "Subscribers", "-", "Incoming cyclic data configuration", new RegisterTagAttribute("InternalTags.Subscription", "Root", RegisterTagInheritance.Inherit));
            this.AddComponent(subscribers);
        }
        
        internal static Subscriptions CreateSubscriptions(RegisterComposite parent, Subscriptions shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (((shadow == null) 
                        && needsShadow)) {
                shadow = new Subscriptions(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new Subscriptions(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        ///   <para>Outgoing cyclic data configuration</para>
        /// </summary>
        [Browsable(false)]
        [Description("Outgoing cyclic data configuration")]
        public PublicationConfigurationArray Publishers {
            get {
                IRegisterComponent register;
                this.TryGetNode("Publishers", out register);
                return register as PublicationConfigurationArray;
            }
        }
        
        /// <summary>
        ///   <para>Incoming cyclic data configuration</para>
        /// </summary>
        [Browsable(false)]
        [Description("Incoming cyclic data configuration")]
        public SubscriptionConfigurationArray Subscribers {
            get {
                IRegisterComponent register;
                this.TryGetNode("Subscribers", out register);
                return register as SubscriptionConfigurationArray;
            }
        }
        
        public override uint ShadowOffset {
            get {
                IRegisterComponent shdw = shadow;
                return shdw.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return !object.ReferenceEquals(this, shadow);
            }
        }
    }
}
