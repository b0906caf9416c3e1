namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

[GeneratedCode("RegistersToCsharp.xsl", "24974")]
public sealed class SubscriptionParameters : RegisterComposite {



		SubscriptionParameters shadow;

		private SubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			AddTamReadonlyRegister<int>(hasShadow ? shadow.SubscriptionId : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionId", "1", "Identification of the subscription", new RegisterTagAttribute("InternalTags.Subscription", "Id"));
			AddTamReadonlyRegister<int>(hasShadow ? shadow.SubscriptionOwner : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionOwner", "1", "Address of the subscription owner", new RegisterTagAttribute("InternalTags.Subscription", "Owner"));
			AddTamReadonlyRegister<int>(hasShadow ? shadow.RegisterOffsetTimestamp : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "RegisterOffsetTimestamp", "bytes", "Register address word offset of the timestamp value", new RegisterTagAttribute("InternalTags.Subscription", "TimestampOffset"));
			AddTamReadonlyArray<int>(hasShadow ? shadow.RegisterOffsets : null, hasShadow, 5, access & RegisterAccess.Read, EditorBrowsableState.Always, "RegisterOffsets", "bytes", "Register address word offset of the subscription values 1..k", new RegisterTagAttribute("InternalTags.Subscription", "Registers", RegisterTagInheritance.Inherit));

		}

		internal static SubscriptionParameters CreateSubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new SubscriptionParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new SubscriptionParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description("Identification of the subscription [1]")]
		public TamReadonlyRegister<int> SubscriptionId { get { return this[0] as TamReadonlyRegister<int>; } }

		[Browsable(false)]
		[Description("Address of the subscription owner [1]")]
		public TamReadonlyRegister<int> SubscriptionOwner { get { return this[1] as TamReadonlyRegister<int>; } }

		[Browsable(false)]
		[Description("Register address word offset of the timestamp value [bytes]")]
		public TamReadonlyRegister<int> RegisterOffsetTimestamp { get { return this[2] as TamReadonlyRegister<int>; } }

		[Browsable(false)]
		[Description("Register address word offset of the subscription values 1..k [bytes]")]
		public TamReadonlyArray<int> RegisterOffsets { get { return this[3] as TamReadonlyArray<int>; } }
	
		public override uint ShadowOffset { get { return shadow.Offset; } }

		public override bool IsCommittable { get { return this != shadow; } }
	}
}
