using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid18 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class Subscriptions: RegisterComposite
	{
		private Subscriptions shadow;

		private Subscriptions(RegisterComposite parent, Subscriptions shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			AddComponent(PublicationParametersArray.CreatePublicationParametersArray(this, hasShadow ? shadow.Publishers : null, hasShadow, ComponentOffset, 16, access & (RegisterAccess)7, EditorBrowsableState.Always, "Publishers", "-", "Publisher parameters", new RegisterTagAttribute("InternalTags.Publication", "Root", RegisterTagInheritance.Inherit)));
			AddComponent(SubscriptionParametersArray.CreateSubscriptionParametersArray(this, hasShadow ? shadow.Subscribers : null, hasShadow, ComponentOffset, 16, access & (RegisterAccess)7, EditorBrowsableState.Always, "Subscribers", "-", "Subscriber parameters", new RegisterTagAttribute("InternalTags.Subscription", "Root", RegisterTagInheritance.Inherit)));
		}

		internal static Subscriptions CreateSubscriptions(RegisterComposite parent, Subscriptions shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new Subscriptions(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Subscriptions(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Publisher parameters
		/// </summary>
		[Browsable(false), Description("Publisher parameters")]
		public PublicationParametersArray Publishers { get { TryGetNode("Publishers", out var node); return node as PublicationParametersArray; } }

		/// <summary>
		/// Subscriber parameters
		/// </summary>
		[Browsable(false), Description("Subscriber parameters")]
		public SubscriptionParametersArray Subscribers { get { TryGetNode("Subscribers", out var node); return node as SubscriptionParametersArray; } }

		public override uint ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
