namespace Melbenex.Tam.Rlid4 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam;
	using Melbenex.TriaLink;
	using SysEnum = System.Enum;
	using SysConvert = System.Convert;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class OriginTranslationCommands : RegisterComposite
	{
		private OriginTranslationCommands shadow;

		private OriginTranslationCommands(RegisterComposite parent, OriginTranslationCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var actualCreate = shadow != null;
			this.shadow = actualCreate ? shadow : this;

			var childCommand1 = this.AddTamReadonlyRegister<System.Boolean>(actualCreate ? shadow.TranslatePositions : null, actualCreate, access & RegisterAccess.Read, EditorBrowsableState.Always, "TranslatePositions", "-", "Translates the positions of interpolator, position controller and path planner coordinated");
			var childCommand2 = this.AddTamReadonlyRegister<System.Boolean>(actualCreate ? shadow.TranslatePositionsInPositionController : null, actualCreate, access & RegisterAccess.Read, EditorBrowsableState.Always, "TranslatePositionsInPositionController", "-", "Translates the positions of position controller");
			var childCommand3 = this.AddTamRegister<Float40>(actualCreate ? shadow.PositionTranslation : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "PositionTranslation", "m or rad or inc", "The position translation to apply (xTranslated = xOld + positionTranslation)");
		}

		internal static OriginTranslationCommands CreateOriginTranslationCommands(RegisterComposite parent, OriginTranslationCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null & needsShadow)
			{
				shadow = new OriginTranslationCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new OriginTranslationCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#region Registers

		/// <summary>
		/// Translates the positions of interpolator, position controller and path planner coordinated
		/// </summary>
		[Browsable(false)]
		[Description("Translates the positions of interpolator, position controller and path planner coordinated")]
		public TamReadonlyRegister<System.Boolean> TranslatePositions
		{
			get
			{
				return this[0] as TamReadonlyRegister<System.Boolean>;
			}
		}

		/// <summary>
		/// Translates the positions of position controller
		/// </summary>
		[Browsable(false)]
		[Description("Translates the positions of position controller")]
		public TamReadonlyRegister<System.Boolean> TranslatePositionsInPositionController
		{
			get
			{
				return this[1] as TamReadonlyRegister<System.Boolean>;
			}
		}

		/// <summary>
		/// The position translation to apply (xTranslated = xOld + positionTranslation) [m or rad or inc]
		/// </summary>
		[Browsable(false)]
		[Description("The position translation to apply (xTranslated = xOld + positionTranslation) [m or rad or inc]")]
		public TamRegister<Float40> PositionTranslation
		{
			get
			{
				return this[2] as TamRegister<Float40>;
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
