namespace Melbenex.Tam.Rlid4 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam;
	using Melbenex.TriaLink;
	using SysEnum = System.Enum;
	using SysConvert = System.Convert;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class CurrentControllerTestSignalCommands : RegisterComposite
	{
		private CurrentControllerTestSignalCommands shadow;

		private CurrentControllerTestSignalCommands(RegisterComposite parent, CurrentControllerTestSignalCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var actualCreate = shadow != null;
			this.shadow = actualCreate ? shadow : this;

			var childCommand381 = this.AddTamRegister<CurrentControllerTestSignalCommand>(actualCreate ? shadow.Command : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Command", "-", "Test signal generator command");
			var childCommand382 = this.AddTamRegister<System.Single>(actualCreate ? shadow.Frequency : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Frequency", "Hz", "New desired frequeny of next test signal sequence. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.)");
			var childCommand384 = this.AddTamRegister<System.Single>(actualCreate ? shadow.Amplitude : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Amplitude", "V", "New desired amplitude of next test signal sequence. (Modulation amplitude in case of vector length modulation. dont'care in case of vector rotation.)");
			var childCommand385 = this.AddTamRegister<System.Single>(actualCreate ? shadow.SignalOffset : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "SignalOffset", "V", "New desired offset of next test signal sequence. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.)");
			var childCommand386 = this.AddTamRegister<System.Single>(actualCreate ? shadow.Angle : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Angle", "rad", "New desired angle of next test signal sequence. (Static vector angle in case of vector length modulation. don't care with other test signals.)");
			var childCommand387 = this.AddTamRegister<System.Int32>(actualCreate ? shadow.FrameSize : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "FrameSize", "1", "New desired frameSize of next test signal sequence. (Test signal is applied atleast 10 seconds)");
			var childCommand389 = this.AddTamRegister<System.Int32>(actualCreate ? shadow.WaitSize : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "WaitSize", "1", "New desired waitSize of next test signal sequence");
			var childCommand391 = this.AddTamRegister<System.Boolean>(actualCreate ? shadow.AddTestSignalToInput : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "AddTestSignalToInput", "-", "Controls the input point for the test signal. If true, added to the input of the current controller; otherwise, added to the ouput of the current controller.", new RegisterTagAttribute("AxisCommands.CurrentControllerTestSignalAddToInput", null));
		}

		internal static CurrentControllerTestSignalCommands CreateCurrentControllerTestSignalCommands(RegisterComposite parent, CurrentControllerTestSignalCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null & needsShadow)
			{
				shadow = new CurrentControllerTestSignalCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new CurrentControllerTestSignalCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#region Registers

		/// <summary>
		/// Test signal generator command
		/// </summary>
		[Browsable(false)]
		[Description("Test signal generator command")]
		public TamRegister<CurrentControllerTestSignalCommand> Command
		{
			get
			{
				return this[0] as TamRegister<CurrentControllerTestSignalCommand>;
			}
		}

		/// <summary>
		/// New desired frequeny of next test signal sequence. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.) [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("New desired frequeny of next test signal sequence. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.) [Hz]")]
		public TamRegister<System.Single> Frequency
		{
			get
			{
				return this[1] as TamRegister<System.Single>;
			}
		}

		/// <summary>
		/// New desired amplitude of next test signal sequence. (Modulation amplitude in case of vector length modulation. dont'care in case of vector rotation.) [V]
		/// </summary>
		[Browsable(false)]
		[Description("New desired amplitude of next test signal sequence. (Modulation amplitude in case of vector length modulation. dont'care in case of vector rotation.) [V]")]
		public TamRegister<System.Single> Amplitude
		{
			get
			{
				return this[2] as TamRegister<System.Single>;
			}
		}

		/// <summary>
		/// New desired offset of next test signal sequence. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.) [V]
		/// </summary>
		[Browsable(false)]
		[Description("New desired offset of next test signal sequence. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.) [V]")]
		public TamRegister<System.Single> SignalOffset
		{
			get
			{
				return this[3] as TamRegister<System.Single>;
			}
		}

		/// <summary>
		/// New desired angle of next test signal sequence. (Static vector angle in case of vector length modulation. don't care with other test signals.) [rad]
		/// </summary>
		[Browsable(false)]
		[Description("New desired angle of next test signal sequence. (Static vector angle in case of vector length modulation. don't care with other test signals.) [rad]")]
		public TamRegister<System.Single> Angle
		{
			get
			{
				return this[4] as TamRegister<System.Single>;
			}
		}

		/// <summary>
		/// New desired frameSize of next test signal sequence. (Test signal is applied atleast 10 seconds) [1]
		/// </summary>
		[Browsable(false)]
		[Description("New desired frameSize of next test signal sequence. (Test signal is applied atleast 10 seconds) [1]")]
		public TamRegister<System.Int32> FrameSize
		{
			get
			{
				return this[5] as TamRegister<System.Int32>;
			}
		}

		/// <summary>
		/// New desired waitSize of next test signal sequence [1]
		/// </summary>
		[Browsable(false)]
		[Description("New desired waitSize of next test signal sequence [1]")]
		public TamRegister<System.Int32> WaitSize
		{
			get
			{
				return this[6] as TamRegister<System.Int32>;
			}
		}

		/// <summary>
		/// Controls the input point for the test signal. If true, added to the input of the current controller; otherwise, added to the ouput of the current controller
		/// </summary>
		[Browsable(false)]
		[Description("Controls the input point for the test signal. If true, added to the input of the current controller; otherwise, added to the ouput of the current controller")]
		public TamRegister<System.Boolean> AddTestSignalToInput
		{
			get
			{
				return this[7] as TamRegister<System.Boolean>;
			}
		}

		#endregion

		public override uint ShadowOffset {
			get {
				return ((IRegisterComponent)this.shadow).Offset;
			}
		}

		public override bool IsCommittable {
			get {
				return this != this.shadow;
			}
		}
	}
}
