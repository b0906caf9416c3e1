using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;


namespace Melbenex.Tam.Rlid17 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralInternalCommands : RegisterComposite {

		private GeneralInternalCommands shadow;

		private GeneralInternalCommands(RegisterComposite parent, GeneralInternalCommands shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			Boolean needsShadow = !(shadow == null);
			this.shadow = (needsShadow) ? shadow : this;
			var registerTamRequest = AddTamRegister<Int32>((needsShadow) ? shadow.TamRequest : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies a new axis control request to serve", new RegisterTagAttribute("InternalTags.TamRequest", "General"));
			if (registerTamRequest != null) {
				registerTamRequest.Converter = new HexRegisterValueConverter(registerTamRequest);
			}
			var registerEvent = AddTamRegister<DeviceEvent>((needsShadow) ? shadow.Event : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Event", "-", "Event for the drive state machine", new RegisterTagAttribute("InternalTags.Event", "Drive"));
			var registerEventParameter = AddTamReadonlyRegister<Int32>((needsShadow) ? shadow.EventParameter : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "EventParameter", "-", "Event parameter for the drive state machine", new RegisterTagAttribute("InternalTags.EventParameter", "Drive"));
			var registerDebugAddress = AddTamRegister<Int32>((needsShadow) ? shadow.DebugAddress : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "DebugAddress", "-", "Debug asynchronous");
			if (registerDebugAddress != null) {
				registerDebugAddress.Converter = new HexRegisterValueConverter(registerDebugAddress);
			}
			var registerDebugData = AddTamRegister<Int32>((needsShadow) ? shadow.DebugData : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "DebugData", "-", "Debug asynchronous");
			if (registerDebugData != null) {
				registerDebugData.Converter = new HexRegisterValueConverter(registerDebugData);
			}
			var registerDebugCommitWrite = AddTamRegister<bool>((needsShadow) ? shadow.DebugCommitWrite : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "DebugCommitWrite", "-", "Debug asynchronous");
			var registerDebugCommitRead = AddTamRegister<bool>((needsShadow) ? shadow.DebugCommitRead : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "DebugCommitRead", "-", "Debug asynchronous");
			var registerPad = AddTamRegister<Int32>((needsShadow) ? shadow.Pad : null, needsShadow, access & (RegisterAccess.None), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
			var instanceMonitorRow2 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, (needsShadow) ? shadow.MonitorRow2 : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "MonitorRow2", "-", "Monitor cyclic abo values");
			AddComponent(instanceMonitorRow2);
			var instanceMonitorRow3 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, (needsShadow) ? shadow.MonitorRow3 : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "MonitorRow3", "-", "Monitor cyclic abo values");
			AddComponent(instanceMonitorRow3);
		}
		internal static GeneralInternalCommands CreateGeneralInternalCommands(RegisterComposite parent, GeneralInternalCommands shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralInternalCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description(@"Identifies a new axis control request to serve [struct]")]
		public TamRegister<Int32> TamRequest => this[0] as TamRegister<Int32>;
		[Browsable(false)]
		[Description(@"Event for the drive state machine")]
		public TamRegister<DeviceEvent> Event => this[1] as TamRegister<DeviceEvent>;
		[Browsable(false)]
		[Description(@"Event parameter for the drive state machine")]
		public TamReadonlyRegister<Int32> EventParameter => this[2] as TamReadonlyRegister<Int32>;
		[Browsable(false)]
		[Description(@"Debug asynchronous")]
		public TamRegister<Int32> DebugAddress => this[3] as TamRegister<Int32>;
		[Browsable(false)]
		[Description(@"Debug asynchronous")]
		public TamRegister<Int32> DebugData => this[4] as TamRegister<Int32>;
		[Browsable(false)]
		[Description(@"Debug asynchronous")]
		public TamRegister<bool> DebugCommitWrite => this[5] as TamRegister<bool>;
		[Browsable(false)]
		[Description(@"Debug asynchronous")]
		public TamRegister<bool> DebugCommitRead => this[6] as TamRegister<bool>;
		private TamRegister<Int32> Pad => this[7] as TamRegister<Int32>;
		[Browsable(false)]
		[Description(@"Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsFloat MonitorRow2 => this[8] as GeneralInternalSignalsMonitorsFloat;
		[Browsable(false)]
		[Description(@"Monitor cyclic abo values")]
		public GeneralInternalSignalsMonitorsFloat MonitorRow3 => this[9] as GeneralInternalSignalsMonitorsFloat;
		public override UInt32 ShadowOffset {
			get {
				var rc = this.shadow as IRegisterComponent;
				return rc.Offset;
			}
		}
		public override Boolean IsCommittable => !(this == this.shadow);
	} // class GeneralInternalCommands

} // namespace Melbenex.Tam.Rlid17
