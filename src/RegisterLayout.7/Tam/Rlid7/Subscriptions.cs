/*
 * Builds a register composite holding two four-element arrays, publisher parameters and then
 * subscriber parameters, with an optional read-only shadow twin. CreateSubscriptions builds the
 * shadow when one is needed but none is given, puts it at the requested offset and moves the main
 * instance past it. The main instance then builds its child arrays against the shadow's matching
 * arrays. The stored shadow reference drives ShadowOffset and IsCommittable.
 */
namespace Melbenex.Tam.Rlid7 {
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Parameters belonging to publications and subscriptions.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class Subscriptions : global::Melbenex.Tam.Registers.RegisterComposite {
        
        /// <summary>
        /// Refers to the shadow instance, or to this instance itself when no shadow was passed, so
        /// it is never null after construction.
        /// </summary>
        private Subscriptions shadow;
        
        private Subscriptions(global::Melbenex.Tam.Registers.RegisterComposite parent, Subscriptions shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            // True only when a shadow instance was passed in; each child array is then paired with
            // the shadow's matching array.
            bool needsShadow = (shadow != null);
            this.shadow = needsShadow ? shadow : this;
            // Added first, so it sits at index 0, which the Publishers getter relies on; only the
            // ReadWrite bits of the access are kept.
            var publishers = PublicationParametersArray.CreatePublicationParametersArray(this, needsShadow ? shadow.Publishers : null, needsShadow, this.ComponentOffset, 4, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "Publishers", "-", "Publisher parameters", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Root", global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
            this.AddComponent(publishers);
            // Added second, at index 1, matching the Subscribers getter; ComponentOffset is read
            // again after the publishers array was added.
            var subscribers = SubscriptionParametersArray.CreateSubscriptionParametersArray(this, needsShadow ? shadow.Subscribers : null, needsShadow, this.ComponentOffset, 4, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "Subscribers", "-", "Subscriber parameters", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Subscription", "Root", global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
            this.AddComponent(subscribers);
        }
        
        internal static Subscriptions CreateSubscriptions(global::Melbenex.Tam.Registers.RegisterComposite parent, Subscriptions shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if ((shadow == null) 
                        && needsShadow) {
                // The shadow keeps only the Read bit of the access and gets null as its own
                // shadow, so it has no shadow of its own.
                shadow = new Subscriptions(parent, null, offset, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                // For example, an offset of 100 and a shadow SingleSize of 40 place the main
                // instance at 140.
                offset = (offset + shadow.SingleSize);
            }
            // The offset is unchanged when a shadow was supplied or none is needed.
            return new Subscriptions(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Parameters belonging to the sending side of TriaLink.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Publisher parameters")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public PublicationParametersArray Publishers {
            get {
                // The as-cast yields null if index 0 holds another type.
                return (this[0] as PublicationParametersArray);
            }
        }
        
        /// <summary>
        /// Parameters belonging to the receiving side of TriaLink.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Subscriber parameters")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public SubscriptionParametersArray Subscribers {
            get {
                return (this[1] as SubscriptionParametersArray);
            }
        }
        
        /// <remarks/>
        public override uint ShadowOffset {
            get {
                var component = ((global::Melbenex.Tam.Registers.IRegisterComponent)(this.shadow));
                // Without a shadow this is this instance's own offset.
                return component.Offset;
            }
        }
        
        /// <summary>
        /// Indicates whether the <see cref="RegisterComposite.Shadow"/> of the <see cref="RegisterComposite"/> is versioned.
        /// </summary>
        public override bool IsCommittable {
            get {
                // True only when a separate shadow instance exists.
                return !(this == this.shadow);
            }
        }
    }
}
