/*
 * Groups motor settings into one register composite. It covers type and brake handling, direction,
 * pole pairs, encoder counts, current limits and the I2T time constant, a padding register, a
 * nested limit switch composite, and temperature sensor settings. The internal factory can build a
 * shadow instance first and then the main instance right after it, and the constructor links each
 * child to the shadow's matching child. Plain registers are added through AddTamRegister. The
 * nested LimitSwitch is created by its own factory and then attached with AddComponent. Getters
 * find every child by the name it was added under.
 */
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	
	
	[
	global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class MotorParameter : global::Melbenex.Tam.Registers.RegisterComposite {
		
		/// <summary>
		/// Either the shadow supplied to the constructor or this instance. IsCommittable compares
		/// it with this to decide whether the instance has a separate shadow.
		/// </summary>
		private MotorParameter shadow;
		
		/// <remarks>
		/// To enforce using of the static factory method to create this instance.
		/// To avoid different code generation for <see cref="global::Melbenex.Tam.Registers.IShadowSupport"/> classes.
		/// </remarks>
		private MotorParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, MotorParameter shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
				base(parent, offset, access, browsableState, name, unit, description, tags) {
			// needsBackingField decides which shadow child each register receives. It also decides
			// what is passed to the nested LimitSwitch factory as its needsShadow flag.
			bool needsBackingField = (object)shadow != null;
			this.shadow = needsBackingField ? shadow : this;
			
			// Type, BrakeReleaseAction and TemperatureSensorType hold values of their own types
			// rather than float or int. The same shadow linking and ReadWrite masking apply to
			// them.
			TamRegister<MotorBaseConfiguration> Type = base.AddTamRegister<MotorBaseConfiguration>(needsBackingField ? shadow.Type : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Type", "-", "Connected motor type");
			TamRegister<BrakeReleaseActionType> BrakeReleaseAction = base.AddTamRegister<BrakeReleaseActionType>(needsBackingField ? shadow.BrakeReleaseAction : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "BrakeReleaseAction", "-", "Action needed for the release of the motor brake during axis enabling");
			TamRegister<float> BrakeHoldTime = base.AddTamRegister<float>(needsBackingField ? shadow.BrakeHoldTime : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "BrakeHoldTime", "s", "Brake hold to disable delay");
			// Tags like this one, and those on EncoderCountsPerMotorRevolution, PeakCurrent and
			// NominalCurrent, are attached as name and value pairs. Some of them pass null as the
			// value.
			TamRegister<bool> InvertDirection = base.AddTamRegister<bool>(needsBackingField ? shadow.InvertDirection : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "InvertDirection", "-", "Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle", new RegisterTagAttribute("Motor", "InvertDirection"));
			TamRegister<int> PolePairs = base.AddTamRegister<int>(needsBackingField ? shadow.PolePairs : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "PolePairs", "1", "Rotary motor: number of pole pairs / Linear motor: PolePairs = 1");
			TamRegister<int> EncoderCountsPerMotorRevolution = base.AddTamRegister<int>(needsBackingField ? shadow.EncoderCountsPerMotorRevolution : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "EncoderCountsPerMotorRevolution", "1", "Number of  encoder counts (Rotary motor: per mechanical revolution / Linear motor: per magnetic pole pair pitch 'north-north')", new RegisterTagAttribute("AxisParameters.EncoderLines", null));
			// The description relates peak current to RMS by a factor of 1.414 in the AC case. For
			// example, 10 A RMS gives about 14.14 A.
			TamRegister<float> PeakCurrent = base.AddTamRegister<float>(needsBackingField ? shadow.PeakCurrent : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "PeakCurrent", "A", "Motor peak current (AC case: 1.414 * peak current RMS)", new RegisterTagAttribute("AxisParameters.EnvironmentMotorPeakCurrent", null));
			TamRegister<float> NominalCurrent = base.AddTamRegister<float>(needsBackingField ? shadow.NominalCurrent : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "NominalCurrent", "A", "Motor nominal current (RMS)", new RegisterTagAttribute("AxisParameters.EnvironmentNominalCurrent", null));
			TamRegister<float> CurrentSquareTime = base.AddTamRegister<float>(needsBackingField ? shadow.CurrentSquareTime : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "CurrentSquareTime", "s", "Motor I2T supervision time constant");
			// Pad alone takes the access masked with RegisterAccess.None instead of ReadWrite. Its
			// getter is private, so it is not exposed like the other registers.
			TamRegister<int> Pad = base.AddTamRegister<int>(needsBackingField ? shadow.Pad : null, needsBackingField, access & RegisterAccess.None, global::System.ComponentModel.EditorBrowsableState.Always, "Pad", "-", "Padding");
			
			
			// The nested composite has this instance as its parent and is placed at
			// this.ComponentOffset, as read at this point after the registers above. It receives
			// the shadow's LimitSwitch, or null when there is no shadow, and needsBackingField as
			// its needsShadow flag.
			LimitSwitchParameter LimitSwitch = LimitSwitchParameter.CreateLimitSwitchParameter(this, needsBackingField ? shadow.LimitSwitch : null, needsBackingField, this.ComponentOffset, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "LimitSwitch", "-", "Limit switch parameters");
			// The factory call only creates the object. This call attaches it to the composite,
			// and the LimitSwitch getter then looks it up by the name "LimitSwitch".
			base.AddComponent(LimitSwitch);
			
			// TemperatureSensorType and TemperatureUpperLimit are added after LimitSwitch, so they
			// follow the nested composite among this composite's children.
			TamRegister<MotorTemperatureSensorType> TemperatureSensorType = base.AddTamRegister<MotorTemperatureSensorType>(needsBackingField ? shadow.TemperatureSensorType : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "TemperatureSensorType", "-", "Motor temperature sensor type selection ");
			TamRegister<float> TemperatureUpperLimit = base.AddTamRegister<float>(needsBackingField ? shadow.TemperatureUpperLimit : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "TemperatureUpperLimit", "°C", "The upper limit of the motor temperature sensor");
		}
		
		/// <summary>Provides a factory for <see cref="MotorParameter"/>.</summary>
		/// <remarks>Design Guideline: Property names must not be a lexical prefix of children.</remarks>
		/// <returns><see cref="MotorParameter"/>.</returns>
		internal static MotorParameter CreateMotorParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, MotorParameter shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// Worked example: with needsShadow true, shadow null, offset 0 and a shadow SingleSize
			// of 64, the shadow sits at 0 and the main instance at 64.
			if (shadow == null & needsShadow) {
					// The shadow takes the requested offset and keeps only the Read bit of
					// the access, and gets a null shadow of its own, so it never has a second
					// shadow.
					shadow = new MotorParameter(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
					offset += shadow.SingleSize;
			}
			// Only this instance gets the caller's description and unmasked access; the shadow
			// built above has the <Shadow> text and the Read-only mask.
			return new MotorParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>Connected motor type</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Connected motor type")]
		public TamRegister<MotorBaseConfiguration> Type { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// All getters in this class share this pattern. The bool result is dropped, and an
			// unmatched name or type yields null.
			base.TryGetNode("Type", out node);
			return node as TamRegister<MotorBaseConfiguration>;
	}}
		
		/// <summary>Action needed for the release of the motor brake during axis enabling</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Action needed for the release of the motor brake during axis enabling")]
		public TamRegister<BrakeReleaseActionType> BrakeReleaseAction { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("BrakeReleaseAction", out node);
			return node as TamRegister<BrakeReleaseActionType>;
	}}
		
		/// <summary>Brake hold to disable delay [s]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Brake hold to disable delay [s]")]
		public TamRegister<float> BrakeHoldTime { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("BrakeHoldTime", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle")]
		public TamRegister<bool> InvertDirection { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("InvertDirection", out node);
			return node as TamRegister<bool>;
	}}
		
		/// <summary>Rotary motor: number of pole pairs / Linear motor: PolePairs = 1 [1]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Rotary motor: number of pole pairs / Linear motor: PolePairs = 1 [1]")]
		public TamRegister<int> PolePairs { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// PolePairs and EncoderCountsPerMotorRevolution are int registers. The getter's cast
			// type must match the type given to AddTamRegister, or it returns null.
			base.TryGetNode("PolePairs", out node);
			return node as TamRegister<int>;
	}}
		
		/// <summary>Number of  encoder counts (Rotary motor: per mechanical revolution / Linear motor: per magnetic pole pair pitch 'north-north') [1]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Number of  encoder counts (Rotary motor: per mechanical revolution / Linear motor: per magnetic pole pair pitch \'north-north\') [1]")]
		public TamRegister<int> EncoderCountsPerMotorRevolution { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("EncoderCountsPerMotorRevolution", out node);
			return node as TamRegister<int>;
	}}
		
		/// <summary>Motor peak current (AC case: 1.414 * peak current RMS) [A]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Motor peak current (AC case: 1.414 * peak current RMS) [A]")]
		public TamRegister<float> PeakCurrent { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("PeakCurrent", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>Motor nominal current (RMS) [A]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Motor nominal current (RMS) [A]")]
		public TamRegister<float> NominalCurrent { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("NominalCurrent", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>Motor I2T supervision time constant [s]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Motor I2T supervision time constant [s]")]
		public TamRegister<float> CurrentSquareTime { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("CurrentSquareTime", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>Padding</summary>
		private TamRegister<int> Pad { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// Being private, this getter is still usable inside the class. The constructor reads
			// shadow.Pad through it when linking the padding register.
			base.TryGetNode("Pad", out node);
			return node as TamRegister<int>;
	}}
		
		/// <summary>Limit switch parameters [-]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Limit switch parameters [-]")]
		public LimitSwitchParameter LimitSwitch { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// Returns the composite attached by AddComponent in the constructor, cast to
			// LimitSwitchParameter. The constructor also reads shadow.LimitSwitch through this
			// getter.
			base.TryGetNode("LimitSwitch", out node);
			return node as LimitSwitchParameter;
	}}
		
		/// <summary>Motor temperature sensor type selection  [-]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Motor temperature sensor type selection  [-]")]
		public TamRegister<MotorTemperatureSensorType> TemperatureSensorType { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("TemperatureSensorType", out node);
			return node as TamRegister<MotorTemperatureSensorType>;
	}}
		
		/// <summary>The upper limit of the motor temperature sensor [°C]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("The upper limit of the motor temperature sensor [°C]")]
		public TamRegister<float> TemperatureUpperLimit { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("TemperatureUpperLimit", out node);
			return node as TamRegister<float>;
	}}
		
		public override uint ShadowOffset { get {
			// For an instance without a shadow, this is its own Offset.
			global::Melbenex.Tam.Registers.IRegisterComponent registerComponent = this.shadow;
			return registerComponent.Offset;
		}}
		
		/// <summary>
		/// False for the shadow itself and for an unshadowed instance, since both store this. True
		/// only for a main instance paired with its own shadow.
		/// </summary>
		public override bool IsCommittable { get {
			return !object.ReferenceEquals(this, this.shadow);
		}}
	}
}
