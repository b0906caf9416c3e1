using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19
{
	/// <summary>Touch probe commands.</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class TouchProbeCommands : RegisterComposite {
		#region Constructors

		void ReinitializeReferences() {
			var supportsWrite = shadow != null;
			shadow = shadow ?? this;
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Source : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Source", "1", "Touch probe source OptionGlobal[31:24], OptionSource [23:16], StandardGlobal [15:8], StandardSource [7:0]");
				if (reg != null) reg.Converter = new HexRegisterValueConverter(reg);
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Function : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Function", "1", "Touch probe command");
				if (reg != null) reg.Converter = new HexRegisterValueConverter(reg);
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.State : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "State", "1", "Touch probe state");
				if (reg != null) reg.Converter = new HexRegisterValueConverter(reg);
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Pad : null, supportsWrite, Access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "1", "Touch probe state");
			}
		}

		TouchProbeCommands(RegisterComposite parent, TouchProbeCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.shadow = shadow;
			ReinitializeReferences();
		}

		internal static TouchProbeCommands CreateTouchProbeCommands(RegisterComposite parent, TouchProbeCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new TouchProbeCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new TouchProbeCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		#endregion

		#region Properties

		[Browsable(false)]
		[Description("Touch probe source OptionGlobal[31:24], OptionSource [23:16], StandardGlobal [15:8], StandardSource [7:0] [1]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Int32> Source => TryGetNode("Source", out var node) ? node as TamRegister<Int32> : null;

		[Browsable(false)]
		[Description("Touch probe command [1]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Int32> Function => TryGetNode("Function", out var node) ? node as TamRegister<Int32> : null;

		[Browsable(false)]
		[Description("Touch probe state [1]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Int32> State => TryGetNode("State", out var node) ? node as TamRegister<Int32> : null;

		TamRegister<Int32> Pad => TryGetNode("Pad", out var node) ? node as TamRegister<Int32> : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		public override uint ShadowOffset { get { IRegisterComponent c = shadow; return c.Offset; } }
		public override bool IsCommittable => this != shadow;
		#endregion

		#region Fields

		TouchProbeCommands shadow;
		#endregion


	}

	/// <summary>Position control commands.</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PositionControllerCommands : RegisterComposite {
		#region Constructors

		void ReinitializeReferences() {
			var supportsWrite = shadow != null;
			shadow = shadow ?? this;
			{
				var reg = AddTamRegister(supportsWrite ? shadow.CommitParameter : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Advanced, "CommitParameter", "-", "Commit prepared parameters and calculate internal parameters (commitGroup=PositionController)", new RegisterTagAttribute("CommitSwitch", "PositionController"));
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Active : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Active", "1", "Position controller is active in enabled state");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.ReferenceDone : null, supportsWrite, Access & RegisterAccess.Write, EditorBrowsableState.Always, "ReferenceDone", "-", "The axis reference was done");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Pad : null, supportsWrite, Access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "[L]", "Replaced by InjectedX");
			}
			{
				var reg = EncoderCommandsArray.CreateEncoderCommandsArray(this, supportsWrite ? shadow.Encoders : null, supportsWrite, ComponentOffset, 2, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Encoders", "-", "Encoder commands");
				AddComponent(reg);
			}
			{
				var reg = PositionLatchCommands.CreatePositionLatchCommands(this, supportsWrite ? shadow.PositionLatchStandard : null, supportsWrite, ComponentOffset, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionLatchStandard", "-", "Position latch commands of the standard encoder");
				AddComponent(reg);
			}
			{
				var reg = PositionLatchCommands.CreatePositionLatchCommands(this, supportsWrite ? shadow.PositionLatchOption : null, supportsWrite, ComponentOffset, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionLatchOption", "-", "Position latch commands of the option encoder");
				AddComponent(reg);
			}
			{
				var reg = TouchProbeCommands.CreateTouchProbeCommands(this, supportsWrite ? shadow.TouchProbe : null, supportsWrite, ComponentOffset, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "TouchProbe", "-", "Touch probe commands");
				AddComponent(reg);
			}
			
		}

		PositionControllerCommands(RegisterComposite parent, PositionControllerCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.shadow = shadow;
			ReinitializeReferences();
		}

		internal static PositionControllerCommands CreatePositionControllerCommands(RegisterComposite parent, PositionControllerCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PositionControllerCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionControllerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		#endregion

		#region Properties

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Commit prepared parameters and calculate internal parameters (commitGroup=PositionController)")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<bool> CommitParameter => TryGetNode("CommitParameter", out var node) ? node as TamRegister<bool> : null;

		[Browsable(false)]
		[Description("Position controller is active in enabled state [1]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<bool> Active => TryGetNode("Active", out var node) ? node as TamRegister<bool> : null;

		[Browsable(false)]
		[Description("The axis reference was done")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<bool> ReferenceDone => TryGetNode("ReferenceDone", out var node) ? node as TamRegister<bool> : null;

		TamRegister<Single> Pad => TryGetNode("Pad", out var node) ? node as TamRegister<Single> : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		[Browsable(false)]
		[Description("Encoder commands")]
		public EncoderCommandsArray Encoders => TryGetNode("Encoders", out var node) ? node as EncoderCommandsArray : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		[Browsable(false)]
		[Description("Position latch commands of the standard encoder")]
		public PositionLatchCommands PositionLatchStandard => TryGetNode("PositionLatchStandard", out var node) ? node as PositionLatchCommands : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		[Browsable(false)]
		[Description("Position latch commands of the option encoder")]
		public PositionLatchCommands PositionLatchOption => TryGetNode("PositionLatchOption", out var node) ? node as PositionLatchCommands : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		[Browsable(false)]
		[Description("Touch probe commands")]
		public TouchProbeCommands TouchProbe => TryGetNode("TouchProbe", out var node) ? node as TouchProbeCommands : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		public override uint ShadowOffset { get { IRegisterComponent c = shadow; return c.Offset; } }
		public override bool IsCommittable => this != shadow;
		#endregion

		#region Fields

		PositionControllerCommands shadow;
		#endregion


	}

	/// <summary>Test signal generator commands.</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class TestGeneratorCommands : RegisterComposite {
		#region Constructors

		void ReinitializeReferences() {
			var supportsWrite = shadow != null;
			shadow = shadow ?? this;
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Command : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Command", "-", "Test signal generator command");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.PadFrameSize : null, supportsWrite, Access & RegisterAccess.None, EditorBrowsableState.Always, "PadFrameSize", "CurCtrlCycles", "Duration of test signal sequence. (Test signal is applied at least 10 seconds)");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Frequency : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Frequency", "Hz", "Frequency of test signal. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.)");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Amplitude : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Amplitude", "", "Amplitude of test signal after ramp-up. (Modulation amplitude in case of vector length modulation. Don't care in case of vector rotation.)");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Offset : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Offset", "", "Offset of test signal after ramp-up. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.)");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.RampTime : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "RampTime", "s", " Ramp-up time of test signal sequence");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.CommutationAngle : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CommutationAngle", "rad", "Vector angle in case of vector length modulation. (Don't care with other test signals.)");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Pad : null, supportsWrite, Access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct dividable by 8");
			}
			
		}

		TestGeneratorCommands(RegisterComposite parent, TestGeneratorCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.shadow = shadow;
			ReinitializeReferences();
		}

		internal static TestGeneratorCommands CreateTestGeneratorCommands(RegisterComposite parent, TestGeneratorCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new TestGeneratorCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new TestGeneratorCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		#endregion

		#region Properties

		[Browsable(false)]
		[Description("Test signal generator command")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<TestSignalCommand> Command => TryGetNode("Command", out var node) ? node as TamRegister<TestSignalCommand> : null;

		TamRegister<Int32> PadFrameSize => TryGetNode("PadFrameSize", out var node) ? node as TamRegister<Int32> : null;

		[Browsable(false)]
		[Description("Frequency of test signal. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.) [Hz]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Single> Frequency => TryGetNode("Frequency", out var node) ? node as TamRegister<Single> : null;

		[Browsable(false)]
		[Description("Amplitude of test signal after ramp-up. (Modulation amplitude in case of vector length modulation. Don't care in case of vector rotation.) []")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Single> Amplitude => TryGetNode("Amplitude", out var node) ? node as TamRegister<Single> : null;

		[Browsable(false)]
		[Description("Offset of test signal after ramp-up. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.) []")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Single> Offset => TryGetNode("Offset", out var node) ? node as TamRegister<Single> : null;

		[Browsable(false)]
		[Description(" Ramp-up time of test signal sequence [s]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Single> RampTime => TryGetNode("RampTime", out var node) ? node as TamRegister<Single> : null;

		[Browsable(false)]
		[Description("Vector angle in case of vector length modulation. (Don't care with other test signals.) [rad]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Single> CommutationAngle => TryGetNode("CommutationAngle", out var node) ? node as TamRegister<Single> : null;

		TamRegister<Int32> Pad => TryGetNode("Pad", out var node) ? node as TamRegister<Int32> : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		public override uint ShadowOffset { get { IRegisterComponent c = shadow; return c.Offset; } }
		public override bool IsCommittable => this != shadow;
		#endregion

		#region Fields

		TestGeneratorCommands shadow;
		#endregion


	}

	/// <summary>Commutation controller commands.</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class CommutationCommands : RegisterComposite {
		#region Constructors

		void ReinitializeReferences() {
			var supportsWrite = shadow != null;
			shadow = shadow ?? this;
			{
				var reg = AddTamRegister(supportsWrite ? shadow.Command : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Command", "-", "Command to the commutation controller");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.DelayPosition : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DelayPosition", "us", "Add a delay to the encoder input");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.DelayCurrent : null, supportsWrite, Access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DelayCurrent", "us", "Add a delay to the measured current");
			}
			{
				var reg = AddTamRegister(supportsWrite ? shadow.InjectedAngle : null, supportsWrite, Access & RegisterAccess.None, EditorBrowsableState.Always, "InjectedAngle", "rad", "Add this angle to the commutation angle");
			}
			
		}

		CommutationCommands(RegisterComposite parent, CommutationCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.shadow = shadow;
			ReinitializeReferences();
		}

		internal static CommutationCommands CreateCommutationCommands(RegisterComposite parent, CommutationCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CommutationCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new CommutationCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		#endregion

		#region Properties

		[Browsable(false)]
		[Description("Command to the commutation controller")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<CommutationCommandType> Command => TryGetNode("Command", out var node) ? node as TamRegister<CommutationCommandType> : null;

		[Browsable(false)]
		[Description("Add a delay to the encoder input [us]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Single> DelayPosition => TryGetNode("DelayPosition", out var node) ? node as TamRegister<Single> : null;

		[Browsable(false)]
		[Description("Add a delay to the measured current [us]")]
		// ReSharper disable once UnusedMember.Global
		public TamRegister<Single> DelayCurrent => TryGetNode("DelayCurrent", out var node) ? node as TamRegister<Single> : null;

		TamRegister<Single> InjectedAngle => TryGetNode("InjectedAngle", out var node) ? node as TamRegister<Single> : null;

		// ReSharper disable once UnusedAutoPropertyAccessor.Global
		public override uint ShadowOffset { get { IRegisterComponent c = shadow; return c.Offset; } }
		public override bool IsCommittable => this != shadow;
		#endregion

		#region Fields

		CommutationCommands shadow;
		#endregion


	}

}
