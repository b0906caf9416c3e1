using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class DesiredRatio : RegisterComposite {
		DesiredRatio shadow;
		private DesiredRatio(RegisterComposite parent, DesiredRatio shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;

			var existing = shadow != null;
			this.shadow = existing ? shadow : this;

			this.AddTamReadonlyRegister<float>((existing ? shadow.Alpha : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "Alpha", "-", "Rotating alpha");

			this.AddTamReadonlyRegister<float>((existing ? shadow.Beta : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "Beta", "-", "Rotating beta");

			this.AddTamReadonlyRegister<float>((existing ? shadow.R : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "R", "-", "The radius, maximum 1.15");

			var uRegister = this.AddTamReadonlyRegister<float>((existing ? shadow.U : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "U", "1", "Motor phase U before offset adjustment");

			var vRegister = this.AddTamReadonlyRegister<float>((existing ? shadow.V : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "V", "1", "Motor phase V before offset adjustment");

			var wRegister = this.AddTamReadonlyRegister<float>((existing ? shadow.W : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "W", "1", "Motor phase W before offset adjustment");

			this.AddTamReadonlyRegister<float>((existing ? shadow.M : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "M", "-", "Rotating offset");

			var PwmModeRegister = this.AddTamReadonlyRegister<uint>((existing ? shadow.PwmMode : default( TamReadonlyRegister<uint> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "PwmMode", "-", "The commanded pwm mode"); if (PwmModeRegister != null) {
				PwmModeRegister.Converter = new HexRegisterValueConverter<uint>(PwmModeRegister);
			}
		}

		internal static DesiredRatio CreateDesiredRatio(RegisterComposite parent, DesiredRatio shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new DesiredRatio(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new DesiredRatio(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Rotating alpha
		/// </summary>
		[Browsable(false), Description("Rotating alpha")]
		public TamReadonlyRegister<float> Alpha {
			get {
				IRegisterComponent regComp;
				TryGetNode("Alpha", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Rotating beta
		/// </summary>
		[Browsable(false), Description("Rotating beta")]
		public TamReadonlyRegister<float> Beta {
			get {
				IRegisterComponent regComp;
				TryGetNode("Beta", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The radius, maximum 1.15
		/// </summary>
		[Browsable(false), Description("The radius, maximum 1.15")]
		public TamReadonlyRegister<float> R {
			get {
				IRegisterComponent regComp;
				TryGetNode("R", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Motor phase U before offset adjustment [1]
		/// </summary>
		[Browsable(false), Description("Motor phase U before offset adjustment [1]")]
		public TamReadonlyRegister<float> U {
			get {
				IRegisterComponent regComp;
				TryGetNode("U", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Motor phase V before offset adjustment [1]
		/// </summary>
		[Browsable(false), Description("Motor phase V before offset adjustment [1]")]
		public TamReadonlyRegister<float> V {
			get {
				IRegisterComponent regComp;
				TryGetNode("V", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Motor phase W before offset adjustment [1]
		/// </summary>
		[Browsable(false), Description("Motor phase W before offset adjustment [1]")]
		public TamReadonlyRegister<float> W {
			get {
				IRegisterComponent regComp;
				TryGetNode("W", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Rotating offset
		/// </summary>
		[Browsable(false), Description("Rotating offset")]
		public TamReadonlyRegister<float> M {
			get {
				IRegisterComponent regComp;
				TryGetNode("M", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The commanded pwm mode
		/// </summary>
		[Browsable(false), Description("The commanded pwm mode")]
		public TamReadonlyRegister<uint> PwmMode {
			get {
				IRegisterComponent regComp;
				TryGetNode("PwmMode", out regComp);
				return regComp as TamReadonlyRegister<uint>;
			}
		}
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadowSingle = shadow;
				return shadowSingle.Offset;
			}
		}
		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class ThreeLevel : RegisterComposite {
		ThreeLevel shadow;
		private ThreeLevel(RegisterComposite parent, ThreeLevel shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;

			var existing = shadow != null;
			this.shadow = existing ? shadow : this;

			this.AddTamReadonlyRegister<float>((existing ? shadow.CenterVoltage : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CenterVoltage", "V", "The voltage of the three level center connection relative to half of the DcBus voltage");

			this.AddTamReadonlyRegister<float>((existing ? shadow.CenterCurrent : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CenterCurrent", "A", "The current flowing into the capacitors");

			this.AddTamReadonlyRegister<int>((existing ? shadow.State : default( TamReadonlyRegister<int> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "1", "The mid voltage correction state");

			this.AddTamReadonlyRegister<int>((existing ? shadow.CountHysterese : default( TamReadonlyRegister<int> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CountHysterese", "1", "count the required actions of the hystere function");

			this.AddTamReadonlyRegister<float>((existing ? shadow.CountUp : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CountUp", "%", "The duration of Down in percent");

			this.AddTamReadonlyRegister<float>((existing ? shadow.CountDown : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CountDown", "%", "The duration of Up in percent");
		}

		internal static ThreeLevel CreateThreeLevel(RegisterComposite parent, ThreeLevel shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new ThreeLevel(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new ThreeLevel(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// The voltage of the three level center connection relative to half of the DcBus voltage [V]
		/// </summary>
		[Browsable(false), Description("The voltage of the three level center connection relative to half of the DcBus voltage [V]")]
		public TamReadonlyRegister<float> CenterVoltage {
			get {
				IRegisterComponent regComp;
				TryGetNode("CenterVoltage", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The current flowing into the capacitors [A]
		/// </summary>
		[Browsable(false), Description("The current flowing into the capacitors [A]")]
		public TamReadonlyRegister<float> CenterCurrent {
			get {
				IRegisterComponent regComp;
				TryGetNode("CenterCurrent", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The mid voltage correction state [1]
		/// </summary>
		[Browsable(false), Description("The mid voltage correction state [1]")]
		public TamReadonlyRegister<int> State {
			get {
				IRegisterComponent regComp;
				TryGetNode("State", out regComp);
				return regComp as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// count the required actions of the hystere function [1]
		/// </summary>
		[Browsable(false), Description("count the required actions of the hystere function [1]")]
		public TamReadonlyRegister<int> CountHysterese {
			get {
				IRegisterComponent regComp;
				TryGetNode("CountHysterese", out regComp);
				return regComp as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// The duration of Down in percent [%]
		/// </summary>
		[Browsable(false), Description("The duration of Down in percent [%]")]
		public TamReadonlyRegister<float> CountUp {
			get {
				IRegisterComponent regComp;
				TryGetNode("CountUp", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The duration of Up in percent [%]
		/// </summary>
		[Browsable(false), Description("The duration of Up in percent [%]")]
		public TamReadonlyRegister<float> CountDown {
			get {
				IRegisterComponent regComp;
				TryGetNode("CountDown", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadowSingle = shadow;
				return shadowSingle.Offset;
			}
		}
		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class SensorlessSignals : RegisterComposite {
		SensorlessSignals shadow;
		private SensorlessSignals(RegisterComposite parent, SensorlessSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;

			var existing = shadow != null;
			this.shadow = existing ? shadow : this;

			this.AddTamReadonlyRegister<float>((existing ? shadow.CurrentAlpha : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentAlpha", "A", "Motor current");

			this.AddTamReadonlyRegister<float>((existing ? shadow.CurrentBeta : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentBeta", "A", "Motor current");

			this.AddTamReadonlyRegister<float>((existing ? shadow.VoltAlpha : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "VoltAlpha", "V", "Voltage");

			this.AddTamReadonlyRegister<float>((existing ? shadow.VoltBeta : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "VoltBeta", "V", "Voltage");

			this.AddTamReadonlyRegister<float>((existing ? shadow.InductionAlpha : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "InductionAlpha", "V", "Voltage compensated by R and L part");

			this.AddTamReadonlyRegister<float>((existing ? shadow.InductionBeta : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "InductionBeta", "V", "Voltage compensated by R and L part");

			this.AddTamReadonlyRegister<float>((existing ? shadow.Angle : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "Angle", "rad", "electrical angle from model");

			this.AddTamReadonlyRegister<float>((existing ? shadow.AngleError : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "AngleError", "rad", "Difference electrical angle from model minus commutation angle");

			this.AddTamReadonlyRegister<int>((existing ? shadow.CntLast : default( TamReadonlyRegister<int> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CntLast", "1", "internal");

			this.AddTamReadonlyRegister<int>((existing ? shadow.CntDiff : default( TamReadonlyRegister<int> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "CntDiff", "1", "internal");

			this.AddTamReadonlyRegister<float>((existing ? shadow.InductionAlphaFiltered : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "InductionAlphaFiltered", "V", "Voltage compensated by R and L part after notch");

			this.AddTamReadonlyRegister<float>((existing ? shadow.InductionBetaFiltered : default( TamReadonlyRegister<float> )), existing, access & RegisterAccess.Read, EditorBrowsableState.Always, "InductionBetaFiltered", "V", "Voltage compensated by R and L part after notch");
		}

		internal static SensorlessSignals CreateSensorlessSignals(RegisterComposite parent, SensorlessSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new SensorlessSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new SensorlessSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Motor current [A]
		/// </summary>
		[Browsable(false), Description("Motor current [A]")]
		public TamReadonlyRegister<float> CurrentAlpha {
			get {
				IRegisterComponent regComp;
				TryGetNode("CurrentAlpha", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Motor current [A]
		/// </summary>
		[Browsable(false), Description("Motor current [A]")]
		public TamReadonlyRegister<float> CurrentBeta {
			get {
				IRegisterComponent regComp;
				TryGetNode("CurrentBeta", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Voltage [V]
		/// </summary>
		[Browsable(false), Description("Voltage [V]")]
		public TamReadonlyRegister<float> VoltAlpha {
			get {
				IRegisterComponent regComp;
				TryGetNode("VoltAlpha", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Voltage [V]
		/// </summary>
		[Browsable(false), Description("Voltage [V]")]
		public TamReadonlyRegister<float> VoltBeta {
			get {
				IRegisterComponent regComp;
				TryGetNode("VoltBeta", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Voltage compensated by R and L part [V]
		/// </summary>
		[Browsable(false), Description("Voltage compensated by R and L part [V]")]
		public TamReadonlyRegister<float> InductionAlpha {
			get {
				IRegisterComponent regComp;
				TryGetNode("InductionAlpha", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Voltage compensated by R and L part [V]
		/// </summary>
		[Browsable(false), Description("Voltage compensated by R and L part [V]")]
		public TamReadonlyRegister<float> InductionBeta {
			get {
				IRegisterComponent regComp;
				TryGetNode("InductionBeta", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// electrical angle from model [rad]
		/// </summary>
		[Browsable(false), Description("electrical angle from model [rad]")]
		public TamReadonlyRegister<float> Angle {
			get {
				IRegisterComponent regComp;
				TryGetNode("Angle", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Difference electrical angle from model minus commutation angle [rad]
		/// </summary>
		[Browsable(false), Description("Difference electrical angle from model minus commutation angle [rad]")]
		public TamReadonlyRegister<float> AngleError {
			get {
				IRegisterComponent regComp;
				TryGetNode("AngleError", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// internal [1]
		/// </summary>
		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> CntLast {
			get {
				IRegisterComponent regComp;
				TryGetNode("CntLast", out regComp);
				return regComp as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// internal [1]
		/// </summary>
		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> CntDiff {
			get {
				IRegisterComponent regComp;
				TryGetNode("CntDiff", out regComp);
				return regComp as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// Voltage compensated by R and L part after notch [V]
		/// </summary>
		[Browsable(false), Description("Voltage compensated by R and L part after notch [V]")]
		public TamReadonlyRegister<float> InductionAlphaFiltered {
			get {
				IRegisterComponent regComp;
				TryGetNode("InductionAlphaFiltered", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// Voltage compensated by R and L part after notch [V]
		/// </summary>
		[Browsable(false), Description("Voltage compensated by R and L part after notch [V]")]
		public TamReadonlyRegister<float> InductionBetaFiltered {
			get {
				IRegisterComponent regComp;
				TryGetNode("InductionBetaFiltered", out regComp);
				return regComp as TamReadonlyRegister<float>;
			}
		}
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadowSingle = shadow;
				return shadowSingle.Offset;
			}
		}
		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}
