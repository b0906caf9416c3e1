namespace Melbenex.Tam.Rlid4 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>Subscriptions</c> in register layout 6, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class Subscriptions : RegisterComposite {
		private Subscriptions shadow;

		private Subscriptions(RegisterComposite parent, Subscriptions shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _publishers = PublicationParametersArray.CreatePublicationParametersArray(this, needsShadow ? shadow.Publishers : null, needsShadow, ComponentOffset, 4, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Publishers", "-", "Publishers");
			AddComponent(_publishers);
			var _subscribers = SubscriptionParametersArray.CreateSubscriptionParametersArray(this, needsShadow ? shadow.Subscribers : null, needsShadow, ComponentOffset, 4, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Subscribers", "-", "Subscribers");
			AddComponent(_subscribers);
		}

		internal static Subscriptions CreateSubscriptions(RegisterComposite parent, Subscriptions shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new Subscriptions(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Subscriptions(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The Publishers registers.</summary>
		[Browsable(false)]
		public PublicationParametersArray Publishers {
			get {
				IRegisterComponent node;
				TryGetNode("Publishers", out node);
				return node as PublicationParametersArray;
			}
		}

		/// <summary>The Subscribers registers.</summary>
		[Browsable(false)]
		public SubscriptionParametersArray Subscribers {
			get {
				IRegisterComponent node;
				TryGetNode("Subscribers", out node);
				return node as SubscriptionParametersArray;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
