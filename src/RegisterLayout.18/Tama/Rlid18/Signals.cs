namespace Melbenex.Tama.Rlid18 {
	using Melbenex.TriaLink;
	
	/// <summary>General Signals.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface GeneralSignals {
		
		/// <summary>Information about devices current state (combination of flags of best significance).</summary>
		global::Melbenex.TriaLink.DeviceState DriveState { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Information about devices highest significance error.</summary>
		global::Melbenex.TriaLink.DeviceErrorIdentification DriveError { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>The time stamp of the current TriaLink cycle .</summary>
		uint TriaLinkTimestamp { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>The time stamp of the last command Tama executed.</summary>
		uint CommandTimestamp { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>Information about supervision status (combination of flags).</summary>
		int Supervision { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>(unused).</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		float Pad { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
		
		/// <summary>LocalBus state.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		int LocalbusState { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(24))] get; }
		
		/// <summary>System LED, whose states can be read using binary anding..</summary>
		global::Melbenex.Tama.Rlid18.LedColor LedSystem { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(28))] get; }
		
		/// <summary>Various firmware identifications.</summary>
		global::Melbenex.Tama.Rlid18.GeneralSignalsIdent Identifications { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(32), ShadowOffset = (uint)(32))] get; }
		
		/// <summary>Several timing information.</summary>
		global::Melbenex.Tama.Rlid18.GeneralSignalsLoad SystemLoad { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(64), ShadowOffset = (uint)(64))] get; }
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_0 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(104), ShadowOffset = (uint)(104))]
			get;
		}
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_1 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(136), ShadowOffset = (uint)(136))]
			get;
		}
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_2 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(168), ShadowOffset = (uint)(168))]
			get;
		}
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_3 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(200), ShadowOffset = (uint)(200))]
			get;
		}
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_4 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(232), ShadowOffset = (uint)(232))]
			get;
		}
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_5 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(264), ShadowOffset = (uint)(264))]
			get;
		}
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_6 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(296), ShadowOffset = (uint)(296))]
			get;
		}
		
		/// <summary>Values of optional signal processors (available when a feature is present).</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorSignals SignalProcessors_7 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(328), ShadowOffset = (uint)(328))]
			get;
		}
		
		/// <summary>Internals, for debugging only.</summary>
		global::Melbenex.Tama.Rlid18.GeneralInternalSignals Internals { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(360), ShadowOffset = (uint)(360))] get; }
	}
	
	/// <summary>Various firmware identifications.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface GeneralSignalsIdent {
		
		/// <summary>Product identification.</summary>
		int Product { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Product revision.</summary>
		int ProductRevision { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>Serial number.</summary>
		int SerialNumber { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>Firmware release if set by the administrator, if not set corresponds to the factory image.</summary>
		int FirmwareRelease { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>Firmware release of factory image.</summary>
		int FirmwareReleaseFactory { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>True if last reboot was loading the factory image.</summary>
		bool FactoryImage { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
		
		/// <summary>True if a bitfile has been loaded but is not supported on this device.</summary>
		bool NotSupported { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(24))] get; }
		
		/// <summary>FPGA firmware release..</summary>
		int FirmwareRelFpga { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(28))] get; }
	}
	
	/// <summary>Internal signals for deep debugging.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface GeneralSignalsInternalFirmware {
		
		/// <summary>Name (must be identical to the content between the PROJECT pragmas in the source).</summary>
		int Name { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Hash code (must be identical to the content between the PROJECT pragmas in the source as calculated by the srchash tool)).</summary>
		int Hc { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>Release date (must be identical to the content between the PROJECT pragmas in the source).</summary>
		int Release { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>ID of a RLID bitfile this bitfile supports.</summary>
		int Rlid { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>ID of a VMID bitfile this bitfile supports.</summary>
		int Vmid { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>(unused).</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		int Pad { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
	}
	
	/// <summary>Several timing information.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface GeneralSignalsLoad {
		
		/// <summary>Load 100 kHz cycle in % (Average).</summary>
		float Duration100kHz { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Load 100 kHz cycle in % (Min).</summary>
		float Duration100kHzMin { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>Load 100 kHz cycle in % (Max).</summary>
		float Duration100kHzMax { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>Load 10kHz cycle in % (Average).</summary>
		float Duration10kHz { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>Load 10kHz cycle in % (Min).</summary>
		float Duration10kHzMin { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>Load 10kHz cycle in % (Max).</summary>
		float Duration10kHzMax { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
		
		/// <summary>Load asynchronous processing.</summary>
		int DurationAsy { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(24))] get; }
		
		/// <summary>Number of cycles in which the 100kHz period exceeded the nominal period of 10us.</summary>
		int CounterBad100kHzOrder { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(28))] get; }
		
		/// <summary>Number of cycles in which the 100kHz period exceeded the maximum period of 13us.</summary>
		int Counter100kHzLimit { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(32))] get; }
		
		/// <summary>Number of cycles still without 10kHz sync at 100kHz.</summary>
		int Counter10kHzTimeout { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(36))] get; }
	}
	
	/// <summary>LED states.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public enum LedColor : int {
		
		/// <summary>LED is off.</summary>
		Off = 0,
		
		/// <summary>LED is green.</summary>
		Green = 1,
		
		/// <summary>LED is red.</summary>
		Red = 2,
		
		/// <summary>LED is red and green.</summary>
		RedGreen = 3,
	}
	
	/// <summary>LocalBus access.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface LocalbusAccess {
		
		/// <summary>Cross communication device.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusDeviceType Device { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(0))] set; }
		
		/// <summary>Cross communication address.</summary>
		int Address { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(4))] set; }
		
		/// <summary>Cross communication data.</summary>
		int Data { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(8))] set; }
		
		/// <summary>Cross communication data format.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		global::Melbenex.Tam.Registers.UniversalRegisterType FormatType { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(12))] set; }
		
		/// <summary>Free comment for device access.</summary>
		global::Melbenex.Tama.Registers.ITamaArray<int> Comment { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(16), ShadowOffset = (uint)(16), Length = 4)] get; }
	}
	
	/// <summary>localbus addresses.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public enum LocalbusDeviceType : int {
		
		/// <summary>No operation, this device is ignored.</summary>
		NoOperation = 0,
		
		/// <summary>position filtering and/or jerk usage.</summary>
		PositionFilter = 50331648,
		
		/// <summary>Controller 1 position info.</summary>
		Encoder1 = 67108864,
		
		/// <summary>Controller 2 position info.</summary>
		Encoder2 = 67371008,
		
		/// <summary>Controller 3 position info.</summary>
		Encoder3 = 67633152,
		
		/// <summary>Controller 4 position info.</summary>
		Encoder4 = 67895296,
		
		/// <summary>Controller 1 analogue position info.</summary>
		AnalogEncoder1 = 83886080,
		
		/// <summary>Controller 2 analogue position info.</summary>
		AnalogEncoder2 = 84148224,
		
		/// <summary>Controller 3 analogue position info.</summary>
		AnalogEncoder3 = 84410368,
		
		/// <summary>Controller 4 analogue position info.</summary>
		AnalogEncoder4 = 84672512,
		
		/// <summary>Controller 1 digital encoder inputs.</summary>
		EncoderDigitalInput1 = 234881024,
		
		/// <summary>Controller 2 digital encoder inputs.</summary>
		EncoderDigitalInput2 = 235143168,
		
		/// <summary>Controller 3 digital encoder inputs.</summary>
		EncoderDigitalInput3 = 235405312,
		
		/// <summary>Controller 4 digital encoder inputs.</summary>
		EncoderDigitalInput4 = 235667456,
		
		/// <summary>Logical access to adjust physical transmission line.</summary>
		PhysicalLink = 117440512,
		
		/// <summary>General Management of the RLID system.</summary>
		Management = 218103808,
		
		/// <summary>Tc port for debugging.</summary>
		MonitorTc = 352321536,
		
		/// <summary>DigIo port for debugging.</summary>
		MonitorDigIo = 352845824,
		
		/// <summary>Analog input A.</summary>
		AnalogInputA = -2113929216,
		
		/// <summary>Analog input B.</summary>
		AnalogInputB = -1577058304,
		
		/// <summary>FFT B.</summary>
		FftB = -1543503872,
	}
	
	/// <summary>Accessing the option module outputs..</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface OptionModuleOutput {
		
		/// <summary>Id of device.</summary>
		uint HardwareId { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Hardware revision.</summary>
		uint HardwareRev { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>Serial of Hardware.</summary>
		uint HardwareSerial { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>Released firmware version of option module.</summary>
		uint FirmwareRel { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>State of module (option dependent).</summary>
		uint State { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>Factory image firmware version of option module.</summary>
		uint FirmwareRelFactory { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
	}
	
	/// <summary>Accessing the signal processors.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface SignalProcessorCommands {
		
		/// <summary>Functionality of the signal processor.</summary>
		global::Melbenex.Tama.Rlid18.SignalProcessorMode Mode { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(0))] set; }
		
		/// <summary>Configuration source.</summary>
		int Uri { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(4))] set; }
		
		/// <summary>Start command..</summary>
		bool Start { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(8))] set; }
		
		/// <summary>Parameter value.</summary>
		float Parameter { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(12))] set; }
	}
	
	/// <summary>Functionality of the signal processor.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public enum SignalProcessorMode : int {
		
		/// <summary>Signal processor off.</summary>
		Off = 0,
		
		/// <summary>Peak-Peak detector..</summary>
		MaxMin = 1,
		
		/// <summary>Debug test mode.</summary>
		Test1 = 2,
		
		/// <summary>TriaLink delay measurement (result in microseconds).</summary>
		DelayUs = 3,
		
		/// <summary>Relative events of trigger signal.</summary>
		Test4 = 4,
	}
	
	/// <summary>Values of optional signal processors (available when a feature is present).</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface SignalProcessorSignals {
		
		/// <summary>.</summary>
		float Signal1Float { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>.</summary>
		float Signal2Float { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		int Internal1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		int Internal2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		int PReg { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		double Internal3 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(24))] get; }
	}
}
