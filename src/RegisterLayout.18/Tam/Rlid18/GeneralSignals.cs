/*
 * Describes one block of device registers as a tree of named nodes. The constructor adds typed
 * read-only and writable registers and four nested composites under fixed names, and the typed
 * properties later fetch those children back by the same names. CreateGeneralSignals builds
 * instances in pairs: a read-only shadow at the requested offset, then the working instance
 * directly after it. Each register and child of the working instance is linked to its same-named
 * counterpart in the shadow. The shadow field ties the pair together, and ShadowOffset and
 * IsCommittable report on it.
 */
#pragma warning disable 108,114,109,169
namespace Melbenex.Tam.Rlid18 {
	#region GeneralSignals
	// A register composite.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class GeneralSignals
		: global::Melbenex.Tam.Registers.RegisterComposite {
		/// <summary>
		/// Points to the shadow counterpart, or to this instance when none was given, so it is
		/// never null once the constructor has run.
		/// </summary>
		GeneralSignals shadow;

		/// <summary>
		/// Private, so other code gets instances through CreateGeneralSignals. A non-null shadow
		/// must already hold its children, because every register below is linked to the same-named
		/// member read from it.
		/// </summary>
		GeneralSignals(global::Melbenex.Tam.Registers.RegisterComposite parent, GeneralSignals shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			// A null shadow means this instance is itself a shadow or stands alone, and its
			// registers are then linked to nothing.
			var useShadow = shadow != null;
			// Using a self-reference instead of null makes IsCommittable false and ShadowOffset
			// equal to this instance's own offset.
			this.shadow = useShadow ? shadow : this;
			// Each register gets its shadow counterpart, or null when there is none. The caller's
			// access is masked to the Read bit, so a write right granted by the caller is dropped
			// for read-only registers. The name string must match the one the DriveState getter
			// looks up, or that getter finds nothing of this type.
			var reg0 = AddTamReadonlyRegister<global::Melbenex.TriaLink.DeviceState>(useShadow ? shadow.DriveState : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "DriveState", "-", "The drive state", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.DeviceState") });

			var reg1 = AddTamReadonlyRegister<global::Melbenex.TriaLink.DeviceErrorIdentification>(useShadow ? shadow.DriveError : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "DriveError", "-", "The drive error state", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { new global::Melbenex.Tam.Registers.RegisterTagAttribute("GeneralSignals.DeviceError") });

			var reg4 = AddTamReadonlyRegister<uint>(useShadow ? shadow.TriaLinkTimestamp : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "TriaLinkTimestamp", "10us", "Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { new global::Melbenex.Tam.Registers.RegisterTagAttribute("Timestamp") });
			// The add call can return null, so the converter is set only on a register that
			// exists; the hex converter affects only how the value is shown.
			if (reg4 != null) {
				reg4.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<uint>(reg4);
			}

			var reg5 = AddTamReadonlyRegister<uint>(useShadow ? shadow.CommandTimestamp : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "CommandTimestamp", "10us", "Timestamp when the last axis command was copied", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.CommandTime", "General") });
			if (reg5 != null) {
				reg5.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<uint>(reg5);
			}

			// Supervision is an int, so it uses the non-generic HexRegisterValueConverter, unlike
			// the uint timestamps above.
			var reg6 = AddTamReadonlyRegister<int>(useShadow ? shadow.Supervision : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "Supervision", "-", "OverCurrent and limit supervision input bits", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			if (reg6 != null) {
				reg6.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter(reg6);
			}

			// Pad and LocalbusState are added as writable registers. Masking with ReadWrite keeps
			// whichever of read and write the caller granted. Their properties below are private,
			// so code outside this class can't reach them through a property.
			var reg7 = AddTamRegister<float>(useShadow ? shadow.Pad : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "Pad", "1us", "Duration of controller task", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			// LocalbusState is the only member here marked Advanced for editor browsing; every
			// other one uses Always.
			var reg8 = AddTamRegister<int>(useShadow ? shadow.LocalbusState : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Advanced, "LocalbusState", "-", "state of the localbus interface", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			if (reg8 != null) {
				reg8.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter(reg8);
			}

			// LedSystem is read-only and has no converter, so it keeps the default display of its
			// LedColor value.
			var reg10 = AddTamReadonlyRegister<global::Melbenex.Tam.Rlid18.LedColor>(useShadow ? shadow.LedSystem : null, useShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "LedSystem", "-", "Control for LED Power, Green=1, Red=2 ", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			// Child composites are built by their own factories. Each gets this instance as
			// parent, the shadow's same-named child, useShadow to say whether it is paired,
			// ComponentOffset as its start, and read-only access. The result must then be attached
			// with AddComponent before its getter can find it.
			var comp11 = GeneralSignalsIdent.CreateGeneralSignalsIdent(this, useShadow ? shadow.Identifications : null, useShadow, ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "Identifications", "-", "Identifications", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			AddComponent(comp11);

			var comp12 = GeneralSignalsLoad.CreateGeneralSignalsLoad(this, useShadow ? shadow.SystemLoad : null, useShadow, ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "SystemLoad", "-", "Duration of controller task", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			AddComponent(comp12);

			var comp13 = SignalProcessorSignalsArray.CreateSignalProcessorSignalsArray(this, useShadow ? shadow.SignalProcessors : null, useShadow, ComponentOffset, 8, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "SignalProcessors", "-", "The signal processor signals", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			AddComponent(comp13);

			var comp14 = GeneralInternalSignals.CreateGeneralInternalSignals(this, useShadow ? shadow.Internals : null, useShadow, ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "Internals", "-", "General internal signals", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] { });
			AddComponent(comp14);
		}
		/// <summary>
		/// Builds the pair. When needsShadow is set and no shadow is supplied, a read-only shadow
		/// described as &lt;Shadow&gt; is made first at the given offset, and the working instance
		/// is moved past it by the shadow's SingleSize. For example, offset 100 and a SingleSize of
		/// 40 put the shadow at 100 and the returned instance at 140. A supplied shadow is used as
		/// it is, and the offset stays unchanged.
		/// </summary>
		internal static GeneralSignals CreateGeneralSignals(global::Melbenex.Tam.Registers.RegisterComposite parent, GeneralSignals shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// Add a shadow if not already present and needed.
			if (shadow == null & needsShadow) {
				// The shadow is given a null shadow of its own, so it refers to itself and its
				// IsCommittable is false.
				shadow = new GeneralSignals(
					parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read,
					browsableState, name, unit, "<Shadow>", tags);
				// This can only run after the shadow is built, because SingleSize is read from it.
				offset += shadow.SingleSize;
			}
			// Only the working instance is returned; the shadow is reached through the links it
			// holds.
			return new GeneralSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		///     Gets the 'DriveState'.
		/// </summary>
		/// <value>
		///     The read-only register 'DriveState [-]'.
		///     The drive state
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("The drive state")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceState> DriveState {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// The boolean result is ignored. The as-cast gives null when the node found is not
				// this register type, and for a missing name the outcome depends on what
				// TryGetNode leaves in component.
				TryGetNode("DriveState", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceState>;
			}
		}

		/// <summary>
		///     Gets the 'DriveError'.
		/// </summary>
		/// <value>
		///     The read-only register 'DriveError [-]'.
		///     The drive error state
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("The drive error state")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceErrorIdentification> DriveError {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// Same name lookup as DriveState; the name must match the string used in the
				// constructor.
				TryGetNode("DriveError", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.DeviceErrorIdentification>;
			}
		}

		/// <summary>
		///     Gets the 'TriaLinkTimestamp'.
		/// </summary>
		/// <value>
		///     The read-only register 'TriaLinkTimestamp [10us]'.
		///     Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> TriaLinkTimestamp {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("TriaLinkTimestamp", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		/// <summary>
		///     Gets the 'CommandTimestamp'.
		/// </summary>
		/// <value>
		///     The read-only register 'CommandTimestamp [10us]'.
		///     Timestamp when the last axis command was copied
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Timestamp when the last axis command was copied [10us]")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<uint> CommandTimestamp {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("CommandTimestamp", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<uint>;
			}
		}

		/// <summary>
		///     Gets the 'Supervision'.
		/// </summary>
		/// <value>
		///     The read-only register 'Supervision [-]'.
		///     OverCurrent and limit supervision input bits
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("OverCurrent and limit supervision input bits")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Supervision {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("Supervision", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
			}
		}

		/// <summary>
		///     Gets the reserved 'Pad'.
		/// </summary>
		/// <value>
		///     The register 'Pad [1us]'.
		///     Duration of controller task
		/// </value>
		global::Melbenex.Tam.Registers.TamRegister<float> Pad {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// Private getter, but the constructor still calls it on the shadow instance to
				// link the writable Pad register.
				TryGetNode("Pad", out component);
				return component as global::Melbenex.Tam.Registers.TamRegister<float>;
			}
		}

		/// <summary>
		///     Gets the reserved 'LocalbusState'.
		/// </summary>
		/// <value>
		///     The register 'LocalbusState [-]'.
		///     state of the localbus interface
		/// </value>
		global::Melbenex.Tam.Registers.TamRegister<int> LocalbusState {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("LocalbusState", out component);
				return component as global::Melbenex.Tam.Registers.TamRegister<int>;
			}
		}

		/// <summary>
		///     Gets the 'LedSystem'.
		/// </summary>
		/// <value>
		///     The read-only register 'LedSystem [-]'.
		///     Control for LED Power, Green=1, Red=2 
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Control for LED Power, Green=1, Red=2 ")]
		public global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.Tam.Rlid18.LedColor> LedSystem {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("LedSystem", out component);
				return component as global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.Tam.Rlid18.LedColor>;
			}
		}

		/// <summary>
		///     Gets the register composite 'Identifications'.
		/// </summary>
		/// <value>
		///     Identifications
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Identifications")]
		public global::Melbenex.Tam.Rlid18.GeneralSignalsIdent Identifications {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// Composite children are found by name just like registers, so this works only
				// after AddComponent has attached them in the constructor.
				TryGetNode("Identifications", out component);
				return component as global::Melbenex.Tam.Rlid18.GeneralSignalsIdent;
			}
		}

		/// <summary>
		///     Gets the register composite 'SystemLoad'.
		/// </summary>
		/// <value>
		///     Duration of controller task
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Duration of controller task")]
		public global::Melbenex.Tam.Rlid18.GeneralSignalsLoad SystemLoad {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("SystemLoad", out component);
				return component as global::Melbenex.Tam.Rlid18.GeneralSignalsLoad;
			}
		}

		/// <summary>
		///     Gets the register composite 'SignalProcessors'.
		/// </summary>
		/// <value>
		///     The signal processor signals
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("The signal processor signals")]
		public global::Melbenex.Tam.Rlid18.SignalProcessorSignalsArray SignalProcessors {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("SignalProcessors", out component);
				return component as global::Melbenex.Tam.Rlid18.SignalProcessorSignalsArray;
			}
		}

		/// <summary>
		///     Gets the register composite 'Internals'.
		/// </summary>
		/// <value>
		///     General internal signals
		/// </value>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("General internal signals")]
		public global::Melbenex.Tam.Rlid18.GeneralInternalSignals Internals {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				TryGetNode("Internals", out component);
				return component as global::Melbenex.Tam.Rlid18.GeneralInternalSignals;
			}
		}

		public override uint ShadowOffset {
			get {
				// Offset is read through IRegisterComponent. For a shadow, or for an instance
				// built without one, this is its own offset.
				global::Melbenex.Tam.Registers.IRegisterComponent component = shadow;
				return component.Offset;
			}
		}
		/// <summary>
		/// True only for a working instance paired with a separate shadow. A shadow, and an
		/// instance built without one, equals its own shadow field and returns false.
		/// </summary>
		public override bool IsCommittable { get { return this != shadow; } }
	} // GeneralSignals

	#endregion GeneralSignals
} // Melbenex.Tam.Rlid18
