namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Holds the diagnostics of the encoder
	/// </summary>
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class EncoderDiagnostics : RegisterComposite {
		EncoderDiagnostics shadow;
		EncoderDiagnostics(RegisterComposite parent, EncoderDiagnostics shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var state = AddTamReadonlyRegister((needsShadow ? shadow.State : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "-", "12:encState8:subState8:2:comm1:pos1");
			if (state != null) {
				state.Converter = new HexRegisterValueConverter(state);
			}
			var errorMask = AddTamReadonlyRegister((needsShadow ? shadow.ErrorMask : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorMask", "-", "Mask of the ErrorFlags register");
			if (errorMask != null) {
				errorMask.Converter = new HexRegisterValueConverter(errorMask);
			}
			var nameplateComm = AddTamReadonlyRegister((needsShadow ? shadow.NameplateComm : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "NameplateComm", "1", "The commutation angle nameplate");
			if (nameplateComm != null) {
				nameplateComm.Converter = new HexRegisterValueConverter<Int64>(nameplateComm);
			}
			var nameplatePos = AddTamReadonlyRegister((needsShadow ? shadow.NameplatePos : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "NameplatePos", "1", "The homing position nameplate");
			if (nameplatePos != null) {
				nameplatePos.Converter = new HexRegisterValueConverter<Int64>(nameplatePos);
			}
			var countAnalog = AddTamReadonlyRegister((needsShadow ? shadow.CountAnalog : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CountAnalog", "1", "The encoder count of an analog encoder during initialization");
			if (countAnalog != null) {
				countAnalog.Converter = new HexRegisterValueConverter<Int64>(countAnalog);
			}
			var offsetAnalog = AddTamReadonlyRegister((needsShadow ? shadow.OffsetAnalog : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OffsetAnalog", "1", "absolute count minus analog count");
			if (offsetAnalog != null) {
				offsetAnalog.Converter = new HexRegisterValueConverter<Int64>(offsetAnalog);
			}
			var downsampling = AddTamReadonlyRegister((needsShadow ? shadow.Downsampling : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Downsampling", "1", "Update rate is 10us * downsampling ");
			var isSerialEncoder = AddTamReadonlyRegister((needsShadow ? shadow.IsSerialEncoder : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "IsSerialEncoder", "1", "This device is a serial encoder ");
			var initSetPosition = AddTamReadonlyRegister((needsShadow ? shadow.InitSetPosition : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "InitSetPosition", "1", "axis position that corresponds to nameplatePos offset during encoder initialization");
			var resolution = AddTamReadonlyRegister((needsShadow ? shadow.Resolution : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Resolution", "1", "The internal encoder resolution");
			var countErrorPhaseA = AddTamReadonlyRegister((needsShadow ? shadow.CountErrorPhaseA : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CountErrorPhaseA", "-", "Counts the number of phaseA overrange errors since last resetCounters");
			var countErrorPhaseB = AddTamReadonlyRegister((needsShadow ? shadow.CountErrorPhaseB : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CountErrorPhaseB", "-", "Counts the number of phaseB overrange errors since last resetCounters");
		}
		internal static EncoderDiagnostics CreateEncoderDiagnostics(RegisterComposite parent, EncoderDiagnostics shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EncoderDiagnostics(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EncoderDiagnostics(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		[Browsable(false)]
		[Description("12:encState8:subState8:2:comm1:pos1")]
		public TamReadonlyRegister<Int32> State {
			get {
				TryGetNode("State", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		/// <summary>
		/// Error mask
		/// </summary>
		[Browsable(false)]
		[Description("Mask of the ErrorFlags register")]
		public TamReadonlyRegister<Int32> ErrorMask {
			get {
				TryGetNode("ErrorMask", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		/// <summary>
		/// commutation angle nameplate
		/// </summary>
		[Browsable(false)]
		[Description("The commutation angle nameplate [1]")]
		public TamReadonlyRegister<Int64> NameplateComm {
			get {
				TryGetNode("NameplateComm", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int64>;
			}
		}
		/// <summary>
		/// Homing position that corresponds to nameplatePos count
		/// </summary>
		[Browsable(false)]
		[Description("The homing position nameplate [1]")]
		public TamReadonlyRegister<Int64> NameplatePos {
			get {
				TryGetNode("NameplatePos", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int64>;
			}
		}
		[Browsable(false)]
		[Description("The encoder count of an analog encoder during initialization [1]")]
		public TamReadonlyRegister<Int64> CountAnalog {
			get {
				TryGetNode("CountAnalog", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int64>;
			}
		}
		/// <summary>
		/// offset absolute count minus analog count
		/// </summary>
		[Browsable(false)]
		[Description("absolute count minus analog count [1]")]
		public TamReadonlyRegister<Int64> OffsetAnalog {
			get {
				TryGetNode("OffsetAnalog", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int64>;
			}
		}
		/// <summary>
		/// Downsampling
		/// </summary>
		[Browsable(false)]
		[Description("Update rate is 10us * downsampling  [1]")]
		public TamReadonlyRegister<Int32> Downsampling {
			get {
				TryGetNode("Downsampling", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		/// <summary>
		/// Serial encoder
		/// </summary>
		[Browsable(false)]
		[Description("This device is a serial encoder  [1]")]
		public TamReadonlyRegister<Boolean> IsSerialEncoder {
			get {
				TryGetNode("IsSerialEncoder", out IRegisterComponent component);
				return component as TamReadonlyRegister<Boolean>;
			}
		}
		[Browsable(false)]
		[Description("axis position that corresponds to nameplatePos offset during encoder initialization [1]")]
		public TamReadonlyRegister<Double> InitSetPosition {
			get {
				TryGetNode("InitSetPosition", out IRegisterComponent component);
				return component as TamReadonlyRegister<Double>;
			}
		}
		/// <summary>
		/// Internal encoder resolution
		/// </summary>
		[Browsable(false)]
		[Description("The internal encoder resolution [1]")]
		public TamReadonlyRegister<Double> Resolution {
			get {
				TryGetNode("Resolution", out IRegisterComponent component);
				return component as TamReadonlyRegister<Double>;
			}
		}
		/// <summary>
		/// Number of errors on phaseA of an analog encoder
		/// </summary>
		[Browsable(false)]
		[Description("Counts the number of phaseA overrange errors since last resetCounters")]
		public TamReadonlyRegister<Int32> CountErrorPhaseA {
			get {
				TryGetNode("CountErrorPhaseA", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		/// <summary>
		/// Number of errors on phaseB of an analog encoder
		/// </summary>
		[Browsable(false)]
		[Description("Counts the number of phaseB overrange errors since last resetCounters")]
		public TamReadonlyRegister<Int32> CountErrorPhaseB {
			get {
				TryGetNode("CountErrorPhaseB", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		public override uint ShadowOffset { get { IRegisterComponent temp_variable = shadow; return temp_variable.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}
	/// <summary>
	/// Holds the position of the encoder
	/// </summary>
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class EncoderSignals : RegisterComposite {
		EncoderSignals shadow;
		EncoderSignals(RegisterComposite parent, EncoderSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var position = AddTamReadonlyRegister((needsShadow ? shadow.Position : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Position", "[L]", "Actual measured position/angle, double");
			var positionFloat = AddTamReadonlyRegister((needsShadow ? shadow.PositionFloat : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionFloat", "[L]", "Actual measured position/angle, float32", new RegisterTagAttribute("AxisSignals.ActualPositionFloat", null, RegisterTagInheritance.Inherit));
			var velocity = AddTamReadonlyRegister((needsShadow ? shadow.Velocity : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Velocity", "[L]/s", "Actual measured velocity");
			var hardware = AddTamReadonlyRegister((needsShadow ? shadow.Hardware : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Hardware", "-", "The hardware connector serviced by this unit");
			var errorFlags = AddTamReadonlyRegister((needsShadow ? shadow.ErrorFlags : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorFlags", "-", "ErrorFlags: 2=sinCosWarn, 3=sinCosErr, 4=digitalFlag1, 8=digitalFlag2, 0x10=CRC, 0x20=communication error, 0x40=valid, 0x100=sinCosMapping)");
			if (errorFlags != null) {
				errorFlags.Converter = new HexRegisterValueConverter(errorFlags);
			}
			var phaseB = AddTamReadonlyRegister((needsShadow ? shadow.PhaseB : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhaseB", "32768 inc/V", "Analog encoder sine signal before compensation", new RegisterTagAttribute("AxisSignals.AnalogEncoderSine"));
			var phaseA = AddTamReadonlyRegister((needsShadow ? shadow.PhaseA : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhaseA", "32768 inc/V", "Analog encoder cosine signal before compensation", new RegisterTagAttribute("AxisSignals.AnalogEncoderCosine"));
			var backlash = AddTamReadonlyRegister((needsShadow ? shadow.Backlash : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Backlash", "[L]", "The backlash compensation distance, which is included in the encoder position");
			var pad = AddTamRegister((needsShadow ? shadow.Pad : null), needsShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "1", "Analog encoder cosine signal before compensation");
			var positionOffset = AddTamReadonlyRegister((needsShadow ? shadow.PositionOffset : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "PositionOffset", "1", "Offset count");
			if (positionOffset != null) {
				positionOffset.Converter = new HexRegisterValueConverter<Int64>(positionOffset);
			}
			var positionCount = AddTamReadonlyRegister((needsShadow ? shadow.PositionCount : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "PositionCount", "1", "Actual measured position count", new RegisterTagAttribute("AxisSignals.PositionCount"));
			if (positionCount != null) {
				positionCount.Converter = new HexRegisterValueConverter<Int64>(positionCount);
			}
			var diagnostics = EncoderDiagnostics.CreateEncoderDiagnostics(this, (needsShadow ? shadow.Diagnostics : null), needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "Diagnostics", "1", "Extended Diagnostic information");
			AddComponent(diagnostics);
			var resolution = AddTamReadonlyRegister((needsShadow ? shadow.Resolution : null), needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "Resolution", "[L]/inc", "The position resolution factor for the lower encoder part", new RegisterTagAttribute("AxisParameters.PositionResolution"));
		}
		internal static EncoderSignals CreateEncoderSignals(RegisterComposite parent, EncoderSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EncoderSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EncoderSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		[Browsable(false)]
		[Description("Actual measured position/angle, double [[L]]")]
		public TamReadonlyRegister<Double> Position {
			get {
				TryGetNode("Position", out IRegisterComponent component);
				return component as TamReadonlyRegister<Double>;
			}
		}
		/// <summary>
		/// Position of the encoder in format float32 for software compatibility reasons
		/// </summary>
		[Browsable(false)]
		[Description("Actual measured position/angle, float32 [[L]]")]
		public TamReadonlyRegister<Single> PositionFloat {
			get {
				TryGetNode("PositionFloat", out IRegisterComponent component);
				return component as TamReadonlyRegister<Single>;
			}
		}
		/// <summary>
		/// Velocity of the encoder
		/// </summary>
		[Browsable(false)]
		[Description("Actual measured velocity [[L]/s]")]
		public TamReadonlyRegister<Single> Velocity {
			get {
				TryGetNode("Velocity", out IRegisterComponent component);
				return component as TamReadonlyRegister<Single>;
			}
		}
		/// <summary>
		/// CableConnector of this encoder
		/// </summary>
		[Browsable(false)]
		[Description("The hardware connector serviced by this unit")]
		public TamReadonlyRegister<EncoderHardware> Hardware {
			get {
				TryGetNode("Hardware", out IRegisterComponent component);
				return component as TamReadonlyRegister<EncoderHardware>;
			}
		}
		/// <summary>
		/// Error bits
		/// </summary>
		[Browsable(false)]
		[Description("ErrorFlags: 2=sinCosWarn, 3=sinCosErr, 4=digitalFlag1, 8=digitalFlag2, 0x10=CRC, 0x20=communication error, 0x40=valid, 0x100=sinCosMapping)")]
		public TamReadonlyRegister<Int32> ErrorFlags {
			get {
				TryGetNode("ErrorFlags", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		/// <summary>
		/// the sine-phase from analog encoder
		/// </summary>
		[Browsable(false)]
		[Description("Analog encoder sine signal before compensation [32768 inc/V]")]
		public TamReadonlyRegister<Int32> PhaseB {
			get {
				TryGetNode("PhaseB", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		/// <summary>
		/// The cosine-phase from analog encoder
		/// </summary>
		[Browsable(false)]
		[Description("Analog encoder cosine signal before compensation [32768 inc/V]")]
		public TamReadonlyRegister<Int32> PhaseA {
			get {
				TryGetNode("PhaseA", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int32>;
			}
		}
		/// <summary>
		/// The backlash in [L]
		/// </summary>
		[Browsable(false)]
		[Description("The backlash compensation distance, which is included in the encoder position [[L]]")]
		public TamReadonlyRegister<Single> Backlash {
			get {
				TryGetNode("Backlash", out IRegisterComponent component);
				return component as TamReadonlyRegister<Single>;
			}
		}
		TamRegister<Int32> Pad {
			get {
				TryGetNode("Pad", out IRegisterComponent component);
				return component as TamRegister<Int32>;
			}
		}
		/// <summary>
		///  Offset of encoder local position count
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Offset count [1]")]
		public TamReadonlyRegister<Int64> PositionOffset {
			get {
				TryGetNode("PositionOffset", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int64>;
			}
		}
		/// <summary>
		/// The encoder count
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Actual measured position count [1]")]
		public TamReadonlyRegister<Int64> PositionCount {
			get {
				TryGetNode("PositionCount", out IRegisterComponent component);
				return component as TamReadonlyRegister<Int64>;
			}
		}
		/// <summary>
		/// Diagnostics
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Extended Diagnostic information [1]")]
		public EncoderDiagnostics Diagnostics {
			get {
				TryGetNode("Diagnostics", out IRegisterComponent component);
				return component as EncoderDiagnostics;
			}
		}
		/// <summary>
		/// Position resolution
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("The position resolution factor for the lower encoder part [[L]/inc]")]
		public TamReadonlyRegister<Double> Resolution {
			get {
				TryGetNode("Resolution", out IRegisterComponent component);
				return component as TamReadonlyRegister<Double>;
			}
		}
		public override uint ShadowOffset { get { IRegisterComponent temp_variable = shadow; return temp_variable.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
