namespace Melbenex.Tam.Rlid16 {
	/// <summary>
	/// General drive test signals.
	/// </summary>
	/// <remarks>
	/// <para>Offset: 60.</para>
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralPurposeSignals :
		global::Melbenex.Tam.Registers.RegisterComposite {
		/// <summary>
		/// The corresponding shadow group.
		/// </summary>
		GeneralPurposeSignals shadow;
		/// <summary>
		/// Creates an instance.
		/// </summary>
		/// <remarks>
		/// The creation of this element will obtain the address from its parent
		/// using <see cref="RegisterComposite.ComponentOffset" />, when this
		/// value is negative or <paramref name="offset" /> otherwise.
		/// </remarks>
		/// <param name="parent">The element to which this value belongs.</param>
		/// <param name="offset">The offset of this register.</param>
		/// <param name="access">The access.</param>
		/// <param name="browsableState">The browsable state used for <see
		/// cref="System.ComponentModel.BrowsableAttribute" /> for properties in
		/// generated code.</param>
		/// <param name="name">The regiset name.</param>
		/// <param name="unit">The unit of this register values.</param>
		/// <param name="description">The description to be used for register
		/// documentation.</param>
		/// <param name="tags">A set of tags for runtime description.</param>
		/// <param name="shadow">The further value of <paramref name="needsShadow"
		/// /> used for the creation of child elements.</param>
		GeneralPurposeSignals(
			global::Melbenex.Tam.Registers.RegisterComposite parent,
			GeneralPurposeSignals shadow,
			uint offset,
			global::Melbenex.Tam.Registers.RegisterAccess access,
			global::System.ComponentModel.EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			// A non-null shadow marks this instance as live. A null one means this is a shadow, or
			// a group without one, and none of its registers receive a shadow.
			var needsShadow = shadow != null;
			// The field falls back to this instance, so it is never null. ShadowOffset and
			// IsCommittable depend on that fallback.
			this.shadow = needsShadow ? shadow : this;
			// The eight test signals and the two PLC state words must be added in exactly this
			// order, because the properties read them by position from this[0] to this[9]. Each
			// one is paired with the same-position register of the shadow group, which is built by
			// this same constructor.
			var testSignal0 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal0 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal0",
				"depends on test signal",
				"Test signal 0");
			// The unit string is descriptive text only. The meaning of each test signal's float
			// value is not fixed by this layout.
			var testSignal1 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal1 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal1",
				"depends on test signal",
				"Test signal 1");
			var testSignal2 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal2 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal2",
				"depends on test signal",
				"Test signal 2");
			var testSignal3 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal3 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal3",
				"depends on test signal",
				"Test signal 3");
			var testSignal4 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal4 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal4",
				"depends on test signal",
				"Test signal 4");
			var testSignal5 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal5 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal5",
				"depends on test signal",
				"Test signal 5");
			var testSignal6 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal6 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal6",
				"depends on test signal",
				"Test signal 6");
			var testSignal7 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TestSignal7 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TestSignal7",
				"depends on test signal",
				"Test signal 7");
			// The two PLC state words are raw ints documented as structs, and each gets a
			// converter once it is created. This group ends after them, since it has no nested
			// composite.
			var mergedPlcStates1 = AddTamReadonlyRegister<int>(
				needsShadow ? shadow.MergedPlcStates1 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"MergedPlcStates1",
				"struct",
				"The merged drive, axis1 and isoTama states used for PLC applications");
			// The converter is assigned only when a register was returned.
			if (mergedPlcStates1 != null) {
				mergedPlcStates1.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter(
						mergedPlcStates1);
			}
			// This is the last child, at index 9, and it must stay last for MergedPlcStates2 to
			// find it.
			var mergedPlcStates2 = AddTamReadonlyRegister<int>(
				needsShadow ? shadow.MergedPlcStates2 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"MergedPlcStates2",
				"struct",
				"The merged drive, axis2 and asyTama states used for PLC applications");
			if (mergedPlcStates2 != null) {
				mergedPlcStates2.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter(
						mergedPlcStates2);
			}
		}
		/// <summary>
		/// Creates an instance.
		/// </summary>
		/// <remarks>
		/// The creation of this element will automatically create a shadow
		/// register when <paramref name="needsShadow" /> is true. The creation of
		/// this element will obtain the address from its parent using 
		/// <see cref="RegisterComposite.ComponentOffset" />, when this value is
		/// negative or <paramref name="offset" /> otherwise.
		/// </remarks>
		/// <param name="parent">The element to which this value belongs.</param>
		/// <param name="shadow">The corresponding shadow group.</param>
		/// <param name="needsShadow">Whether the shadow elements should be
		/// created automatically.</param>
		/// <param name="offset">The offset of this register.</param>
		/// <param name="access">The access.</param>
		/// <param name="browsableState">The browsable state used for <see
		/// cref="System.ComponentModel.BrowsableAttribute" /> for properties in
		/// generated code.</param>
		/// <param name="name">The regiset name.</param>
		/// <param name="unit">The unit of this register values.</param>
		/// <param name="description">The description to be used for register
		/// documentation.</param>
		/// <param name="tags">A set of tags for runtime description.</param>
		internal static GeneralPurposeSignals CreateGeneralPurposeSignals(
			global::Melbenex.Tam.Registers.RegisterComposite parent,
			GeneralPurposeSignals shadow,
			bool needsShadow,
			uint offset,
			global::Melbenex.Tam.Registers.RegisterAccess access,
			global::System.ComponentModel.EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// A shadow is built only when one is requested and none was passed in. A passed-in
			// shadow is reused, and the offset then stays unchanged.
			if (shadow == null && needsShadow) {
				// The shadow is constructed with a null shadow, so it refers to itself and reports
				// IsCommittable as false. Its access is masked to Read and its description is
				// "<Shadow>".
				shadow = new GeneralPurposeSignals(
					parent,
					null,
					offset,
					access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags);
				// The live group follows right after the shadow. With offset 60 and a SingleSize
				// of 40, the shadow spans 60 to 99 and the live group starts at 100.
				offset += shadow.SingleSize;
			}
			// The live group keeps the caller's access and description, and the shadow may be null
			// here. Attaching the returned group to its parent is left to the caller.
			var parameters = new GeneralPurposeSignals(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags);
			return parameters;
		}
		/// <summary>
		/// Test signal 0 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 60. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 0 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal0 {
			get {
				// The index must match the position of the corresponding add call. Otherwise the
				// "as" cast returns null instead of throwing.
				return this[0] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Test signal 1 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 64. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 1 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal1 {
			get {
				return this[1] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Test signal 2 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 68. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 2 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal2 {
			get {
				return this[2] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Test signal 3 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 72. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 3 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal3 {
			get {
				return this[3] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Test signal 4 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 76. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 4 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal4 {
			get {
				return this[4] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Test signal 5 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 80. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 5 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal5 {
			get {
				return this[5] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Test signal 6 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 84. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 6 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal6 {
			get {
				return this[6] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Test signal 7 [depends on test signal]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 88. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Test signal 7 [depends on test signal]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TestSignal7 {
			get {
				return this[7] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The merged drive, axis1 and isoTama states used for PLC applications [struct]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 92. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The merged drive, axis1 and isoTama states used for PLC applications [struct]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> MergedPlcStates1 {
			get {
				return this[8] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// The merged drive, axis2 and asyTama states used for PLC applications [struct]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 96. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The merged drive, axis2 and asyTama states used for PLC applications [struct]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> MergedPlcStates2 {
			get {
				return this[9] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// The address of the shadow register.
		/// </summary>
		public override uint ShadowOffset {
			get {
				// Offset is read through the IRegisterComponent interface type.
				global::Melbenex.Tam.Registers.IRegisterComponent shadow = this.shadow;
				// This falls back to the group's own offset when no shadow exists, because the
				// field then refers to this instance.
				return shadow.Offset;
			}
		}
		/// <summary>
		/// Determines whether this instance is not the shadow.
		/// </summary>
		/// <remarks>
		/// <c>True</c> for this instance; otherwise, <c>false</c> for an actual shadow instance.
		/// </remarks>
		public override bool IsCommittable {
			get {
				// This is a reference comparison. It is false both for a shadow and for a live
				// group that has no shadow.
				return this != shadow;
			}
		}
	}
}
