#pragma warning disable 1591

namespace Melbenex.Tam.Rlid19
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;

	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// An array of object instances of <see cref="PositionControllerBranchParameter"/>.
	/// </summary>
	[GeneratedCode(@"RegistersToCsharp.xsl", @"37655")]
	public sealed class PositionControllerBranchParameterArray : RegisterComposite
	{
		private PositionControllerBranchParameterArray shadow;

		private PositionControllerBranchParameterArray(RegisterComposite parent, PositionControllerBranchParameterArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var obj = PositionControllerBranchParameter.CreatePositionControllerBranchParameter(
					this,
					haveShadow ? shadow[i] : null, haveShadow,
					this.ComponentOffset,
					access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(obj);
			}
		}

		internal static PositionControllerBranchParameterArray CreatePositionControllerBranchParameterArray(
			RegisterComposite parent, PositionControllerBranchParameterArray shadow, bool needsShadow, uint offset, int length,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new PositionControllerBranchParameterArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new PositionControllerBranchParameterArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the length (<see cref="RegisterComposite.Count"/>) of this array.
		/// </summary>
		[Category(@"Register")]
		[Description(@"The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}

		/// <inheritdoc/>
		public override bool IsArray
		{
			get { return true; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}

		/// <summary>
		/// Returns the <see cref="PositionControllerBranchParameter"/> at the given index.
		/// </summary>
		public PositionControllerBranchParameter this[int index]
		{
			get { return base[index] as PositionControllerBranchParameter; }
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}

	/// <summary>
	/// An array of object instances of <see cref="LocalbusAccess"/>.
	/// </summary>
	[GeneratedCode(@"RegistersToCsharp.xsl", @"37655")]
	public sealed class LocalbusAccessArray : RegisterComposite
	{
		private LocalbusAccessArray shadow;

		private LocalbusAccessArray(RegisterComposite parent, LocalbusAccessArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var obj = LocalbusAccess.CreateLocalbusAccess(
					this,
					haveShadow ? shadow[i] : null, haveShadow,
					this.ComponentOffset,
					access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(obj);
			}
		}

		internal static LocalbusAccessArray CreateLocalbusAccessArray(
			RegisterComposite parent, LocalbusAccessArray shadow, bool needsShadow, uint offset, int length,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new LocalbusAccessArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new LocalbusAccessArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the length (<see cref="RegisterComposite.Count"/>) of this array.
		/// </summary>
		[Category(@"Register")]
		[Description(@"The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}

		/// <inheritdoc/>
		public override bool IsArray
		{
			get { return true; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}

		/// <summary>
		/// Returns the <see cref="LocalbusAccess"/> at the given index.
		/// </summary>
		public LocalbusAccess this[int index]
		{
			get { return base[index] as LocalbusAccess; }
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}

	/// <summary>
	/// An array of object instances of <see cref="InformationEncoder"/>.
	/// </summary>
	[GeneratedCode(@"RegistersToCsharp.xsl", @"37655")]
	public sealed class InformationEncoderArray : RegisterComposite
	{
		private InformationEncoderArray shadow;

		private InformationEncoderArray(RegisterComposite parent, InformationEncoderArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var obj = InformationEncoder.CreateInformationEncoder(
					this,
					haveShadow ? shadow[i] : null, haveShadow,
					this.ComponentOffset,
					access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(obj);
			}
		}

		internal static InformationEncoderArray CreateInformationEncoderArray(
			RegisterComposite parent, InformationEncoderArray shadow, bool needsShadow, uint offset, int length,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new InformationEncoderArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new InformationEncoderArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the length (<see cref="RegisterComposite.Count"/>) of this array.
		/// </summary>
		[Category(@"Register")]
		[Description(@"The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}

		/// <inheritdoc/>
		public override bool IsArray
		{
			get { return true; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}

		/// <summary>
		/// Returns the <see cref="InformationEncoder"/> at the given index.
		/// </summary>
		public InformationEncoder this[int index]
		{
			get { return base[index] as InformationEncoder; }
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}

	/// <summary>
	/// An array of object instances of <see cref="EncoderCommands"/>.
	/// </summary>
	[GeneratedCode(@"RegistersToCsharp.xsl", @"37655")]
	public sealed class EncoderCommandsArray : RegisterComposite
	{
		private EncoderCommandsArray shadow;

		private EncoderCommandsArray(RegisterComposite parent, EncoderCommandsArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var obj = EncoderCommands.CreateEncoderCommands(
					this,
					haveShadow ? shadow[i] : null, haveShadow,
					this.ComponentOffset,
					access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(obj);
			}
		}

		internal static EncoderCommandsArray CreateEncoderCommandsArray(
			RegisterComposite parent, EncoderCommandsArray shadow, bool needsShadow, uint offset, int length,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new EncoderCommandsArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new EncoderCommandsArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the length (<see cref="RegisterComposite.Count"/>) of this array.
		/// </summary>
		[Category(@"Register")]
		[Description(@"The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}

		/// <inheritdoc/>
		public override bool IsArray
		{
			get { return true; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}

		/// <summary>
		/// Returns the <see cref="EncoderCommands"/> at the given index.
		/// </summary>
		public EncoderCommands this[int index]
		{
			get { return base[index] as EncoderCommands; }
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}

	/// <summary>
	/// An array of object instances of <see cref="SignalProcessorCommands"/>.
	/// </summary>
	[GeneratedCode(@"RegistersToCsharp.xsl", @"37655")]
	public sealed class SignalProcessorCommandsArray : RegisterComposite
	{
		private SignalProcessorCommandsArray shadow;

		private SignalProcessorCommandsArray(RegisterComposite parent, SignalProcessorCommandsArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var obj = SignalProcessorCommands.CreateSignalProcessorCommands(
					this,
					haveShadow ? shadow[i] : null, haveShadow,
					this.ComponentOffset,
					access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(obj);
			}
		}

		internal static SignalProcessorCommandsArray CreateSignalProcessorCommandsArray(
			RegisterComposite parent, SignalProcessorCommandsArray shadow, bool needsShadow, uint offset, int length,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new SignalProcessorCommandsArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new SignalProcessorCommandsArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the length (<see cref="RegisterComposite.Count"/>) of this array.
		/// </summary>
		[Category(@"Register")]
		[Description(@"The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}

		/// <inheritdoc/>
		public override bool IsArray
		{
			get { return true; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}

		/// <summary>
		/// Returns the <see cref="SignalProcessorCommands"/> at the given index.
		/// </summary>
		public SignalProcessorCommands this[int index]
		{
			get { return base[index] as SignalProcessorCommands; }
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}

	/// <summary>
	/// An array of object instances of <see cref="ApplicationAxes"/>.
	/// </summary>
	[GeneratedCode(@"RegistersToCsharp.xsl", @"37655")]
	public sealed class ApplicationAxesArray : RegisterComposite
	{
		private ApplicationAxesArray shadow;

		private ApplicationAxesArray(RegisterComposite parent, ApplicationAxesArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var obj = ApplicationAxes.CreateApplicationAxes(
					this,
					haveShadow ? shadow[i] : null, haveShadow,
					this.ComponentOffset,
					access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(obj);
			}
		}

		internal static ApplicationAxesArray CreateApplicationAxesArray(
			RegisterComposite parent, ApplicationAxesArray shadow, bool needsShadow, uint offset, int length,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new ApplicationAxesArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new ApplicationAxesArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the length (<see cref="RegisterComposite.Count"/>) of this array.
		/// </summary>
		[Category(@"Register")]
		[Description(@"The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}

		/// <inheritdoc/>
		public override bool IsArray
		{
			get { return true; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}

		/// <summary>
		/// Returns the <see cref="ApplicationAxes"/> at the given index.
		/// </summary>
		public ApplicationAxes this[int index]
		{
			get { return base[index] as ApplicationAxes; }
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}

	/// <summary>
	/// An array of object instances of <see cref="Axis"/>.
	/// </summary>
	[GeneratedCode(@"RegistersToCsharp.xsl", @"37655")]
	public sealed class AxisArray : RegisterComposite
	{
		private AxisArray shadow;

		private AxisArray(RegisterComposite parent, AxisArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			for (var i = 0; i < length; i++)
			{
				var obj = Axis.CreateAxis(
					this,
					haveShadow ? shadow[i] : null, haveShadow,
					this.ComponentOffset,
					access, browsableState, name + "[" + i + "]", unit, description);
				this.AddComponent(obj);
			}
		}

		internal static AxisArray CreateAxisArray(
			RegisterComposite parent, AxisArray shadow, bool needsShadow, uint offset, int length,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new AxisArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new AxisArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the length (<see cref="RegisterComposite.Count"/>) of this array.
		/// </summary>
		[Category(@"Register")]
		[Description(@"The number of elements in the register array")]
		public int Length
		{
			get { return this.Count; }
		}

		/// <inheritdoc/>
		public override bool IsArray
		{
			get { return true; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}

		/// <summary>
		/// Returns the <see cref="Axis"/> at the given index.
		/// </summary>
		public Axis this[int index]
		{
			get { return base[index] as Axis; }
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage
		{
			get { return TamNodeImage.RegisterComponentArray; }
		}
	}

	[GeneratedCode("RegistersToCsharp.xsl", @"37655")]
	public sealed class GeneralPurposeSignals : RegisterComposite
	{
		private GeneralPurposeSignals shadow;

		private GeneralPurposeSignals(RegisterComposite parent, GeneralPurposeSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool haveShadow = shadow != null;
			this.shadow = haveShadow ? shadow : this;

			var testSignal0 = this.AddTamReadonlyRegister<float>(
				haveShadow ? shadow.TestSignal0 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal0", "depends on test signal", "Test signal 0");

			var testSignal1 = this.AddTamReadonlyRegister<float>(
				haveShadow ? shadow.TestSignal1 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal1", "depends on test signal", "Test signal 1");

			var testSignal2 = this.AddTamReadonlyRegister<float>(
				haveShadow ? shadow.TestSignal2 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal2", "depends on test signal", "Test signal 2");

			var testSignal3 = this.AddTamReadonlyRegister<float>(
				haveShadow ? shadow.TestSignal3 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal3", "depends on test signal", "Test signal 3");

			var testSignal4 = this.AddTamReadonlyRegister<float>(
				haveShadow ? shadow.TestSignal4 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal4", "depends on test signal", "Test signal 4");

			var testSignal5 = this.AddTamReadonlyRegister<float>(
				haveShadow ? shadow.TestSignal5 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal5", "depends on test signal", "Test signal 5");

			var testSignal6 = this.AddTamReadonlyRegister<int>(
				haveShadow ? shadow.TestSignal6 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal6", "depends on test signal", "Test signal 6");

			var testSignal7 = this.AddTamReadonlyRegister<int>(
				haveShadow ? shadow.TestSignal7 : null, haveShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal7", "depends on test signal", "Test signal 7");
		}

		internal static GeneralPurposeSignals CreateGeneralPurposeSignals(
			RegisterComposite parent, GeneralPurposeSignals shadow, bool needsShadow, uint offset,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new GeneralPurposeSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new GeneralPurposeSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// The signal register number 0.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 0 [depends on test signal]")]
		public TamReadonlyRegister<float> TestSignal0
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal0", out obj);
				return obj as TamReadonlyRegister<float>;
			}
		}

		/// <summary>
		/// The signal register number 1.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 1 [depends on test signal]")]
		public TamReadonlyRegister<float> TestSignal1
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal1", out obj);
				return obj as TamReadonlyRegister<float>;
			}
		}

		/// <summary>
		/// The signal register number 2.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 2 [depends on test signal]")]
		public TamReadonlyRegister<float> TestSignal2
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal2", out obj);
				return obj as TamReadonlyRegister<float>;
			}
		}

		/// <summary>
		/// The signal register number 3.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 3 [depends on test signal]")]
		public TamReadonlyRegister<float> TestSignal3
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal3", out obj);
				return obj as TamReadonlyRegister<float>;
			}
		}

		/// <summary>
		/// The signal register number 4.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 4 [depends on test signal]")]
		public TamReadonlyRegister<float> TestSignal4
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal4", out obj);
				return obj as TamReadonlyRegister<float>;
			}
		}

		/// <summary>
		/// The signal register number 5.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 5 [depends on test signal]")]
		public TamReadonlyRegister<float> TestSignal5
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal5", out obj);
				return obj as TamReadonlyRegister<float>;
			}
		}

		/// <summary>
		/// The signal register number 6.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 6 [depends on test signal]")]
		public TamReadonlyRegister<int> TestSignal6
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal6", out obj);
				return obj as TamReadonlyRegister<int>;
			}
		}

		/// <summary>
		/// The signal register number 7.
		/// </summary>
		[Browsable(false)]
		[Description(@"Test signal 7 [depends on test signal]")]
		public TamReadonlyRegister<int> TestSignal7
		{
			get
			{
				IRegisterComponent obj;
				this.TryGetNode("TestSignal7", out obj);
				return obj as TamReadonlyRegister<int>;
			}
		}

		/// <inheritdoc/>
		public override uint ShadowOffset
		{
			get { return this.shadow.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}
	}
}
#pragma warning restore 1591
