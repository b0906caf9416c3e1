using System;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	[System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class UsbSignals : RegisterComposite {
		/// <summary>
		/// An explicit shadow register.
		/// </summary>
		UsbSignals shadow;

		UsbSignals(RegisterComposite parent, UsbSignals shadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {

			IsRecord = true;
			var @explicit = shadow != null;
			this.shadow = @explicit ? shadow : this;

			TamReadonlyRegister<Boolean> connected = AddTamReadonlyRegister<Boolean>(@explicit ? shadow.Connected : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Connected", "-", "USB is connected");
			TamReadonlyRegister<Int32> state = AddTamReadonlyRegister<Int32>(@explicit ? shadow.State : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "State", "-", "usb device state");
			TamReadonlyRegister<UInt32> padB = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.PadB : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "PadB", "-", "pad");
			TamReadonlyRegister<UInt32> padC = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.PadC : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "PadC", "-", "pad");
			TamReadonlyRegister<UInt32> asyOutStalled = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.AsyOutStalled : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyOutStalled", "-", "The endpoint is stalled");
			TamReadonlyRegister<UInt32> asyOutReceiveError = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.AsyOutReceiveError : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyOutReceiveError", "-", "The endpoint receive was not successful (FIFO full)");
			TamReadonlyRegister<UInt32> asyOutCount = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.AsyOutCount : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyOutCount", "-", "The endpoint datagram count");
			TamReadonlyRegister<Int32> asyOutSizeError = AddTamReadonlyRegister<Int32>(@explicit ? shadow.AsyOutSizeError : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyOutSizeError", "-", "An USB packet was not 32 bytes size");
			TamReadonlyRegister<UInt32> pad4B = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad4B : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad4B", "-", "pad");
			TamReadonlyRegister<UInt32> pad4C = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad4C : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad4C", "-", "pad");
			TamReadonlyRegister<UInt32> asyInStalled = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.AsyInStalled : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyInStalled", "-", "The endpoint is stalled");
			TamReadonlyRegister<UInt32> asyInSendError = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.AsyInSendError : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyInSendError", "-", "The endpoint receive was not successful");
			TamReadonlyRegister<UInt32> asyInCount = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.AsyInCount : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyInCount", "-", "The endpoint datagram count");
			TamReadonlyRegister<UInt32> pad2 = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad2 : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad2", "-", "pad");
			TamReadonlyRegister<UInt32> asyInLocalMessageQueueError = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.AsyInLocalMessageQueueError : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AsyInLocalMessageQueueError", "-", "Answers from the local bus could not be routed due to FIFO full");
			TamReadonlyRegister<UInt32> pad2C = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad2C : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad2C", "-", "pad");
			TamReadonlyRegister<UInt32> isoOutStalled = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.IsoOutStalled : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "IsoOutStalled", "-", "The endpoint is stalled");
			TamReadonlyRegister<UInt32> isoOutReceiveError = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.IsoOutReceiveError : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "IsoOutReceiveError", "-", "The endpoint receive was not successful");
			TamReadonlyRegister<UInt32> isoOutCount = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.IsoOutCount : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "IsoOutCount", "-", "The endpoint datagram count");
			TamReadonlyRegister<UInt32> isoOutSizeError = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.IsoOutSizeError : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "IsoOutSizeError", "-", "An USB packet was not 32 bytes size");
			TamReadonlyRegister<UInt32> pad3B = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad3B : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad3B", "-", "pad");
			TamReadonlyRegister<UInt32> pad3C = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad3C : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad3C", "-", "pad");
			TamReadonlyRegister<UInt32> isoInStalled = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.IsoInStalled : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "IsoInStalled", "-", "The endpoint is stalled");
			TamReadonlyRegister<UInt32> isoInSendError = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.IsoInSendError : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "IsoInSendError", "-", "The endpoint receive was not successful");
			TamReadonlyRegister<UInt32> isoInCount = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.IsoInCount : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "IsoInCount", "-", "The endpoint datagram count");
			TamReadonlyRegister<UInt32> pad5 = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad5 : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad5", "-", "pad");
			TamReadonlyRegister<UInt32> pad5B = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad5B : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad5B", "-", "pad");
			TamReadonlyRegister<UInt32> pad5C = AddTamReadonlyRegister<UInt32>(@explicit ? shadow.Pad5C : null, @explicit, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Never, "Pad5C", "-", "pad");

		}

		internal static UsbSignals CreateUsbSignals(RegisterComposite parent, UsbSignals shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new UsbSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new UsbSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("USB is connected")]
		public TamReadonlyRegister<Boolean> Connected {
			get {
				IRegisterComponent child;
				TryGetNode("Connected", out child);
				return child as TamReadonlyRegister<Boolean>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("usb device state")]
		public TamReadonlyRegister<Int32> State {
			get {
				IRegisterComponent child;
				TryGetNode("State", out child);
				return child as TamReadonlyRegister<Int32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> PadB {
			get {
				IRegisterComponent child;
				TryGetNode("PadB", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> PadC {
			get {
				IRegisterComponent child;
				TryGetNode("PadC", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint is stalled")]
		public TamReadonlyRegister<UInt32> AsyOutStalled {
			get {
				IRegisterComponent child;
				TryGetNode("AsyOutStalled", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint receive was not successful (FIFO full)")]
		public TamReadonlyRegister<UInt32> AsyOutReceiveError {
			get {
				IRegisterComponent child;
				TryGetNode("AsyOutReceiveError", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint datagram count")]
		public TamReadonlyRegister<UInt32> AsyOutCount {
			get {
				IRegisterComponent child;
				TryGetNode("AsyOutCount", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("An USB packet was not 32 bytes size")]
		public TamReadonlyRegister<Int32> AsyOutSizeError {
			get {
				IRegisterComponent child;
				TryGetNode("AsyOutSizeError", out child);
				return child as TamReadonlyRegister<Int32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad4B {
			get {
				IRegisterComponent child;
				TryGetNode("Pad4B", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad4C {
			get {
				IRegisterComponent child;
				TryGetNode("Pad4C", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint is stalled")]
		public TamReadonlyRegister<UInt32> AsyInStalled {
			get {
				IRegisterComponent child;
				TryGetNode("AsyInStalled", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint receive was not successful")]
		public TamReadonlyRegister<UInt32> AsyInSendError {
			get {
				IRegisterComponent child;
				TryGetNode("AsyInSendError", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint datagram count")]
		public TamReadonlyRegister<UInt32> AsyInCount {
			get {
				IRegisterComponent child;
				TryGetNode("AsyInCount", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad2 {
			get {
				IRegisterComponent child;
				TryGetNode("Pad2", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Answers from the local bus could not be routed due to FIFO full")]
		public TamReadonlyRegister<UInt32> AsyInLocalMessageQueueError {
			get {
				IRegisterComponent child;
				TryGetNode("AsyInLocalMessageQueueError", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad2C {
			get {
				IRegisterComponent child;
				TryGetNode("Pad2C", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint is stalled")]
		public TamReadonlyRegister<UInt32> IsoOutStalled {
			get {
				IRegisterComponent child;
				TryGetNode("IsoOutStalled", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint receive was not successful")]
		public TamReadonlyRegister<UInt32> IsoOutReceiveError {
			get {
				IRegisterComponent child;
				TryGetNode("IsoOutReceiveError", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint datagram count")]
		public TamReadonlyRegister<UInt32> IsoOutCount {
			get {
				IRegisterComponent child;
				TryGetNode("IsoOutCount", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("An USB packet was not 32 bytes size")]
		public TamReadonlyRegister<UInt32> IsoOutSizeError {
			get {
				IRegisterComponent child;
				TryGetNode("IsoOutSizeError", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad3B {
			get {
				IRegisterComponent child;
				TryGetNode("Pad3B", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad3C {
			get {
				IRegisterComponent child;
				TryGetNode("Pad3C", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint is stalled")]
		public TamReadonlyRegister<UInt32> IsoInStalled {
			get {
				IRegisterComponent child;
				TryGetNode("IsoInStalled", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint receive was not successful")]
		public TamReadonlyRegister<UInt32> IsoInSendError {
			get {
				IRegisterComponent child;
				TryGetNode("IsoInSendError", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The endpoint datagram count")]
		public TamReadonlyRegister<UInt32> IsoInCount {
			get {
				IRegisterComponent child;
				TryGetNode("IsoInCount", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad5 {
			get {
				IRegisterComponent child;
				TryGetNode("Pad5", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad5B {
			get {
				IRegisterComponent child;
				TryGetNode("Pad5B", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Description("pad")]
		public TamReadonlyRegister<UInt32> Pad5C {
			get {
				IRegisterComponent child;
				TryGetNode("Pad5C", out child);
				return child as TamReadonlyRegister<UInt32>;
			}
		}
		public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

		public override bool IsCommittable => this != shadow;
	}
}
