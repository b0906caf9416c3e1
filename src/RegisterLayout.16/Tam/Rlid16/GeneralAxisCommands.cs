namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam;
	using Melbenex.TriaLink;
	using SysEnum = System.Enum;
	using SysConvert = System.Convert;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralAxisCommands : RegisterComposite
	{
		private GeneralAxisCommands shadow;

		private GeneralAxisCommands(RegisterComposite parent, GeneralAxisCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var actualCreate = shadow != null;
			this.shadow = actualCreate ? shadow : this;

			var childCommand81 = this.AddTamRegister<System.Boolean>(actualCreate ? shadow.EncoderIndexLatchEnable : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "EncoderIndexLatchEnable", "-", "This bit controls the state of the encoder index latch function");
			var childCommand82 = this.AddTamRegister<System.Int32>(actualCreate ? shadow.TamRequest : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies a new axis control request to serve", new RegisterTagAttribute("InternalTags.TamRequest", "Axis"));
			if (childCommand82 != null)
			{
				childCommand82.Converter = new HexRegisterValueConverter(childCommand82);
			}
			var childCommand83 = this.AddTamRegister<AxisEvent>(actualCreate ? shadow.Event : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Event", "-", "Event for the axis state machine ", new RegisterTagAttribute("InternalTags.Event", "Axis"));
			var childCommand84 = this.AddTamRegister<System.Int32>(actualCreate ? shadow.EventParameter : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "EventParameter", "-", "Event parameter for the axis state machine ", new RegisterTagAttribute("InternalTags.EventParameter", "Axis"));
		}

		internal static GeneralAxisCommands CreateGeneralAxisCommands(RegisterComposite parent, GeneralAxisCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null & needsShadow)
			{
				shadow = new GeneralAxisCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralAxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#region Registers

		/// <summary>
		/// This bit controls the state of the encoder index latch function
		/// </summary>
		[Browsable(false)]
		[Description("This bit controls the state of the encoder index latch function")]
		public TamRegister<System.Boolean> EncoderIndexLatchEnable
		{
			get
			{
				return this[0] as TamRegister<System.Boolean>;
			}
		}

		/// <summary>
		/// Identifies a new axis control request to serve [struct]
		/// </summary>
		[Browsable(false)]
		[Description("Identifies a new axis control request to serve [struct]")]
		public TamRegister<System.Int32> TamRequest
		{
			get
			{
				return this[1] as TamRegister<System.Int32>;
			}
		}

		/// <summary>
		/// Event for the axis state machine 
		/// </summary>
		[Browsable(false)]
		[Description("Event for the axis state machine ")]
		public TamRegister<AxisEvent> Event
		{
			get
			{
				return this[2] as TamRegister<AxisEvent>;
			}
		}

		/// <summary>
		/// Event parameter for the axis state machine 
		/// </summary>
		[Browsable(false)]
		[Description("Event parameter for the axis state machine ")]
		public TamRegister<System.Int32> EventParameter
		{
			get
			{
				return this[3] as TamRegister<System.Int32>;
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
