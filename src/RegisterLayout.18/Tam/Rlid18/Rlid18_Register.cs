using Melbenex.Tam.Registers;
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;

#pragma warning disable 1591 // disable warning CS1591: public element missing documentation


namespace Melbenex.Tam.Rlid18
{
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class SignalProcessorSignalsArray : RegisterComposite
	{
		private SignalProcessorSignalsArray shadow;

		private SignalProcessorSignalsArray(RegisterComposite parent, SignalProcessorSignalsArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var component = SignalProcessorSignals.CreateSignalProcessorSignals(this, isShadow ? shadow[i] : null, isShadow, ComponentOffset, access, browsableState, (name + "[" + i + "]"), unit, description);
				AddComponent(component);
			}
		}

		[Category("Register"), Description("The number of elements in the register array")]
		public int Length { get { return Count; } }

		public override bool IsArray { get { return true; } }

		public override uint ShadowOffset
		{
			get
			{
				var s = this.shadow as IRegisterComponent;
				return s.Offset;
			}
		}

		public override bool IsCommittable { get { return this != this.shadow; } }

		public SignalProcessorSignals this[int index] { get { return base[index] as SignalProcessorSignals; } }

		internal static SignalProcessorSignalsArray CreateSignalProcessorSignalsArray(RegisterComposite parent, SignalProcessorSignalsArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new SignalProcessorSignalsArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new SignalProcessorSignalsArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}


		[Browsable(false)]
		public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class LocalbusAccessArray : RegisterComposite
	{
		private LocalbusAccessArray shadow;

		private LocalbusAccessArray(RegisterComposite parent, LocalbusAccessArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var component = LocalbusAccess.CreateLocalbusAccess(this, isShadow ? shadow[i] : null, isShadow, ComponentOffset, access, browsableState, (name + "[" + i + "]"), unit, description);
				AddComponent(component);
			}
		}

		[Category("Register"), Description("The number of elements in the register array")]
		public int Length { get { return Count; } }

		public override bool IsArray { get { return true; } }

		public override uint ShadowOffset
		{
			get
			{
				var s = this.shadow as IRegisterComponent;
				return s.Offset;
			}
		}

		public override bool IsCommittable { get { return this != this.shadow; } }

		public LocalbusAccess this[int index] { get { return base[index] as LocalbusAccess; } }

		internal static LocalbusAccessArray CreateLocalbusAccessArray(RegisterComposite parent, LocalbusAccessArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new LocalbusAccessArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new LocalbusAccessArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}


		[Browsable(false)]
		public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PublicationParametersArray : RegisterComposite
	{
		private PublicationParametersArray shadow;

		private PublicationParametersArray(RegisterComposite parent, PublicationParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var component = PublicationParameters.CreatePublicationParameters(this, isShadow ? shadow[i] : null, isShadow, ComponentOffset, access, browsableState, (name + "[" + i + "]"), unit, description);
				AddComponent(component);
			}
		}

		[Category("Register"), Description("The number of elements in the register array")]
		public int Length { get { return Count; } }

		public override bool IsArray { get { return true; } }

		public override uint ShadowOffset
		{
			get
			{
				var s = this.shadow as IRegisterComponent;
				return s.Offset;
			}
		}

		public override bool IsCommittable { get { return this != this.shadow; } }

		public PublicationParameters this[int index] { get { return base[index] as PublicationParameters; } }

		internal static PublicationParametersArray CreatePublicationParametersArray(RegisterComposite parent, PublicationParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new PublicationParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PublicationParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}


		[Browsable(false)]
		public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class SubscriptionParametersArray : RegisterComposite
	{
		private SubscriptionParametersArray shadow;

		private SubscriptionParametersArray(RegisterComposite parent, SubscriptionParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var component = SubscriptionParameters.CreateSubscriptionParameters(this, isShadow ? shadow[i] : null, isShadow, ComponentOffset, access, browsableState, (name + "[" + i + "]"), unit, description);
				AddComponent(component);
			}
		}

		[Category("Register"), Description("The number of elements in the register array")]
		public int Length { get { return Count; } }

		public override bool IsArray { get { return true; } }

		public override uint ShadowOffset
		{
			get
			{
				var s = this.shadow as IRegisterComponent;
				return s.Offset;
			}
		}

		public override bool IsCommittable { get { return this != this.shadow; } }

		public SubscriptionParameters this[int index] { get { return base[index] as SubscriptionParameters; } }

		internal static SubscriptionParametersArray CreateSubscriptionParametersArray(RegisterComposite parent, SubscriptionParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new SubscriptionParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new SubscriptionParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}


