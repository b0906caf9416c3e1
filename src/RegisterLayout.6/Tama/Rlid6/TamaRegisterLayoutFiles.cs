namespace Melbenex.Tama.Rlid6
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;
	[TamaRegisterLayout(6)]
	public static class Register
	{
		private static InvalidOperationException invalidOperationException = new InvalidOperationException();
		public const int NumberOfOutputPhases = 3;
		public const int MaximumNumberOfSubscriptions = 4;
		public const int MaximumValuesPerSubscription = 5;
		public const int HighSpeedSubscriptionBufferSize = 20;
		public const int NumberOfBiquadFilters = 5;
		public const uint RegisterLayoutId = 6u;
		public const int MaximumNumberOfAxesOnThisDriveType = 2;
		public const int CODE_SIZE = 4000;
		public static General General 
		{
			[TamaRegisterComposite(Offset=0, ShadowOffset=0)]
			get { throw invalidOperationException; }
		}
		public static Axis Axes_0 
		{
			[TamaRegisterComposite(Offset=1068, ShadowOffset=1068)]
			get { throw invalidOperationException; }
		}
		public static Axis Axes_1 
		{
			[TamaRegisterComposite(Offset=2068, ShadowOffset=2068)]
			get { throw invalidOperationException; }
		}
		public static Tama Tama 
		{
			[TamaRegisterComposite(Offset=3068, ShadowOffset=3068)]
			get { throw invalidOperationException; }
		}
		public static int Sentinel 
		{
			[TamaRegisterLoad(Offset=19220)]
			get { throw invalidOperationException; }
		}
	}
}
namespace Melbenex.Tam.Rlid6
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class BiquadFilterArray : RegisterComposite
	{
		private BiquadFilterArray shadow;
		private BiquadFilterArray(RegisterComposite parent, BiquadFilterArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			for (int i = 0; i < length; i++)
			{
				BiquadFilter component = BiquadFilter.CreateBiquadFilter(this, needsShadow ? shadow[i] : null, needsShadow, this.ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(component);
			}
		}
		internal static BiquadFilterArray CreateBiquadFilterArray(RegisterComposite parent, BiquadFilterArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new BiquadFilterArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new BiquadFilterArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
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
		public BiquadFilter this[int index]
		{
			get { return base[index] as BiquadFilter; }
		}
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}
}
namespace Melbenex.Tam.Rlid6
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PublicationParametersArray : RegisterComposite
	{
		private PublicationParametersArray shadow;
		private PublicationParametersArray(RegisterComposite parent, PublicationParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			for (int i = 0; i < length; i++)
			{
				PublicationParameters component = PublicationParameters.CreatePublicationParameters(this, needsShadow ? shadow[i] : null, needsShadow, this.ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(component);
			}
		}
		internal static PublicationParametersArray CreatePublicationParametersArray(RegisterComposite parent, PublicationParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new PublicationParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PublicationParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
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
		public PublicationParameters this[int index]
		{
			get { return base[index] as PublicationParameters; }
		}
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}
}
namespace Melbenex.Tam.Rlid6
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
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
namespace Melbenex.Tam.Rlid6
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisArray : RegisterComposite
	{
		private AxisArray shadow;
		private AxisArray(RegisterComposite parent, AxisArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			for (int i = 0; i < length; i++)
			{
				Axis component = Axis.CreateAxis(this, needsShadow ? shadow[i] : null, needsShadow, this.ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(component);
			}
		}
		internal static AxisArray CreateAxisArray(RegisterComposite parent, AxisArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new AxisArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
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
		public Axis this[int index]
		{
			get { return base[index] as Axis; }
		}
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}
}
namespace Melbenex.Tam.Rlid6
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class RCTtModuloTranslation : RegisterComposite
	{
		private RCTtModuloTranslation shadow;
		private RCTtModuloTranslation(RegisterComposite parent, RCTtModuloTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var tamReadonlyRegister = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.Counts : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Counts", "inc", "position/angle translation increments 31bit");
			var tamReadonlyRegister_2 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.Ident : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Ident", "-", "identifies if type of the translation data");
		}
		internal static RCTtModuloTranslation CreateRCTtModuloTranslation(RegisterComposite parent, RCTtModuloTranslation shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new RCTtModuloTranslation(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new RCTtModuloTranslation(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		[Browsable(false)]
		[Description("position/angle translation increments 31bit [inc]")]
		public TamReadonlyRegister<int> Counts
		{
			get { return this[0] as TamReadonlyRegister<int>; }
		}
		[Browsable(false)]
		[Description("identifies if type of the translation data")]
		public TamReadonlyRegister<int> Ident
		{
			get { return this[1] as TamReadonlyRegister<int>; }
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
	}
}
namespace Melbenex.Tam.Rlid6
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class RCTtPositionTranslation : RegisterComposite
	{
		private RCTtPositionTranslation shadow;
		private RCTtPositionTranslation(RegisterComposite parent, RCTtPositionTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var tamRegister = this.AddTamRegister<Float40>(needsShadow ? shadow.F40Translation : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F40Translation", "-", "Position/angle float40 translation usage");
			RCTtModuloTranslation component = RCTtModuloTranslation.CreateRCTtModuloTranslation(this, needsShadow ? shadow.ModuloTranslation : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloTranslation", "-", "Modulo translation usage");
			this.AddComponent(component);
		}
		internal static RCTtPositionTranslation CreateRCTtPositionTranslation(RegisterComposite parent, RCTtPositionTranslation shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new RCTtPositionTranslation(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new RCTtPositionTranslation(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		[Browsable(false)]
		[Description("Position/angle float40 translation usage")]
		public TamRegister<Float40> F40Translation
		{
			get { return this[0] as TamRegister<Float40>; }
		}
		[Browsable(false)]
		[Description("Modulo translation usage")]
		public RCTtModuloTranslation ModuloTranslation
		{
			get { return this[1] as RCTtModuloTranslation; }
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
	}
}
