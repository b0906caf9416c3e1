namespace Melbenex.Tam.Rlid18
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Melbenex.Tam.Registers;
	using Rlid18 = Melbenex.Tam.Rlid18;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class EncoderParameters : RegisterComposite {
	
		#region Construction
		private EncoderParameters shadow;
		EncoderParameters(RegisterComposite parent, EncoderParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			:base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var encoderType = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.EncoderType : null), isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderType", "-", "Connected encoder type", new RegisterTagAttribute("AxisParameters.EncoderType", null));
			
			var encoderInvertDirection = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.EncoderInvertDirection : null), isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderInvertDirection", "-", "Switch for encoder direction inversion. Positive application movement must rise actual position feedback");
			
			var encoderPitch = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.EncoderPitch : null), isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderPitch", "m/u", "Pitch of the position measurement encoder", new RegisterTagAttribute("AxisParameters.EncoderPitch", null));
			
			var moduloPositionMaximum = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.ModuloPositionMaximum : null), isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloPositionMaximum", "u", "Maximal position used for modulo position");
			
			var moduloPositionMinimum = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.ModuloPositionMinimum : null), isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloPositionMinimum", "u", "Minimal position used for modulo position");
			
			var pad1 = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.Pad1 : null), isShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad1", "-", "Make the enclosing struct divisable by 8");
			
			var pad2 = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.Pad2 : null), isShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad2", "-", "Make the enclosing struct divisable by 8");
			
			var pad3 = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.Pad3 : null), isShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad3", "-", "Make the enclosing struct divisable by 8");
			
			var pad4 = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.Pad4 : null), isShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad4", "-", "Make the enclosing struct divisable by 8");
			
			var positionResolutionH = // InvariantMethodBodyWriter
				AddTamRegister((isShadow ? shadow.PositionResolutionH : null), isShadow, access & RegisterAccess.None, EditorBrowsableState.Advanced, "PositionResolutionH", "u", "The position resolution factor for the lower encoder part");
			
			var positionResolution = // InvariantMethodBodyWriter
				AddTamReadonlyRegister((isShadow ? shadow.PositionResolution : null), isShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "PositionResolution", "u", "The position resolution factor for the lower encoder part", new RegisterTagAttribute("AxisParameters.PositionResolution", null));
			
		}

		internal static EncoderParameters CreateEncoderParameters(RegisterComposite parent, EncoderParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EncoderParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += ((RegisterComponent)shadow).SingleSize;
			}
			return new EncoderParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion

		#region Node Accessors
		/// <summary>
		/// Connected encoder type
		/// </summary>
		[Browsable(false)]
		[Description("Connected encoder type")]
		public TamRegister<EncoderType> EncoderType {
			get { TryGetNode("EncoderType", out var result); return (result as TamRegister<EncoderType>); }
		}
		/// <summary>
		/// Switch for encoder direction inversion. Positive application movement must rise actual position feedback
		/// </summary>
		[Browsable(false)]
		[Description("Switch for encoder direction inversion. Positive application movement must rise actual position feedback")]
		public TamRegister<Boolean> EncoderInvertDirection {
			get { TryGetNode("EncoderInvertDirection", out var result); return (result as TamRegister<Boolean>); }
		}
		/// <summary>
		/// Pitch of the position measurement encoder
		/// </summary>
		[Browsable(false)]
		[Description("Pitch of the position measurement encoder [m/u]")]
		public TamRegister<Double> EncoderPitch {
			get { TryGetNode("EncoderPitch", out var result); return (result as TamRegister<Double>); }
		}
		/// <summary>
		/// Maximal position used for modulo position
		/// </summary>
		[Browsable(false)]
		[Description("Maximal position used for modulo position [u]")]
		public TamRegister<Double> ModuloPositionMaximum {
			get { TryGetNode("ModuloPositionMaximum", out var result); return (result as TamRegister<Double>); }
		}
		/// <summary>
		/// Minimal position used for modulo position
		/// </summary>
		[Browsable(false)]
		[Description("Minimal position used for modulo position [u]")]
		public TamRegister<Double> ModuloPositionMinimum {
			get { TryGetNode("ModuloPositionMinimum", out var result); return (result as TamRegister<Double>); }
		}
		/// <summary>
		/// Make the enclosing struct divisable by 8
		/// </summary>
		TamRegister<Int32> Pad1 {
			get { TryGetNode("Pad1", out var result); return (result as TamRegister<Int32>); }
		}
		/// <summary>
		/// Make the enclosing struct divisable by 8
		/// </summary>
		TamRegister<Int32> Pad2 {
			get { TryGetNode("Pad2", out var result); return (result as TamRegister<Int32>); }
		}
		/// <summary>
		/// Make the enclosing struct divisable by 8
		/// </summary>
		TamRegister<Int32> Pad3 {
			get { TryGetNode("Pad3", out var result); return (result as TamRegister<Int32>); }
		}
		/// <summary>
		/// Make the enclosing struct divisable by 8
		/// </summary>
		TamRegister<Int32> Pad4 {
			get { TryGetNode("Pad4", out var result); return (result as TamRegister<Int32>); }
		}
		/// <summary>
		/// The position resolution factor for the lower encoder part
		/// </summary>
		TamRegister<Double> PositionResolutionH {
			get { TryGetNode("PositionResolutionH", out var result); return (result as TamRegister<Double>); }
		}
		/// <summary>
		/// The position resolution factor for the lower encoder part
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("The position resolution factor for the lower encoder part [u]")]
		public TamReadonlyRegister<Double> PositionResolution {
			get { TryGetNode("PositionResolution", out var result); return (result as TamReadonlyRegister<Double>); }
		}
		#endregion

		#region Overrides
		
		public override uint ShadowOffset { get { IRegisterComponent shadow = this.shadow; return shadow.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
		#endregion
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class SubscriptionParameters : RegisterComposite {
	
		#region Construction
		private SubscriptionParameters shadow;
		SubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			:base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var subscriptionId = // InvariantMethodBodyWriter
				AddTamReadonlyRegister((isShadow ? shadow.SubscriptionId : null), isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionId", "1", "Identification of the subscription", new RegisterTagAttribute("InternalTags.Subscription", "Id"));
			
			var subscriptionOwner = // InvariantMethodBodyWriter
				AddTamReadonlyRegister((isShadow ? shadow.SubscriptionOwner : null), isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionOwner", "1", "Address of the subscription owner", new RegisterTagAttribute("InternalTags.Subscription", "Owner"));
			
			var pRegisterTimestamp = // InvariantMethodBodyWriter
				AddTamReadonlyRegister((isShadow ? shadow.PRegisterTimestamp : null), isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterTimestamp", "bytes", "Register address word offset of the timestamp value", new RegisterTagAttribute("InternalTags.Subscription", "TimestampOffset"));
			if (pRegisterTimestamp != null)
			pRegisterTimestamp.Converter = new HexRegisterValueConverter(pRegisterTimestamp);
			
			var pRegister = // InvariantMethodBodyWriter
				AddTamReadonlyArray((isShadow ? shadow.PRegister : null), isShadow, 5, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister", "bytes", "Register address word offset of the subscription values 1..k", new RegisterTagAttribute("InternalTags.Subscription", "Registers", RegisterTagInheritance.Inherit));
			
		}
		
		internal static SubscriptionParameters CreateSubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new SubscriptionParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += ((RegisterComponent)shadow).SingleSize;
			}
			return new SubscriptionParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		#endregion

		#region Node Accessors
		/// <summary>
		/// Identification of the subscription
		/// </summary>
		[Browsable(false)]
		[Description("Identification of the subscription [1]")]
		public TamReadonlyRegister<Int32> SubscriptionId {
			get { TryGetNode("SubscriptionId", out var result); return (result as TamReadonlyRegister<Int32>); }
		}
		/// <summary>
		/// Address of the subscription owner
		/// </summary>
		[Browsable(false)]
		[Description("Address of the subscription owner [1]")]
		public TamReadonlyRegister<Int32> SubscriptionOwner {
			get { TryGetNode("SubscriptionOwner", out var result); return (result as TamReadonlyRegister<Int32>); }
		}
		/// <summary>
		/// Register address word offset of the timestamp value
		/// </summary>
		[Browsable(false)]
		[Description("Register address word offset of the timestamp value [bytes]")]
		public TamReadonlyRegister<Int32> PRegisterTimestamp {
			get { TryGetNode("PRegisterTimestamp", out var result); return (result as TamReadonlyRegister<Int32>); }
		}
		/// <summary>
		/// Register address word offset of the subscription values 1..k
		/// </summary>
		[Browsable(false)]
		[Description("Register address word offset of the subscription values 1..k [bytes]")]
		public TamReadonlyArray<Int32> PRegister {
			get { TryGetNode("PRegister", out var result); return (result as TamReadonlyArray<Int32>); }
		}
		#endregion

		#region Overrides
		
		public override uint ShadowOffset { get { IRegisterComponent shadow = this.shadow; return shadow.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
		#endregion
	}
}
