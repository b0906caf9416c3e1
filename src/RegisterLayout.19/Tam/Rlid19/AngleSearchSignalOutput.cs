using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19
{
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class AngleSearchSignalOutput: RegisterComposite
	{		
		AngleSearchSignalOutput shadow;
		
		private AngleSearchSignalOutput(
			RegisterComposite parent,
			AngleSearchSignalOutput shadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var _state = this.AddTamReadonlyRegister<Melbenex.Tam.Rlid19.CommutationStateType>(isShadow ? shadow.State : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "-", "State of the commutation" );
			var _angleSearchAmplitude = this.AddTamReadonlyRegister<float>(isShadow ? shadow.AngleSearchAmplitude : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AngleSearchAmplitude", "A", "Amplitude of generated signal" );
			var _angleSearchAngle = this.AddTamReadonlyRegister<float>(isShadow ? shadow.AngleSearchAngle : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AngleSearchAngle", "rad", "Complex electrical angle of generated signal" );
			var _angle = this.AddTamReadonlyRegister<float>(isShadow ? shadow.Angle : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Angle", "rad", "The actual electrical commutation angle" );
			var _velocity = this.AddTamReadonlyRegister<float>(isShadow ? shadow.Velocity : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Velocity", "rad/s", "The commutation velocity" );
			var _phiCosine = this.AddTamReadonlyRegister<float>(isShadow ? shadow.PhiCosine : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhiCosine", "1", "Cosine of the commutation angle" );
			var _phiSine = this.AddTamReadonlyRegister<float>(isShadow ? shadow.PhiSine : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhiSine", "1", "Sine of the commutation angle" );
			var _offsetAngle = this.AddTamReadonlyRegister<float>(isShadow ? shadow.OffsetAngle : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OffsetAngle", "rad", "The commutation angle offset" );
			var _shiftCount = this.AddTamReadonlyRegister<int>(isShadow ? shadow.ShiftCount : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "ShiftCount", "1", "Encoder counts are shifted right by this value" );
			var _pad = this.AddTamRegister<System.Int32>(isShadow? shadow.Pad : null, isShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "1", "Actual measured commutation angle count" );
			var _offsetDrive = this.AddTamReadonlyRegister<System.Int64>(isShadow ? shadow.PersistentOffsetDrive : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PersistentOffsetDrive", "1", "Persistent Offset" );
			if (_offsetDrive != null)
			{
				_offsetDrive.Converter = new HexRegisterValueConverter<System.Int64>(_offsetDrive);
			}
			var _offset = this.AddTamReadonlyRegister<System.Int64>(isShadow ? shadow.Offset : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "Offset", "1", "Offset count" );
			if (_offset != null)
			{
				_offset.Converter = new HexRegisterValueConverter<System.Int64>(_offset);
			}
		}
		
		internal static AngleSearchSignalOutput CreateAngleSearchSignalOutput(
			RegisterComposite parent,
			AngleSearchSignalOutput shadow,
			bool needsShadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new AngleSearchSignalOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AngleSearchSignalOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		
		/// <summary>
		/// State of the commutation [-]
		/// </summary>
		[Browsable(false)]
		[Description("State of the commutation")]
		public TamReadonlyRegister<Melbenex.Tam.Rlid19.CommutationStateType> State
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("State", out node);
				return node as TamReadonlyRegister<Melbenex.Tam.Rlid19.CommutationStateType>;
			}
		}
		/// <summary>
		/// Amplitude of generated signal [A][A]
		/// </summary>
		[Browsable(false)]
		[Description("Amplitude of generated signal [A]")]
		public TamReadonlyRegister<float> AngleSearchAmplitude
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("AngleSearchAmplitude", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Complex electrical angle of generated signal [rad][rad]
		/// </summary>
		[Browsable(false)]
		[Description("Complex electrical angle of generated signal [rad]")]
		public TamReadonlyRegister<float> AngleSearchAngle
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("AngleSearchAngle", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The actual electrical commutation angle [rad][rad]
		/// </summary>
		[Browsable(false)]
		[Description("The actual electrical commutation angle [rad]")]
		public TamReadonlyRegister<float> Angle
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("Angle", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The commutation velocity [rad/s][rad/s]
		/// </summary>
		[Browsable(false)]
		[Description("The commutation velocity [rad/s]")]
		public TamReadonlyRegister<float> Velocity
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("Velocity", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Cosine of the commutation angle [1][1]
		/// </summary>
		[Browsable(false)]
		[Description("Cosine of the commutation angle [1]")]
		public TamReadonlyRegister<float> PhiCosine
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("PhiCosine", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Sine of the commutation angle [1][1]
		/// </summary>
		[Browsable(false)]
		[Description("Sine of the commutation angle [1]")]
		public TamReadonlyRegister<float> PhiSine
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("PhiSine", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The commutation angle offset [rad][rad]
		/// </summary>
		[Browsable(false)]
		[Description("The commutation angle offset [rad]")]
		public TamReadonlyRegister<float> OffsetAngle
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("OffsetAngle", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Encoder counts are shifted right by this value [1][1]
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Encoder counts are shifted right by this value [1]")]
		public TamReadonlyRegister<int> ShiftCount
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("ShiftCount", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// Actual measured commutation angle count [1][-]
		/// </summary>
		TamRegister<int> Pad
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("Pad", out node);
				return node as TamRegister<int>;
			}
		}
		/// <summary>
		/// Persistent Offset [1][1]
		/// </summary>
		[Browsable(false)]
		[Description("Persistent Offset [1]")]
		public TamReadonlyRegister<System.Int64> PersistentOffsetDrive
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("PersistentOffsetDrive", out node);
				return node as TamReadonlyRegister<System.Int64>;
			}
		}
		/// <summary>
		/// Offset count [1][1]
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Offset count [1]")]
		public TamReadonlyRegister<System.Int64> Offset
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("Offset", out node);
				return node as TamReadonlyRegister<System.Int64>;
			}
		}
		
		public override uint ShadowOffset {
			get { return ((IRegisterComponent)shadow).Offset; }
		}
		
		public override bool IsCommittable {
			get { return this != shadow; }
		}
	}
}
