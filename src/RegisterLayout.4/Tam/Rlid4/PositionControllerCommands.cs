namespace Melbenex.Tam.Rlid4 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam;
	using Melbenex.TriaLink;
	using SysEnum = System.Enum;
	using SysConvert = System.Convert;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PositionControllerCommands : RegisterComposite
	{
		private PositionControllerCommands shadow;

		private PositionControllerCommands(RegisterComposite parent, PositionControllerCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var actualCreate = shadow != null;
			this.shadow = actualCreate ? shadow : this;

			var childCommand285 = this.AddTamRegister<System.Boolean>(actualCreate ? shadow.CommitParameter : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "CommitParameter", "-", "Commit prepared parameters and calc internal parameters (commitGroup=PositionController)", new RegisterTagAttribute("CommitSwitch", "PositionController"));
			this.AddComponent(PositionControllerTestSignalCommands.CreatePositionControllerTestSignalCommands(this, actualCreate ? shadow.TestSignal : null, actualCreate, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "TestSignal", "-", "Testsignal generator commands"));
		}

		internal static PositionControllerCommands CreatePositionControllerCommands(RegisterComposite parent, PositionControllerCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null & needsShadow)
			{
				shadow = new PositionControllerCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionControllerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#region Registers

		/// <summary>
		/// Commit prepared parameters and calc internal parameters (commitGroup=PositionController)
		/// </summary>
		[Browsable(false)]
		[Description("Commit prepared parameters and calc internal parameters (commitGroup=PositionController)")]
		public TamRegister<System.Boolean> CommitParameter
		{
			get
			{
				return this[0] as TamRegister<System.Boolean>;
			}
		}

		/// <summary>
		/// Testsignal generator commands
		/// </summary>
		[Browsable(false)]
		[Description("Testsignal generator commands")]
		public PositionControllerTestSignalCommands TestSignal
		{
			get
			{
				return this[1] as PositionControllerTestSignalCommands;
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
