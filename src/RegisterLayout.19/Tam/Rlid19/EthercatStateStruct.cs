#pragma warning disable 
using System;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Composite for accessing the EtherCAT state
	/// </summary>
	/// <remarks>
	/// Generated from the register description file Rlid19.xml.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class EthercatStateStruct: RegisterComposite{
		/// <summary>
		/// Points to the read-only shadow copy, or to this instance itself when this is the shadow,
		/// so it is never null after construction.
		/// </summary>
		private EthercatStateStruct shadow;
		
		private EthercatStateStruct(RegisterComposite parent, EthercatStateStruct shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;
			bool doShadow = shadow != null;
			// A null shadow means this instance is the shadow, and self-reference is what makes
			// IsCommittable false for it.
			this.shadow = doShadow ? shadow : this;
			// Each register is paired with its counterpart on the shadow when there is one;
			// masking with ReadOnly keeps the register no more than read-only whatever access the
			// composite was given.
			var regALEvent = (AddTamReadonlyRegister(doShadow ? shadow.ALEvent : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ALEvent", "1", "State commanded, 0=Init, 2=PreOp, 4=SafeOp, 8=Op"));
			if (regALEvent != null) {
				// The null check guards the converter assignment, since the add call may return
				// null.
				regALEvent.Converter = new HexRegisterValueConverter(regALEvent);
			}
			var regLinkStateActual = (AddTamReadonlyRegister(doShadow ? shadow.LinkStateActual : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LinkStateActual", "1", "State actual, 0=Init, 2=PreOp, 4=SafeOp, 8=Op"));
			if (regLinkStateActual != null) {
				regLinkStateActual.Converter = new HexRegisterValueConverter(regLinkStateActual);
			}
			var regSynchronizationMode = (AddTamReadonlyRegister(doShadow ? shadow.SynchronizationMode : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SynchronizationMode", "1", "0=FreeRunning, 1=SM, 2=DC"));
			// Masking with default(RegisterAccess) clears every access bit, so this register gets
			// no access on either side; its accessor is private.
			var regSuppressNextEvent = (AddTamRegister(doShadow ? shadow.SuppressNextEvent : null, doShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "SuppressNextEvent", "1", "This delays event handling when the a previous event was just committed"));
		}

		/// <summary>
		/// highly specialized version of factory because EthercatStateStruct is used in an array of structures.
		/// It allows to explicitly specify whether this composite needs a shadow.
		/// Do not use it for other purposes.
		/// </summary>
		internal static EthercatStateStruct CreateEthercatStateStruct(global::Melbenex.Tam.Registers.RegisterComposite parent, global::Melbenex.Tam.Rlid19.EthercatStateStruct shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// The shadow is built only once, before the committable struct, so it takes the lower
			// offset and the live copy sits directly after it.
			if(shadow == null && needsShadow) {
				// The shadow is always read-only and passes null as its own shadow, so it never
				// gets a shadow of its own.
				shadow = new global::Melbenex.Tam.Rlid19.EthercatStateStruct(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				// The offset advances by one struct size, so the shadow and the live copy do not
				// overlap.
				offset += shadow.SingleSize;
			}
			return new global::Melbenex.Tam.Rlid19.EthercatStateStruct(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// State commanded, 0=Init, 2=PreOp, 4=SafeOp, 8=Op
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("State commanded, 0=Init, 2=PreOp, 4=SafeOp, 8=Op [1]")]
		public TamReadonlyRegister<int> ALEvent {
			get {
				var node = default(IRegisterComponent);
				// A missing node leaves null, and the "as" cast also gives null on a type
				// mismatch, so callers must check the result.
				TryGetNode("ALEvent", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// State actual, 0=Init, 2=PreOp, 4=SafeOp, 8=Op
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("State actual, 0=Init, 2=PreOp, 4=SafeOp, 8=Op [1]")]
		public TamReadonlyRegister<int> LinkStateActual {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("LinkStateActual", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// 0=FreeRunning, 1=SM, 2=DC
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("0=FreeRunning, 1=SM, 2=DC [1]")]
		public TamReadonlyRegister<int> SynchronizationMode {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("SynchronizationMode", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// This delays event handling when the a previous event was just committed
		/// </summary>
		/// <remarks>
		/// write-only register
		/// </remarks>
		/// <unit>1</unit>
		private TamRegister<int> SuppressNextEvent {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("SuppressNextEvent", out node);
				return node as TamRegister<int>;
			}
		}
		
		/// <summary>
		/// Returns the register where the structure or array of shadow structures starts.
		/// </summary>
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow=this.shadow;
				// For a shadow this is its own offset; for a committable struct it is the offset
				// of the shadow placed just before it.
				return shadow.Offset;
			}
		}
		
		/// <summary>
		/// true if this structure comes with a shadow for Read-Write access, i.e. if this is not a shadow itself.
		/// </summary>
		public override bool IsCommittable {
			// Reference comparison: only an instance built with a separate shadow is committable.
			get { return this != shadow; }
		}
	}
}
#pragma warning restore 
