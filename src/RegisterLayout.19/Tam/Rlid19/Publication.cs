namespace Melbenex.Tam.Rlid19 {
#line 1 "Publication.repy"
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Melbenex.Tam;
using Melbenex.Tam.Registers;
#line 87 "Publication.repy"

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PublicationParametersArray : RegisterComposite {
		private PublicationParametersArray shadow;

		private PublicationParametersArray(RegisterComposite parent, PublicationParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
#line 155 "Publication.repy"
			bool hasShadow = (object)shadow != null;
			this.shadow = hasShadow ? shadow : this;
#line 156 "Publication.repy"
			for (int index = 0; index < length; index++) {
#line 157 "Publication.repy"
				PublicationParameters element =  PublicationParameters.CreatePublicationParameters(this, hasShadow ? shadow[index] : null, hasShadow, this.ComponentOffset, access, browsableState, name + "[" + index + "]", unit, description);
				this.AddComponent(element);
			}
		}

		internal static PublicationParametersArray CreatePublicationParametersArray(RegisterComposite parent, PublicationParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
#line 165 "Publication.repy"
			if ((object)shadow == null && needsShadow) {
#line 166 "Publication.repy"
				shadow = new PublicationParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
#line 167 "Publication.repy"
				offset += shadow.SingleSize;
			}
#line 170 "Publication.repy"
			return new PublicationParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

#line 185 "Publication.repy"
		[Category("Register")]
		[Description("The number of elements in the register array")]
		public int Length {
			get { return this.Count; }
		}

#line 187 "Publication.repy"
		public override bool IsArray {
			get { return true; }
		}

#line 188 "Publication.repy"
		public override uint ShadowOffset {
			get { return this.shadow.Offset; }
		}

#line 189 "Publication.repy"
		public override bool IsCommittable {
			get { return this != shadow; }
		}

#line 243 "Publication.repy"
		public PublicationParameters this[int index] {
			get { return base[index] as PublicationParameters; }
		}

#line 305 "Publication.repy"
		[Browsable(false)]
		public override TamNodeImage PredefinedImage {
			get { return TamNodeImage.RegisterComponentArray; }
		}
#line 307 "Publication.repy"
	}
}
#line 3 "Publication.repy"
namespace Melbenex.Tam.Rlid19 {
#line 1 "Publication.repy"
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Melbenex.Tam;
using Melbenex.Tam.Registers;
#line 87 "Publication.repy"

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class SubscriptionParametersArray : RegisterComposite {
		private SubscriptionParametersArray shadow;

		private SubscriptionParametersArray(RegisterComposite parent, SubscriptionParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
#line 155 "Publication.repy"
			bool hasShadow = (object)shadow != null;
			this.shadow = hasShadow ? shadow : this;
#line 156 "Publication.repy"
			for (int index = 0; index < length; index++) {
#line 157 "Publication.repy"
				SubscriptionParameters element =  SubscriptionParameters.CreateSubscriptionParameters(this, hasShadow ? shadow[index] : null, hasShadow, this.ComponentOffset, access, browsableState, name + "[" + index + "]", unit, description);
				this.AddComponent(element);
			}
		}

		internal static SubscriptionParametersArray CreateSubscriptionParametersArray(RegisterComposite parent, SubscriptionParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
#line 165 "Publication.repy"
			if ((object)shadow == null && needsShadow) {
#line 166 "Publication.repy"
				shadow = new SubscriptionParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
#line 167 "Publication.repy"
				offset += shadow.SingleSize;
			}
#line 170 "Publication.repy"
			return new SubscriptionParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

#line 185 "Publication.repy"
		[Category("Register")]
		[Description("The number of elements in the register array")]
		public int Length {
			get { return this.Count; }
		}

#line 187 "Publication.repy"
		public override bool IsArray {
			get { return true; }
		}

#line 188 "Publication.repy"
		public override uint ShadowOffset {
			get { return this.shadow.Offset; }
		}

#line 189 "Publication.repy"
		public override bool IsCommittable {
			get { return this != shadow; }
		}

#line 243 "Publication.repy"
		public SubscriptionParameters this[int index] {
			get { return base[index] as SubscriptionParameters; }
		}

#line 305 "Publication.repy"
		[Browsable(false)]
		public override TamNodeImage PredefinedImage {
			get { return TamNodeImage.RegisterComponentArray; }
		}
#line 307 "Publication.repy"
	}
}
