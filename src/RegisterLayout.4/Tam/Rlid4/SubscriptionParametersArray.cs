namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class SubscriptionParametersArray : RegisterComposite
	{
		private SubscriptionParametersArray shadow;
		private SubscriptionParametersArray(RegisterComposite parent, SubscriptionParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			for (int i = 0; i < length; i++)
			{
				SubscriptionParameters component = SubscriptionParameters.CreateSubscriptionParameters(this, needsShadow ? shadow[i] : null, needsShadow, this.ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(component);
			}
		}
		internal static SubscriptionParametersArray CreateSubscriptionParametersArray(RegisterComposite parent, SubscriptionParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new SubscriptionParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new SubscriptionParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}
		[Category("Register")]
		[Description("The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}
		public override bool IsArray
		{
			get { return true; }
		}
		public override uint ShadowOffset
		{
			get
			{
				IRegisterComponent result = this.shadow;
				return result.Offset;
			}
		}
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}
		public SubscriptionParameters this[int index]
		{
			get { return base[index] as SubscriptionParameters; }
		}
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}
}
