namespace Melbenex.Tam.Rlid16 {
	/// <summary>
	/// General drive internal signals.
	/// </summary>
	/// <remarks>
	/// <para>Offset: 40.</para>
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralInternalSignals :
		global::Melbenex.Tam.Registers.RegisterComposite {
		/// <summary>
		/// The corresponding shadow group.
		/// </summary>
		GeneralInternalSignals shadow;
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
		GeneralInternalSignals(
			global::Melbenex.Tam.Registers.RegisterComposite parent,
			GeneralInternalSignals shadow,
			uint offset,
			global::Melbenex.Tam.Registers.RegisterAccess access,
			global::System.ComponentModel.EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			// A non-null shadow marks this instance as the live group. A null shadow means this is
			// a shadow, or a group created without one, and none of its children get a shadow.
			var needsShadow = shadow != null;
			// A group without a shadow refers to itself, which keeps the field non-null.
			// ShadowOffset then returns this group's own offset, and IsCommittable returns false.
			this.shadow = needsShadow ? shadow : this;
			// The order of these add calls fixes the positions the properties use: MergedStates at
			// this[0] through GeneralSignals at this[5]. Reordering them breaks the typed
			// properties, whose "as" casts would then return null. Each child is paired with the
			// same-position child of the shadow group, which was built by this constructor in the
			// same order.
			var mergedStatesRegister = AddTamReadonlyRegister<int>(
				needsShadow ? shadow.MergedStates : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"MergedStates",
				"struct",
				"The merged drive and axes states and the transition bit set",
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.States", null),
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.StateTransition", null)
				);
			// The converter is attached only when a register was actually returned.
			if (mergedStatesRegister != null) {
				mergedStatesRegister.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter(
						mergedStatesRegister);
			}
			// This register carries the single tag GeneralSignals.Errors, while MergedStates above
			// carries two tags.
			var mergedErrorsRegister = AddTamReadonlyRegister<int>(
				needsShadow ? shadow.MergedErrors : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"MergedErrors",
				"struct",
				"The merged drive and axes error identification",
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.Errors", null)
				);
			if (mergedErrorsRegister != null) {
				mergedErrorsRegister.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter(
						mergedErrorsRegister);
			}
			// Every register in this group is read-only, because the access is masked with Read
			// before it is passed on.
			var tamRequestRegister = AddTamReadonlyRegister<int>(
				needsShadow ? shadow.TamRequest : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TamRequest",
				"struct",
				"Identifies the last executed drive control request",
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.DeviceRequest", null)
				);
			if (tamRequestRegister != null) {
				tamRequestRegister.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter(
						tamRequestRegister);
			}
			// The unit is microseconds. What the value measures is selected elsewhere, per the
			// description, so the same register can mean different timings.
			var timingLowPriorityTask = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TimingLowPriorityTask : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TimingLowPriorityTask",
				"us",
				"Timing analysis of low priority task. Depends on setting in timingSelectorLowPriorityTask");
			var timingHighPriorityTask = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.TimingHighPriorityTask : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TimingHighPriorityTask",
				"us",
				"Timing analysis of high priority task. Depends on setting in timingSelectorHighPriorityTask");
			// The nested group takes ComponentOffset so that, per the constructor remarks, its
			// address comes from this parent. Its shadow is the matching nested group inside this
			// group's shadow.
			var generalSignals = GeneralPurposeSignals.CreateGeneralPurposeSignals(
				this,
				needsShadow ? shadow.GeneralSignals : null,
				needsShadow,
				ComponentOffset,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"GeneralSignals",
				"-",
				"General purpose test signals to scope");
			// The factory does not attach the group. It is added here, last, so that it sits at
			// index 5 where the GeneralSignals property reads it.
			AddComponent(generalSignals);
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
		internal static GeneralInternalSignals CreateGeneralInternalSignals(
			global::Melbenex.Tam.Registers.RegisterComposite parent,
			GeneralInternalSignals shadow,
			bool needsShadow,
			uint offset,
			global::Melbenex.Tam.Registers.RegisterAccess access,
			global::System.ComponentModel.EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// A shadow is created only when one is requested and none was supplied. A supplied
			// shadow is reused without shifting the offset.
			if (shadow == null && needsShadow) {
				// The shadow gets a null shadow of its own, so it refers to itself and is not
				// committable. Its access is masked to Read and its description is "<Shadow>".
				shadow = new GeneralInternalSignals(
					parent,
					null,
					offset,
					access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags);
				// The live group is placed directly after the shadow. With offset 40 and a
				// SingleSize of 184, the shadow spans 40 to 223 and the live group starts at 224.
				offset += shadow.SingleSize;
			}
			// The live group keeps the caller's access and description. The shadow may be null if
			// none was requested, and the caller must attach the result itself.
			var parameters = new GeneralInternalSignals(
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
		/// The merged drive and axes states and the transition bit set [struct]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 40. Size: 4 bytes. Access: Read only.</para>
		/// <para>Tags: GeneralSignals.States, GeneralSignals.StateTransition.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The merged drive and axes states and the transition bit set [struct]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> MergedStates {
			get {
				// This index must match the position of the MergedStates add call in the
				// constructor.
				return this[0] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// The merged drive and axes error identification [struct]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 44. Size: 4 bytes. Access: Read only.</para>
		/// <para>Tags: GeneralSignals.Errors.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The merged drive and axes error identification [struct]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> MergedErrors {
			get {
				return this[1] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// Identifies the last executed drive control request [struct]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 48. Size: 4 bytes. Access: Read only.</para>
		/// <para>Tags: GeneralSignals.DeviceRequest.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Identifies the last executed drive control request [struct]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> TamRequest {
			get {
				return this[2] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// Timing analysis of low priority task. Depends on setting in timingSelectorLowPriorityTask [us]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 52. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Timing analysis of low priority task. Depends on setting in timingSelectorLowPriorityTask [us]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TimingLowPriorityTask {
			get {
				return this[3] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// Timing analysis of high priority task. Depends on setting in timingSelectorHighPriorityTask [us]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 56. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Timing analysis of high priority task. Depends on setting in timingSelectorHighPriorityTask [us]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> TimingHighPriorityTask {
			get {
				return this[4] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// General purpose test signals to scope
		/// </summary>
		/// <remarks>
		/// <para>Offset: 60. Size: 128 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"General purpose test signals to scope")]
		public GeneralPurposeSignals GeneralSignals {
			get {
				// Index 5 is the nested group that AddComponent attached after the five registers.
				return this[5] as GeneralPurposeSignals;
			}
		}
		/// <summary>
		/// The address of the shadow register.
		/// </summary>
		public override uint ShadowOffset {
			get {
				// Offset is read through the IRegisterComponent interface type.
				global::Melbenex.Tam.Registers.IRegisterComponent shadow = this.shadow;
				// Without a shadow, this returns the group's own offset, because the field then
				// refers to this instance.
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
				// This is a reference comparison. It is false for a shadow and also for a live
				// group created without one.
				return this != shadow;
			}
		}
	}
}
