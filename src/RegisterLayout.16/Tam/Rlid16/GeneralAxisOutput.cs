namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>GeneralAxisOutput</c> in register layout 16, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralAxisOutput : RegisterComposite {
		private GeneralAxisOutput shadow;

		private GeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _axisState = AddTamReadonlyRegister<Melbenex.TriaLink.AxisState>(needsShadow ? shadow.AxisState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AxisState", "-", "Axis state", new RegisterTagAttribute("AxisSignals.State", null));
			var _axisError = AddTamReadonlyRegister<Melbenex.TriaLink.AxisErrorIdentification>(needsShadow ? shadow.AxisError : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AxisError", "-", "Axis error identification", new RegisterTagAttribute("AxisSignals.Error", null));
			var _tamRequest = AddTamReadonlyRegister<int>(needsShadow ? shadow.TamRequest : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last axis command request", new RegisterTagAttribute("AxisSignals.TamRequest", null));
			var _commandTimestamp = AddTamReadonlyRegister<uint>(needsShadow ? shadow.CommandTimestamp : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommandTimestamp", "10us", "Timestamp when the last axis command was copied", new RegisterTagAttribute("InternalTags.CommandTime", "Axis"));
			var _encoderIndex = AddTamReadonlyRegister<bool>(needsShadow ? shadow.EncoderIndex : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EncoderIndex", "-", "State of encoder index");
			var _encoderIndexLatch = AddTamReadonlyRegister<bool>(needsShadow ? shadow.EncoderIndexLatch : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EncoderIndexLatch", "-", "State of encoder index latch");
			var _latchedPositionCount = AddTamReadonlyRegister<int>(needsShadow ? shadow.LatchedPositionCount : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPositionCount", "1", "Latched position/angle count at last index position");
			var _latchedPositionCountHigh = AddTamReadonlyRegister<int>(needsShadow ? shadow.LatchedPositionCountHigh : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPositionCountHigh", "1", "Latched position/angle count highword at last index position");
			var _actualPositionCount = AddTamReadonlyRegister<int>(needsShadow ? shadow.ActualPositionCount : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPositionCount", "1", "Actual measured position/angle count", new RegisterTagAttribute("AxisSignals.PositionCount", null));
			var _actualPositionCountHigh = AddTamReadonlyRegister<int>(needsShadow ? shadow.ActualPositionCountHigh : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPositionCountHigh", "1", "Actual measured position/angle count highword");
			var _offsetCommutationAngleEncoderAngle = AddTamRegister<float>(needsShadow ? shadow.OffsetCommutationAngleEncoderAngle : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "OffsetCommutationAngleEncoderAngle", "rad", "Offset between commutation angle and commutation angle derived from actual position", new RegisterTagAttribute("AxisSignals.CommutationToEncoderAngle", null));
		}

		internal static GeneralAxisOutput CreateGeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralAxisOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralAxisOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The AxisState register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<Melbenex.TriaLink.AxisState> AxisState {
			get {
				IRegisterComponent node;
				TryGetNode("AxisState", out node);
				return node as TamReadonlyRegister<Melbenex.TriaLink.AxisState>;
			}
		}

		/// <summary>The AxisError register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<Melbenex.TriaLink.AxisErrorIdentification> AxisError {
			get {
				IRegisterComponent node;
				TryGetNode("AxisError", out node);
				return node as TamReadonlyRegister<Melbenex.TriaLink.AxisErrorIdentification>;
			}
		}

		/// <summary>The TamRequest register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> TamRequest {
			get {
				IRegisterComponent node;
				TryGetNode("TamRequest", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The CommandTimestamp register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<uint> CommandTimestamp {
			get {
				IRegisterComponent node;
				TryGetNode("CommandTimestamp", out node);
				return node as TamReadonlyRegister<uint>;
			}
		}

		/// <summary>The EncoderIndex register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> EncoderIndex {
			get {
				IRegisterComponent node;
				TryGetNode("EncoderIndex", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The EncoderIndexLatch register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> EncoderIndexLatch {
			get {
				IRegisterComponent node;
				TryGetNode("EncoderIndexLatch", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The LatchedPositionCount register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> LatchedPositionCount {
			get {
				IRegisterComponent node;
				TryGetNode("LatchedPositionCount", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The LatchedPositionCountHigh register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> LatchedPositionCountHigh {
			get {
				IRegisterComponent node;
				TryGetNode("LatchedPositionCountHigh", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The ActualPositionCount register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> ActualPositionCount {
			get {
				IRegisterComponent node;
				TryGetNode("ActualPositionCount", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The ActualPositionCountHigh register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> ActualPositionCountHigh {
			get {
				IRegisterComponent node;
				TryGetNode("ActualPositionCountHigh", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The OffsetCommutationAngleEncoderAngle register.</summary>
		[Browsable(false)]
		public TamRegister<float> OffsetCommutationAngleEncoderAngle {
			get {
				IRegisterComponent node;
				TryGetNode("OffsetCommutationAngleEncoderAngle", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
