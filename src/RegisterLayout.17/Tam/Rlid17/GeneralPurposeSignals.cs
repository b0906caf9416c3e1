namespace Melbenex.Tam.Rlid17 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Register Composite
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralPurposeSignals : RegisterComposite {

		private GeneralPurposeSignals shadow;

		private GeneralPurposeSignals(RegisterComposite parent, GeneralPurposeSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;

			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal0 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal0", "depends on test signal", "Test signal 0");
			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal1", "depends on test signal", "Test signal 1");
			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal2", "depends on test signal", "Test signal 2");
			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal3 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal3", "depends on test signal", "Test signal 3");
			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal4 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal4", "depends on test signal", "Test signal 4");
			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal5 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal5", "depends on test signal", "Test signal 5");
			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal6 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal6", "depends on test signal", "Test signal 6");
			AddTamReadonlyRegister(hasShadow ? shadow.TestSignal7 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal7", "depends on test signal", "Test signal 7");
		}

		internal static GeneralPurposeSignals CreateGeneralPurposeSignals(RegisterComposite parent, GeneralPurposeSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralPurposeSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralPurposeSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 0 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal0 { get {
			return this[0] as TamReadonlyRegister<Single>;
		}}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 1 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal1 { get {
			return this[1] as TamReadonlyRegister<Single>;
		}}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 2 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal2 { get {
			return this[2] as TamReadonlyRegister<Single>;
		}}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 3 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal3 { get {
			return this[3] as TamReadonlyRegister<Single>;
		}}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 4 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal4 { get {
			return this[4] as TamReadonlyRegister<Single>;
		}}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 5 [depends on test signal]")]
		public TamReadonlyRegister<Single> TestSignal5 { get {
			return this[5] as TamReadonlyRegister<Single>;
		}}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 6 [depends on test signal]")]
		public TamReadonlyRegister<Int32> TestSignal6 { get {
			return this[6] as TamReadonlyRegister<Int32>;
		}}

		/// <summary>
		/// depends on test signal
		/// </summary>
		[Browsable(false)]
		[Description("Test signal 7 [depends on test signal]")]
		public TamReadonlyRegister<Int32> TestSignal7 { get {
			return this[7] as TamReadonlyRegister<Int32>;
		}}

		/// <summary>
		/// Gets the shadow offset.
		/// </summary>
		/// <value>
		/// The shadow offset.
		/// </value>
		public override uint ShadowOffset => shadow.Offset;

		/// <summary>
		/// Gets a value indicating whether this register composite can be committed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has a shadow register; otherwise, <c>false</c>.
		/// </value>
		public override bool IsCommittable => this != shadow;
	}
}
