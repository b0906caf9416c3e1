namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>PositionControllerOutput</c> in register layout 16, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PositionControllerOutput : RegisterComposite {
		private PositionControllerOutput shadow;

		private PositionControllerOutput(RegisterComposite parent, PositionControllerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _actualPosition = AddTamReadonlyRegister<Float40>(needsShadow ? shadow.ActualPosition : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPosition", "m or rad", "Actual measured position/angle", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.ActualPosition", null, RegisterTagInheritance.Inherit), new RegisterTagAttribute("AxisSignals.ActualPositionFloat", null, RegisterTagInheritance.Inherit)});
			var _positionError = AddTamReadonlyRegister<float>(needsShadow ? shadow.PositionError : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionError", "m or rad", "Actual position/angle error", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PositionError", null, RegisterTagInheritance.Inherit)});
			var _positionControlOutput = AddTamReadonlyRegister<float>(needsShadow ? shadow.PositionControlOutput : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionControlOutput", "A", "Position controller output");
			var _feedForwardOutput = AddTamReadonlyRegister<float>(needsShadow ? shadow.FeedForwardOutput : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FeedForwardOutput", "A", "Feed forward output");
			var _controllerOutput = AddTamReadonlyRegister<float>(needsShadow ? shadow.ControllerOutput : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControllerOutput", "A", "Controller output (positionControlOutput+feedForwardOutput)");
			var _controlOutputCurrentQ = AddTamReadonlyRegister<float>(needsShadow ? shadow.ControlOutputCurrentQ : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputCurrentQ", "A", "Control output current iQ", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PositionControllerOutputCurrentQ", null)});
			var _latchedPosition = AddTamReadonlyRegister<Float40>(needsShadow ? shadow.LatchedPosition : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPosition", "m or rad", "Latched position/angle at last index position");
			var _testSignal = AddTamReadonlyRegister<float>(needsShadow ? shadow.TestSignal : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal", "m or rad or A", "Test signal added to the position controller input or output", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PositionControllerTestSignal", null)});
			var _enabled = AddTamReadonlyRegister<bool>(needsShadow ? shadow.Enabled : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Enabled", "-", "Indicates enabled state");
			var _error = AddTamReadonlyRegister<bool>(needsShadow ? shadow.Error : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Error", "-", "Indicates error state");
		}

		internal static PositionControllerOutput CreatePositionControllerOutput(RegisterComposite parent, PositionControllerOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PositionControllerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionControllerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The ActualPosition register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<Float40> ActualPosition {
			get {
				IRegisterComponent node;
				TryGetNode("ActualPosition", out node);
				return node as TamReadonlyRegister<Float40>;
			}
		}

		/// <summary>The PositionError register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> PositionError {
			get {
				IRegisterComponent node;
				TryGetNode("PositionError", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The PositionControlOutput register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> PositionControlOutput {
			get {
				IRegisterComponent node;
				TryGetNode("PositionControlOutput", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The FeedForwardOutput register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> FeedForwardOutput {
			get {
				IRegisterComponent node;
				TryGetNode("FeedForwardOutput", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The ControllerOutput register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> ControllerOutput {
			get {
				IRegisterComponent node;
				TryGetNode("ControllerOutput", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The ControlOutputCurrentQ register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> ControlOutputCurrentQ {
			get {
				IRegisterComponent node;
				TryGetNode("ControlOutputCurrentQ", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The LatchedPosition register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<Float40> LatchedPosition {
			get {
				IRegisterComponent node;
				TryGetNode("LatchedPosition", out node);
				return node as TamReadonlyRegister<Float40>;
			}
		}

		/// <summary>The TestSignal register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> TestSignal {
			get {
				IRegisterComponent node;
				TryGetNode("TestSignal", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The Enabled register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> Enabled {
			get {
				IRegisterComponent node;
				TryGetNode("Enabled", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The Error register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> Error {
			get {
				IRegisterComponent node;
				TryGetNode("Error", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
