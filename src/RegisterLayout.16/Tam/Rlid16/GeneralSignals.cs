namespace Melbenex.Tam.Rlid16 {
	/// <summary>
	/// Basic drive signals.
	/// </summary>
	/// <remarks>
	/// <para>Offset: 0.</para>
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralSignals :
		global::Melbenex.Tam.Registers.RegisterComposite {
		/// <summary>
		/// The corresponding shadow group.
		/// </summary>
		GeneralSignals shadow;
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
		GeneralSignals(
			global::Melbenex.Tam.Registers.RegisterComposite parent,
			GeneralSignals shadow,
			uint offset,
			global::Melbenex.Tam.Registers.RegisterAccess access,
			global::System.ComponentModel.EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			// A non-null shadow marks this instance as the live group. A null shadow means this
			// instance is itself a shadow, or a group created without one, so its children get no
			// shadow either.
			var needsShadow = shadow != null;
			// A group without a shadow points at itself. This is why ShadowOffset then returns
			// this group's own Offset and IsCommittable returns false. The field is therefore
			// never null after construction.
			this.shadow = needsShadow ? shadow : this;
			// Children are added in the order that the properties below index by position:
			// DriveState is this[0], DriveError this[1], and so on up to Internals at this[10].
			// Inserting, removing or reordering a call here shifts every later index. The typed
			// properties would then return null through their "as" casts. Each child receives the
			// matching child of the shadow group, read through the shadow's own property. This
			// works only because the shadow was built by this same constructor and has the same
			// child order.
			var driveState = AddTamReadonlyRegister<global::Melbenex.TriaLink.DeviceState>(
				needsShadow ? shadow.DriveState : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"DriveState",
				"-",
				"The drive state",
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.DeviceState", null)
				);
			// The access is masked with Read for every child, so no child gets write access even
			// if the caller passed more.
			var driveError = AddTamReadonlyRegister<global::Melbenex.TriaLink.DeviceErrorIdentification>(
				needsShadow ? shadow.DriveError : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"DriveError",
				"-",
				"The drive error state",
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.DeviceError", null)
				);
			// The unit string "10us" is only metadata. The raw uint is a tick count, so 1000 ticks
			// correspond to 10 ms.
			var triaLinkTimestamp = AddTamReadonlyRegister<uint>(
				needsShadow ? shadow.TriaLinkTimestamp : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"TriaLinkTimestamp",
				"10us",
				"Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us",
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("Timestamp", null)
				);
			// The converter is set only when a register was returned. The same null guard is
			// repeated for every register that gets a converter.
			if (triaLinkTimestamp != null) {
				// A uint register uses the generic HexRegisterValueConverter<uint>, while the int
				// registers below use the non-generic form.
				triaLinkTimestamp.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter<uint>(
						triaLinkTimestamp);
			}
			// This register shares the 10us tick unit with TriaLinkTimestamp, so the two raw
			// values can be subtracted directly. For example, 1500 minus 1200 gives 300 ticks,
			// which is 3 ms.
			var commandTimestamp = AddTamReadonlyRegister<uint>(
				needsShadow ? shadow.CommandTimestamp : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"CommandTimestamp",
				"10us",
				"Timestamp when the last axis command was copied",
				new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.CommandTime", @"General")
				);
			if (commandTimestamp != null) {
				commandTimestamp.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter<uint>(
						commandTimestamp);
			}
			// The description fixes the bit split: bits 31 to 24 hold EncIn and bits 23 to 0 hold
			// DigIn. To read EncIn, shift the value right by 24 and mask with 0xFF.
			var inputBits = AddTamReadonlyRegister<int>(
				needsShadow ? shadow.InputBits : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"InputBits",
				"-",
				"Digital input bits (EncIn [b31:b24]; DigIn [b23:b0])");
			// This register is an int, so it takes the non-generic converter constructor.
			if (inputBits != null) {
				inputBits.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter(
						inputBits);
			}
			var supervision = AddTamReadonlyRegister<int>(
				needsShadow ? shadow.Supervision : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"Supervision",
				"-",
				"Latch, Limit and PLL supervision bits");
			if (supervision != null) {
				supervision.Converter =
					new global::Melbenex.Tam.Registers.HexRegisterValueConverter(
						supervision);
			}
			// The four analog inputs are registered back to back and map to this[6] through
			// this[9]. Their documented offsets run from 24 to 36 in steps of 4.
			var analogInput1 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.AnalogInput1 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"AnalogInput1",
				"V",
				"The cyclic analog input value 1");
			var analogInput2 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.AnalogInput2 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"AnalogInput2",
				"V",
				"The cyclic analog input value 2");
			var analogInput3 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.AnalogInput3 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"AnalogInput3",
				"V",
				"The cyclic analog input value 3");
			var analogInput4 = AddTamReadonlyRegister<float>(
				needsShadow ? shadow.AnalogInput4 : null,
				needsShadow,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"AnalogInput4",
				"V",
				"The cyclic analog input value 4");
			// The nested group is given ComponentOffset instead of a fixed number. Per the
			// constructor remarks, this lets it take its address from this parent. Its shadow is
			// handed down the same way as for the plain registers, so the nested group's shadow
			// lives inside this group's shadow.
			var internals = GeneralInternalSignals.CreateGeneralInternalSignals(
				this,
				needsShadow ? shadow.Internals : null,
				needsShadow,
				ComponentOffset,
				access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
				global::System.ComponentModel.EditorBrowsableState.Always,
				"Internals",
				"-",
				"General internal signals");
			// The factory method only constructs the nested group. It has to be attached
			// explicitly here, and this must happen last so that it lands at index 10 where
			// Internals looks for it.
			AddComponent(internals);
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
		internal static GeneralSignals CreateGeneralSignals(
			global::Melbenex.Tam.Registers.RegisterComposite parent,
			GeneralSignals shadow,
			bool needsShadow,
			uint offset,
			global::Melbenex.Tam.Registers.RegisterAccess access,
			global::System.ComponentModel.EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// A shadow is created only when the caller asked for one and did not supply one. A
			// shadow passed in is reused as-is, and the offset is not shifted in that case.
			if (shadow == null && needsShadow) {
				// The shadow is built with a null shadow of its own, so it points at itself and
				// reports IsCommittable as false. Its access is masked to Read and its description
				// is replaced with "<Shadow>".
				shadow = new GeneralSignals(
					parent,
					null,
					offset,
					access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags);
				// The shadow occupies the given offset and the live group follows it directly. For
				// example, with offset 0 and a SingleSize of 224, the shadow spans 0 to 223 and
				// the live group starts at 224. The shadow must be constructed before this line
				// because its size is read here.
				offset += shadow.SingleSize;
			}
			// The live group receives the caller's full access and description, together with the
			// shadow, which may be null when none is needed. The caller is responsible for adding
			// the returned group to its parent.
			var parameters = new GeneralSignals(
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
		/// The drive state [-]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 0. Size: 4 bytes. Access: Read only.</para>
		/// <para>Tags: GeneralSignals.DeviceState.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The drive state")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceState> DriveState {
			get {
				// The child is looked up by position, so this index must match the order of the
				// constructor's add calls. The "as" cast yields null rather than throwing if that
				// order changes.
				return this[0] as global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceState>;
			}
		}
		/// <summary>
		/// The drive error state [-]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 4. Size: 4 bytes. Access: Read only.</para>
		/// <para>Tags: GeneralSignals.DeviceError.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The drive error state")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceErrorIdentification> DriveError {
			get {
				return this[1] as global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceErrorIdentification>;
			}
		}
		/// <summary>
		/// Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 8. Size: 4 bytes. Access: Read only.</para>
		/// <para>Tags: Timestamp.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> TriaLinkTimestamp {
			get {
				return this[2] as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}
		/// <summary>
		/// Timestamp when the last axis command was copied [10us]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 12. Size: 4 bytes. Access: Read only.</para>
		/// <para>Tags: InternalTags.CommandTime.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Timestamp when the last axis command was copied [10us]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> CommandTimestamp {
			get {
				return this[3] as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}
		/// <summary>
		/// Digital input bits (EncIn [b31:b24]; DigIn [b23:b0]) [-]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 16. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Digital input bits (EncIn [b31:b24]; DigIn [b23:b0])")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> InputBits {
			get {
				return this[4] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// Latch, Limit and PLL supervision bits [-]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 20. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"Latch, Limit and PLL supervision bits")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Supervision {
			get {
				return this[5] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}
		/// <summary>
		/// The cyclic analog input value 1 [V]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 24. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The cyclic analog input value 1 [V]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> AnalogInput1 {
			get {
				return this[6] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The cyclic analog input value 2 [V]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 28. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The cyclic analog input value 2 [V]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> AnalogInput2 {
			get {
				return this[7] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The cyclic analog input value 3 [V]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 32. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The cyclic analog input value 3 [V]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> AnalogInput3 {
			get {
				return this[8] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The cyclic analog input value 4 [V]
		/// </summary>
		/// <remarks>
		/// <para>Offset: 36. Size: 4 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"The cyclic analog input value 4 [V]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<float> AnalogInput4 {
			get {
				return this[9] as global::Melbenex.Tam.Registers.TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// General internal signals
		/// </summary>
		/// <remarks>
		/// <para>Offset: 40. Size: 184 bytes. Access: Read only.</para>
		/// </remarks>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description(@"General internal signals")]
		public GeneralInternalSignals Internals {
			get {
				// This index is the eleventh child, attached by AddComponent after the ten
				// registers.
				return this[10] as GeneralInternalSignals;
			}
		}
		/// <summary>
		/// The address of the shadow register.
		/// </summary>
		public override uint ShadowOffset {
			get {
				// Offset is read through the IRegisterComponent interface type, not through the
				// concrete class.
				global::Melbenex.Tam.Registers.IRegisterComponent shadow = this.shadow;
				// For a group without a shadow, this is the group's own offset, because the field
				// then refers to this instance.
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
				// This compares references. It is false both for a shadow and for a live group
				// that was created without a shadow, since both point at themselves.
				return this != shadow;
			}
		}
	}
}
