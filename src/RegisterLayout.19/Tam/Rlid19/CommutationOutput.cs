using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
	public sealed class CommutationOutput : RegisterComposite {

		#region Constructors

		private readonly CommutationOutput shadow;

		private CommutationOutput(
			RegisterComposite parent,
			CommutationOutput shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var needsShadowing = shadow != null;
			this.shadow = needsShadowing ? shadow : this;

			this.AddTamReadonlyRegister(needsShadowing ? shadow.State : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "State", "-", "State of the commutation");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.AngleSearchAmplitude : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AngleSearchAmplitude", "A", "Amplitude of generated signal");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.AngleSearchAngle : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AngleSearchAngle", "rad", "Complex electrical angle of generated signal");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.Angle : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Angle", "rad", "The actual electrical commutation angle");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.Velocity : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Velocity", "rad/s", "The commutation velocity");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.PhiCosine : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PhiCosine", "1", "Cosine of the commutation angle");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.PhiSine : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PhiSine", "1", "Sine of the commutation angle");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.OffsetAngle : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "OffsetAngle", "rad", "The commutation angle offset");
			var persistentOffsetDriveRegister = this.AddTamReadonlyRegister(needsShadowing ? shadow.PersistentOffsetDrive : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PersistentOffsetDrive", "1", "Persistent Offset");
			if (persistentOffsetDriveRegister != null) {
				persistentOffsetDriveRegister.Converter = new HexRegisterValueConverter<long>(persistentOffsetDriveRegister);
			}
			var commutationCountRegister = this.AddTamReadonlyRegister(needsShadowing ? shadow.CommutationCount : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Advanced, "CommutationCount", "1", "Encoder counts are shifted right by this value");
			if (commutationCountRegister != null) {
				commutationCountRegister.Converter = new HexRegisterValueConverter<long>(commutationCountRegister);
			}
			var offsetRegister = this.AddTamReadonlyRegister(needsShadowing ? shadow.Offset : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Advanced, "Offset", "1", "Offset count");
			if (offsetRegister != null) {
				offsetRegister.Converter = new HexRegisterValueConverter<long>(offsetRegister);
			}
			this.AddTamReadonlyRegister(needsShadowing ? shadow.StartTimePhase : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "StartTimePhase", "1", "The phasing is in the startTime phase");
			this.AddTamRegister(needsShadowing ? shadow.Pad : null!, needsShadowing, access & RegisterAccess.None, System.ComponentModel.EditorBrowsableState.Always, "Pad", "rad", "The commutation angle offset");
		}

		internal static CommutationOutput CreateCommutationOutput(RegisterComposite parent, CommutationOutput shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CommutationOutput(parent, null!, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new CommutationOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion Constructors

		#region IDescriptors

		/// <summary>
		/// State of the commutation [-]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("State of the commutation")]
		public ITamReadonlyRegister<CommutationStateType>? State => this.TryGetNode("State", out IRegisterComponent? r) ? r as ITamReadonlyRegister<CommutationStateType> : null;

		/// <summary>
		/// Amplitude of generated signal [A]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Amplitude of generated signal [A]")]
		public ITamReadonlyRegister<float>? AngleSearchAmplitude => this.TryGetNode("AngleSearchAmplitude", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// Complex electrical angle of generated signal [rad]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Complex electrical angle of generated signal [rad]")]
		public ITamReadonlyRegister<float>? AngleSearchAngle => this.TryGetNode("AngleSearchAngle", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// The actual electrical commutation angle [rad]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The actual electrical commutation angle [rad]")]
		public ITamReadonlyRegister<float>? Angle => this.TryGetNode("Angle", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// The commutation velocity [rad/s]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The commutation velocity [rad/s]")]
		public ITamReadonlyRegister<float>? Velocity => this.TryGetNode("Velocity", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// Cosine of the commutation angle [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Cosine of the commutation angle [1]")]
		public ITamReadonlyRegister<float>? PhiCosine => this.TryGetNode("PhiCosine", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// Sine of the commutation angle [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Sine of the commutation angle [1]")]
		public ITamReadonlyRegister<float>? PhiSine => this.TryGetNode("PhiSine", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// The commutation angle offset [rad]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The commutation angle offset [rad]")]
		public ITamReadonlyRegister<float>? OffsetAngle => this.TryGetNode("OffsetAngle", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// Persistent Offset [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Persistent Offset [1]")]
		public ITamReadonlyRegister<long>? PersistentOffsetDrive => this.TryGetNode("PersistentOffsetDrive", out IRegisterComponent? r) ? r as ITamReadonlyRegister<long> : null;

		/// <summary>
		/// Encoder counts are shifted right by this value [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.Description("Encoder counts are shifted right by this value [1]")]
		public ITamReadonlyRegister<long>? CommutationCount => this.TryGetNode("CommutationCount", out IRegisterComponent? r) ? r as ITamReadonlyRegister<long> : null;

		/// <summary>
		/// Offset count [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.Description("Offset count [1]")]
		public ITamReadonlyRegister<long>? Offset => this.TryGetNode("Offset", out IRegisterComponent? r) ? r as ITamReadonlyRegister<long> : null;

		/// <summary>
		/// The phasing is in the startTime phase [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The phasing is in the startTime phase [1]")]
		public ITamReadonlyRegister<bool>? StartTimePhase => this.TryGetNode("StartTimePhase", out IRegisterComponent? r) ? r as ITamReadonlyRegister<bool> : null;

		private ITamRegister<float>? Pad => this.TryGetNode("Pad", out IRegisterComponent? r) ? r as ITamRegister<float> : null;
		#endregion IDescriptors

		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow = this.shadow;
				return shadow.Offset;
			}
		}
		public override bool IsCommittable => !ReferenceEquals(this, this.shadow);
	}
}
