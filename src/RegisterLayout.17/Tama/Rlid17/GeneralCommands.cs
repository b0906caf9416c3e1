namespace Melbenex.Tama.Rlid17 
{
	using System.ComponentModel;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// General commands located in the core.
	/// </summary>
	public interface GeneralCommands
	{
		/// <summary>
		/// Gets or sets a value indicating whether commit parameters.
		/// </summary>
		bool CommitParameter
		{
			// Writing true asks the core to commit parameters. The bool takes 4 bytes.
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether external error.
		/// </summary>
		bool ExternalError
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Gets or sets the value for output 1(red) at the 10-pole M12 connector.
		/// </summary>
		LedColor LedLink1
		{
			// LedLink1 drives output 1 and LedLink2 drives output 2 on the connector. Both take
			// LedColor values.
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Gets or sets the value for output 2(green) at the 10-pole M12 connector.
		/// </summary>
		LedColor LedLink2
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>
		/// Gets the localbus access.
		/// </summary>
		LocalbusAccess Localbus
		{
			// The Localbus block spans 16 to 48, which is 32 bytes, and LocalbusCommit follows it.
			[TamaRegisterComposite(Offset = 16, ShadowOffset = 16)]
			get;
		}

		/// <summary>
		/// Gets or sets a value indicating whether localbus commit.
		/// </summary>
		bool LocalbusCommit
		{
			// Set LocalbusCommit only after the Localbus fields have been written, because the
			// commit uses what is already in the block.
			[TamaRegisterLoad(Offset = 48)]
			get;
			[TamaRegisterStore(Offset = 48)]
			set;
		}
		
		/// <summary>
		/// Alignment pad.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			// The pad aligns Internals to 56.
			[TamaRegisterLoad(Offset = 52)]
			get;
		}

		/// <summary>
		/// Gets the internal commands.
		/// </summary>
		GeneralInternalCommands Internals
		{
			[TamaRegisterComposite(Offset = 56, ShadowOffset = 56)]
			get;
		}
	}

	/// <summary>
	/// Internal general commands.
	/// </summary>
	public interface GeneralInternalCommands
	{
		/// <summary>
		/// Gets or sets the TAM request flags.
		/// </summary>
		int TamRequest
		{
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// Gets or sets the request event.
		/// </summary>
		DeviceEvent Event
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Gets the event parameter for the request.
		/// </summary>
		int EventParameter
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
		}

		/// <summary>
		/// Gets or sets the debug address holding the target address to read or write.
		/// </summary>
		int DebugAddress
		{
			// DebugAddress selects the target. Set it, and for a write also DebugData, before
			// setting a commit flag.
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>
		/// Gets or sets the debug address holding the data to write or read.
		/// </summary>
		int DebugData
		{
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether debug commit for debug write.
		/// </summary>
		bool DebugCommitWrite
		{
			// DebugCommitWrite writes DebugData to DebugAddress.
			[TamaRegisterLoad(Offset = 20)]
			get;
			[TamaRegisterStore(Offset = 20)]
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether debug commit for debug read.
		/// </summary>
		bool DebugCommitRead
		{
			// DebugCommitRead triggers a read, and the result is found in DebugData afterwards.
			[TamaRegisterLoad(Offset = 24)]
			get;
			[TamaRegisterStore(Offset = 24)]
			set;
		}
		
		/// <summary>
		/// Alignment pad.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			[TamaRegisterLoad(Offset = 28)]
			get;
		}

		/// <summary>
		/// Gets the general monitors.
		/// </summary>
		GeneralInternalSignalsMonitorsFloat MonitorRow2
		{
			// Each monitor row is 32 bytes, made of eight 4-byte values, so MonitorRow2 and
			// MonitorRow3 cover 32 to 96.
			[TamaRegisterComposite(Offset = 32, ShadowOffset = 32)]
			get;
		}
		
		/// <summary>
		/// Gets the general monitors.
		/// </summary>
		GeneralInternalSignalsMonitorsFloat MonitorRow3
		{
			[TamaRegisterComposite(Offset = 64, ShadowOffset = 64)]
			get;
		}
	}

	/// <summary>
	/// General internal signals.
	/// </summary>
	public interface GeneralInternalSignals
	{
		/// <summary>
		/// Gets the CPU temperature.
		/// </summary>
		float CpuTemperature
		{
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// Gets the merged states.
		/// </summary>
		int MergedStates
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
		}

		/// <summary>
		/// Gets the merged errors.
		/// </summary>
		int MergedErrors
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
		}

		/// <summary>
		/// Gets the TAM request flags.
		/// </summary>
		int TamRequest
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		
		/// <summary>
		/// Alignment pad.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			[TamaRegisterLoad(Offset = 16)]
			get;
		}

		/// <summary>
		/// Gets a value indicating whether parameter initialized from EEPROM or persistent RAM.
		/// </summary>
		bool WasPersistent
		{
			// This flag is true when parameters came from EEPROM or persistent RAM rather than
			// defaults.
			[TamaRegisterLoad(Offset = 20)]
			get;
		}

		/// <summary>
		/// Gets the internal checksum
		/// </summary>
		ITamaReadOnlyArray<int> ParameterChecksum
		{
			// The checksum is four ints, 16 bytes from 24 to 40, and MonitorRow2 follows it.
			[TamaRegisterComposite(Offset = 24, ShadowOffset = 24, Length = 4)]
			get;
		}

		/// <summary>
		/// Gets the general monitors.
		/// </summary>
		GeneralInternalSignalsMonitorsFloat MonitorRow2
		{
			[TamaRegisterComposite(Offset = 40, ShadowOffset = 40)]
			get;
		}

		/// <summary>
		/// Gets the general monitors.
		/// </summary>
		GeneralInternalSignalsMonitorsFloat MonitorRow3
		{
			[TamaRegisterComposite(Offset = 72, ShadowOffset = 72)]
			get;
		}

		/// <summary>
		/// Gets the general monitors.
		/// </summary>
		GeneralInternalSignalsMonitorsFloat MonitorRow4
		{
			[TamaRegisterComposite(Offset = 104, ShadowOffset = 104)]
			get;
		}

		/// <summary>
		/// Gets the general monitors.
		/// </summary>
		GeneralInternalSignalsMonitorsFloat MonitorRow5
		{
			[TamaRegisterComposite(Offset = 136, ShadowOffset = 136)]
			get;
		}

		/// <summary>
		/// Gets the general monitors.
		/// </summary>
		GeneralInternalSignalsMonitorsInt MonitorRow6
		{
			// MonitorRow6 and MonitorErrors use the int variant but keep the same 32-byte stride.
			[TamaRegisterComposite(Offset = 168, ShadowOffset = 168)]
			get;
		}
		
		/// <summary>
		/// Gets monitor errors.
		/// </summary>
		GeneralInternalSignalsMonitorsInt MonitorErrors
		{
			[TamaRegisterComposite(Offset = 200, ShadowOffset = 200)]
			get;
		}

		/// <summary>
		/// Gets the general purpose signals (fast).
		/// </summary>
		GeneralPurposeSignals GeneralSignalsFast
		{
			[TamaRegisterComposite(Offset = 232, ShadowOffset = 232)]
			get;
		}

		/// <summary>
		/// Gets the general purpose signals (slow).
		/// </summary>
		GeneralPurposeSignals GeneralSignalsSlow
		{
			// The slow signals occupy 264 to 296, which is the end of this layout.
			[TamaRegisterComposite(Offset = 264, ShadowOffset = 264)]
			get;
		}
	}

	/// <summary>
	/// General internal signals for <see cref="float"/>.
	/// </summary>
	public interface GeneralInternalSignalsMonitorsFloat
	{
		/// <summary>
		/// Gets PWM percentage supplied by the AD8 (TC)
		/// </summary>
		float TcMonitor
		{
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// Gets PWM percentage supplied by the AD8 (power stage)
		/// </summary>
		float BridgeMonitor
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
		}

		/// <summary>
		/// Gets PWM percentage supplied by the AD8 (I/Os)
		/// </summary>
		float DigIoMonitor
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
		}

		/// <summary>
		/// Gets PWM percentage supplied by the AD8 (safe path A)
		/// </summary>
		float SafetyMonitorA
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
		}

		/// <summary>
		/// Gets PWM percentage supplied by the AD8 (safe path B)
		/// </summary>
		float SafetyMonitorB
		{
			[TamaRegisterLoad(Offset = 16)]
			get;
		}

		/// <summary>
		/// Gets PWM percentage supplied by the AD8 (option A)
		/// </summary>
		float OptionModuleA
		{
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		
		/// <summary>
		/// Gets PWM percentage supplied by the AD8 (option B)
		/// </summary>
		float OptionModuleB
		{
			[TamaRegisterLoad(Offset = 24)]
			get;
		}
		
		/// <summary>
		/// Gets nothing.
		/// </summary>
		int NotUsed
		{
			// NotUsed fills the eighth slot so that each row keeps its 32-byte size.
			[TamaRegisterLoad(Offset = 28)]
			get;
		}
	}
}
