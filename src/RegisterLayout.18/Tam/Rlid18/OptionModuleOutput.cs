/*
 * Describes a read-only block of option-module registers as a named register composite:
 * identification, revision, serial number, two firmware IDs and boot flag bits.
 * CreateOptionModuleOutput can first build a read-only shadow at the requested offset and then
 * place the working instance right after it. Each of the working instance's six registers is
 * linked to the same-named register in that shadow. Typed getters fetch the registers back by
 * name, and ShadowOffset and IsCommittable report whether the instance is paired with a separate
 * shadow.
 */
#pragma warning disable 108,114,109,169
namespace Melbenex.Tam.Rlid18 {
	#region OptionModuleOutput
	// A register composite.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class OptionModuleOutput
		: global::Melbenex.Tam.Registers.RegisterComposite {
		/// <summary>
		/// Points to the shadow counterpart, or to this instance when none was given, so
		/// ShadowOffset always has an object to read.
		/// </summary>
		OptionModuleOutput shadow;

		/// <summary>
		/// The shadow argument must already have its registers, because each one added here is
		/// linked to the same-named register read through the shadow's getters.
		/// </summary>
		OptionModuleOutput(global::Melbenex.Tam.Registers.RegisterComposite parent, OptionModuleOutput shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var useShadow = shadow != null;
			// A self-reference marks this instance as a shadow or an unpaired one.
			this.shadow = useShadow ? shadow : this;
			// Every register in this block is read-only, and the caller's access is masked to the
			// Read bit. The name passed here must match the string the HardwareId getter looks up.
			var reg0 = AddTamReadonlyRegister<uint>(useShadow ? shadow.HardwareId : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "HardwareId", "-", "option module identification", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			// The add call can return null, so the hex display converter is set only on a register
			// that exists.
			if (reg0 != null) {
				reg0.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<uint>(reg0);
			}

			var reg1 = AddTamReadonlyRegister<uint>(useShadow ? shadow.HardwareRev : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "HardwareRev", "-", "Hardware Revision", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			if (reg1 != null) {
				reg1.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<uint>(reg1);
			}

			// HardwareSerial, FirmwareRel and FirmwareRelFactory get no converter and keep the
			// default display. HardwareId, HardwareRev and State are shown in hex.
			var reg3 = AddTamReadonlyRegister<uint>(useShadow ? shadow.HardwareSerial : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "HardwareSerial", "-", "Hardware serial number", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			var reg4 = AddTamReadonlyRegister<uint>(useShadow ? shadow.FirmwareRel : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "FirmwareRel", "-", "Firmware ID of the standard image (alternative)", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			var reg6 = AddTamReadonlyRegister<uint>(useShadow ? shadow.State : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "State", "-", "Boot flag bits", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			if (reg6 != null) {
				reg6.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<uint>(reg6);
			}

			var reg7 = AddTamReadonlyRegister<uint>(useShadow ? shadow.FirmwareRelFactory : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "FirmwareRelFactory", "-", "Firmware ID of the factory image", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });

		}
		/// <summary>
		/// When needsShadow is set and no shadow is supplied, a read-only shadow described as
		/// &lt;Shadow&gt; is built at the given offset, and the working instance is moved past it
		/// by the shadow's SingleSize. For example, offset 20 and a SingleSize of 24 give a shadow
		/// at 20 and a working instance at 44. A supplied shadow is reused as it is, and the offset
		/// is left alone.
		/// </summary>
		internal static OptionModuleOutput CreateOptionModuleOutput(global::Melbenex.Tam.Registers.RegisterComposite parent, OptionModuleOutput shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// Add a shadow if not already present and needed.
			if (shadow == null & needsShadow) {
				// Passing null here makes the shadow refer to itself, so its IsCommittable is
				// false.
				shadow = new OptionModuleOutput(
					parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
					browsableState, name, unit, "<Shadow>", tags);
				// SingleSize is read from the finished shadow, so this step must follow its
				// construction.
				offset += shadow.SingleSize;
			}
			// Only the working instance is returned; it holds the link to the shadow.
			return new OptionModuleOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		///     Gets the 'HardwareId'.
		/// </summary>
		/// <value>
		///     The read-only register 'HardwareId [-]'.
		///     option module identification
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("option module identification")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> HardwareId {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// The boolean result is ignored. The as-cast gives null when the node found is not
				// a read-only uint register, and for a missing name the outcome depends on what
				// TryGetNode leaves in component.
				TryGetNode("HardwareId", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		/// <summary>
		///     Gets the 'HardwareRev'.
		/// </summary>
		/// <value>
		///     The read-only register 'HardwareRev [-]'.
		///     Hardware Revision
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Hardware Revision")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> HardwareRev {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("HardwareRev", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		/// <summary>
		///     Gets the 'HardwareSerial'.
		/// </summary>
		/// <value>
		///     The read-only register 'HardwareSerial [-]'.
		///     Hardware serial number
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Hardware serial number")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> HardwareSerial {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("HardwareSerial", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		/// <summary>
		///     Gets the 'FirmwareRel'.
		/// </summary>
		/// <value>
		///     The read-only register 'FirmwareRel [-]'.
		///     Firmware ID of the standard image (alternative)
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Firmware ID of the standard image (alternative)")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> FirmwareRel {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("FirmwareRel", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		/// <summary>
		///     Gets the 'State'.
		/// </summary>
		/// <value>
		///     The read-only register 'State [-]'.
		///     Boot flag bits
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Boot flag bits")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> State {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("State", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		/// <summary>
		///     Gets the 'FirmwareRelFactory'.
		/// </summary>
		/// <value>
		///     The read-only register 'FirmwareRelFactory [-]'.
		///     Firmware ID of the factory image
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Firmware ID of the factory image")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> FirmwareRelFactory {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("FirmwareRelFactory", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		public override uint ShadowOffset {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component = shadow;
				// For a shadow, or an instance built without one, this returns the instance's own
				// offset.
				return component.Offset;
			}
		}
		/// <summary>
		/// True only for a working instance paired with a separate shadow.
		/// </summary>
		public override bool IsCommittable { get { return this != shadow; } }
	} // OptionModuleOutput

	#endregion OptionModuleOutput
} // Melbenex.Tam.Rlid18