		[Browsable(false)]
		public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class GeneralSignalsInternalFirmware : RegisterComposite
	{
		private GeneralSignalsInternalFirmware shadow;

		private GeneralSignalsInternalFirmware(RegisterComposite parent, GeneralSignalsInternalFirmware shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;

			var name_ = AddTamReadonlyRegister<Int32>(isShadow ? shadow.Name : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Name", "-", "The firmware name");
			if (name_ != null) name_.Converter = new HexRegisterValueConverter(name_);
			var hc_ = AddTamReadonlyRegister<Int32>(isShadow ? shadow.Hc : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Hc", "-", "The firmware hardware compatibility");
			var release_ = AddTamReadonlyRegister<Int32>(isShadow ? shadow.Release : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Release", "-", "The firmware release");
			var rlid_ = AddTamReadonlyRegister<Int32>(isShadow ? shadow.Rlid : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Rlid", "-", "The register layout id");
			var vmid_ = AddTamReadonlyRegister<Int32>(isShadow ? shadow.Vmid : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Vmid", "-", "The virtual machine id");
			var pad_ = AddTamRegister<Int32>(isShadow ? shadow.Pad : null, isShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "pad");
		}

		[Browsable(false), Description("The firmware name")]
		public TamReadonlyRegister<Int32> Name { get { IRegisterComponent c; TryGetNode("Name", out c); return c as TamReadonlyRegister<Int32>; } }

		[Browsable(false), Description("The firmware hardware compatibility")]
		public TamReadonlyRegister<Int32> Hc { get { IRegisterComponent c; TryGetNode("Hc", out c); return c as TamReadonlyRegister<Int32>; } }

		[Browsable(false), Description("The firmware release")]
		public TamReadonlyRegister<Int32> Release { get { IRegisterComponent c; TryGetNode("Release", out c); return c as TamReadonlyRegister<Int32>; } }

		[Browsable(false), Description("The register layout id")]
		public TamReadonlyRegister<Int32> Rlid { get { IRegisterComponent c; TryGetNode("Rlid", out c); return c as TamReadonlyRegister<Int32>; } }

		[Browsable(false), Description("The virtual machine id")]
		public TamReadonlyRegister<Int32> Vmid { get { IRegisterComponent c; TryGetNode("Vmid", out c); return c as TamReadonlyRegister<Int32>; } }

		private TamRegister<Int32> Pad { get { IRegisterComponent c; TryGetNode("Pad", out c); return c as TamRegister<Int32>; } }


		public override uint ShadowOffset
		{
			get
			{
				var s = this.shadow as IRegisterComponent;
				return s.Offset;
			}
		}
		public override bool IsCommittable { get { return this != this.shadow; } }

		internal static GeneralSignalsInternalFirmware CreateGeneralSignalsInternalFirmware(RegisterComposite parent, GeneralSignalsInternalFirmware shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new GeneralSignalsInternalFirmware(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralSignalsInternalFirmware(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class GeneralPurposeSignals : RegisterComposite
	{
		private GeneralPurposeSignals shadow;

		private GeneralPurposeSignals(RegisterComposite parent, GeneralPurposeSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;

			var testSignal0_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal0 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal0", "depends on test signal", "Test signal 0");
			var testSignal1_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal1 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal1", "depends on test signal", "Test signal 1");
			var testSignal2_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal2 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal2", "depends on test signal", "Test signal 2");
			var testSignal3_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal3 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal3", "depends on test signal", "Test signal 3");
			var testSignal4_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal4 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal4", "depends on test signal", "Test signal 4");
			var testSignal5_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal5 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal5", "depends on test signal", "Test signal 5");
			var testSignal6_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal6 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal6", "depends on test signal", "Test signal 6");
			var testSignal7_ = AddTamReadonlyRegister<Single>(isShadow ? shadow.TestSignal7 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal7", "depends on test signal", "Test signal 7");
		}

		[Browsable(false), Description("Test signal 0 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal0 { get { IRegisterComponent c; TryGetNode("TestSignal0", out c); return c as TamReadonlyRegister<Single>; } }

		[Browsable(false), Description("Test signal 1 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal1 { get { IRegisterComponent c; TryGetNode("TestSignal1", out c); return c as TamReadonlyRegister<Single>; } }

		[Browsable(false), Description("Test signal 2 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal2 { get { IRegisterComponent c; TryGetNode("TestSignal2", out c); return c as TamReadonlyRegister<Single>; } }

		[Browsable(false), Description("Test signal 3 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal3 { get { IRegisterComponent c; TryGetNode("TestSignal3", out c); return c as TamReadonlyRegister<Single>; } }

		[Browsable(false), Description("Test signal 4 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal4 { get { IRegisterComponent c; TryGetNode("TestSignal4", out c); return c as TamReadonlyRegister<Single>; } }

		[Browsable(false), Description("Test signal 5 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal5 { get { IRegisterComponent c; TryGetNode("TestSignal5", out c); return c as TamReadonlyRegister<Single>; } }

		[Browsable(false), Description("Test signal 6 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal6 { get { IRegisterComponent c; TryGetNode("TestSignal6", out c); return c as TamReadonlyRegister<Single>; } }

		[Browsable(false), Description("Test signal 7 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal7 { get { IRegisterComponent c; TryGetNode("TestSignal7", out c); return c as TamReadonlyRegister<Single>; } }


		public override uint ShadowOffset
		{
			get
			{
				var s = this.shadow as IRegisterComponent;
				return s.Offset;
			}
		}
		public override bool IsCommittable { get { return this != this.shadow; } }

		internal static GeneralPurposeSignals CreateGeneralPurposeSignals(RegisterComposite parent, GeneralPurposeSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new GeneralPurposeSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralPurposeSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
	}
}
