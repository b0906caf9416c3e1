using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink {
	/// <summary>
	/// Interface of TriaLink devices which can be simulated.
	/// </summary>
	[Obsolete("This interface isn't longer supported. Use TamAdapter.IsSimulated, if needed.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface ISimulatable {

		/// <summary>
		/// Indicate weither a device is simulated or not.
		/// </summary>
		bool IsSimulated { get; }
	}

	/// <summary>
	/// Represents a register value that can be read or written over a TriaLink.
	/// </summary>
	public interface IRegisterValueCommand : IRegisterCommand {
		/// <summary>
		/// Gets the register values. An interpretation is attached using the
		/// <see cref="Register"/> instances.
		/// </summary>
		/// <returns>The register values.</returns>
		TamValue32[] GetRegisterValues();
	}


	/// <summary>
	/// This interface is common to responses created from <see cref="IServiceRequest"/> instances.
	/// </summary>
	public interface IServiceResponse : ITriaLinkResponse {

		/// <summary>
		/// Gets the response command provived by this instance.
		/// </summary>
		ServiceResponseCommand ResponseCommand { get; }

		/// <summary>
		/// Resolves the session associated with this service response.
		/// </summary>
		/// <param name="sessionManager">The session manager. It contains all sessions.</param>
		IServiceSession GetSession(SessionManager sessionManager);
	}

	/// <summary>
	/// This interface is common to requests reading or writing individual registers.
	/// </summary>
	public interface IRegisterRequest : IRegisterCommand, IServiceRequest {

		/// <summary>
		/// Creates a response from this register request.
		/// </summary>
		/// <param name="sourceAddress">The source address to use for the response.</param>
		/// <param name="sourcePort">The source port to use for the response.</param>
		/// <param name="acknowledge">Indicates whether this response should acknowledge writing.</param>
		/// <param name="registerOffset0">register offset 0</param>
		/// <param name="registerOffset1">register offset 1</param>
		/// <param name="registerOffset2">register offset 2</param>
		/// <param name="registerOffset3">register offset 3</param>
		/// <param name="registerValue0">register value 0</param>
		/// <param name="registerValue1">register value 1</param>
		/// <param name="registerValue2">register value 2</param>
		/// <param name="registerValue3">register value 3</param>
		/// <returns>
		/// An <see cref="IRegisterResponse"/> instance.
		/// </returns>
		IRegisterResponse CreateResponse(
			byte sourceAddress, Port sourcePort, bool acknowledge,
			ushort registerOffset0, ushort registerOffset1, ushort registerOffset2, ushort registerOffset3,
			TamValue32 registerValue0, TamValue32 registerValue1, TamValue32 registerValue2, TamValue32 registerValue3
		);
	}

	/// <summary>
	/// This interface is common to checksum requests.
	/// </summary>
	[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface IChecksumRequest : IChecksumCommand, IServiceRequest {

		/// <summary>
		/// Creates a response from this request.
		/// </summary>
		/// <param name="sourceAddress">The source address to use for the response.</param>
		/// <param name="sourcePort">The source port to use for the response.</param>
		/// <param name="checksumRangeOffset">
		/// The first checksum register to use for the calculation of the checksum.
		/// The last checksum register is calculated from <paramref name="checksumRangeLength"/> and
		/// <paramref name="checksumRangeOffset"/>.
		/// </param>
		/// <param name="checksumRangeLength">
		/// Controls the number of checksum registers to use for the calculation of the checksum.
		/// The last checkum register is calculated from <paramref name="checksumRangeOffset"/> and
		/// <paramref name="checksumRangeLength"/>.
		/// </param>
		/// <param name="checksum">The resulting checksum.</param>
		/// <returns>
		/// An <see cref="IChecksumResponse"/> instance.
		/// </returns>
		IChecksumResponse CreateResponse(byte sourceAddress, Port sourcePort, ushort checksumRangeOffset, ushort checksumRangeLength, int[] checksum);
	}

	/// <summary>
	/// This interface is common to checksum responses.
	/// </summary>
	[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface IChecksumResponse : IChecksumCommand, IServiceResponse {

		/// <summary>
		/// Gets the resulting checksum.
		/// </summary>
		/// <returns>The checksum.</returns>
		int[] GetChecksum();
	}

	/// <summary>
	/// This interface is common to checksum requests and responses.
	/// </summary>
	[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface IChecksumCommand {

		/// <summary>
		/// The first checksum register to use for the calculation of the checksum.
		/// </summary>
		ushort ChecksumRangeOffset { get; }

		/// <summary>
		/// Controls the number of checksum registers to use for the calculation of the checksum.
		/// </summary>
		ushort ChecksumRangeLength { get; }
	}

	/// <summary>
	/// This interface is common to isochronous publish commands and service subscribe commands.
	/// </summary>
	public interface IPublishCommand : ISubscriptionCommand {

		/// <summary>
		/// Gets the destination endpoint of a publication.
		/// </summary>
		TriaLinkEndpointType DestinationEndpoint { get; }

		/// <summary>
		/// Gets the subscription speed of the associated publication.
		/// </summary>
		TriaLink.Subscriptions.SubscriptionSpeed Speed { get; }

		/// <summary>
		/// Gets the downsampling of the associated publication.
		/// </summary>
		ushort Downsampling { get; }

		/// <summary>
		/// Gets the register offsets that have to be read by a publish processor.
		/// </summary>
		/// <returns>The publish register offsets.</returns>
		uint[] GetPublishRegisterOffsets();
	}

	/// <summary>
	/// This interface is common to TriaLink address control requests.
	/// </summary>
	public interface IAddressControlRequest : IAddressControlCommand, IServiceRequest {

		/// <summary>
		/// Creates a new response.
		/// </summary>
		/// <param name="sourceAddress">Source address.</param>
		/// <param name="sourcePort">Source port.</param>
		/// <param name="addressControlCommand">Indication of command results.</param>
		/// <param name="hardwareId">Indicates the type of hardware of the peripheral device.</param>
		/// <param name="uniqueDeviceId">The unique device id of the peripherus.</param>
		/// <param name="address">The previous or newly assigned address.</param>
		/// <param name="bus">The bus on which device partook in the arbitration.</param>
		/// <returns>
		/// A response.
		/// </returns>
		IAddressControlResponse CreateResponse(
			byte sourceAddress, Port sourcePort, AddressControlCommand addressControlCommand, uint hardwareId,
			UniqueDeviceId uniqueDeviceId, byte address, SubBus bus
		);
	}

	/// <summary>
	/// Defines the contract for a stream for a single axis request/response.
	/// </summary>
	public interface IAxisControlRequest : IAxisControlCommand, ITrackingRequest, IServiceRequest {

		/// <summary>
		/// Creates a new response.
		/// </summary>
		/// <param name="sourceAddress">Source address.</param>
		/// <param name="sourcePort">Source port.</param>
		/// <param name="axisNumbers">The targeted axis in the device.</param>
		/// <param name="commands">The control command triggering a change.</param>
		/// <param name="acceptanceDate">The latest Tama virtual machine timestamp.</param>
		/// <returns>
		/// A response.
		/// </returns>
		IAxisControlResponse CreateResponse(
			byte sourceAddress, Port sourcePort, AxisNumbers axisNumbers,
			AxisControlCommands commands, Timestamp acceptanceDate
		);
	}

	/// <summary>
	/// Defines the contract for a request sufficient to drive a firmware controlling a
	/// single axis.
	/// </summary>
	public interface IDriveControlRequest : ITrackingRequest, IDriveControlCommand, IServiceRequest {

		/// <summary>
		/// Creates a new response.
		/// </summary>
		/// <param name="sourceAddress">Source address.</param>
		/// <param name="sourcePort">Source port.</param>
		/// <param name="commands">additional commands.</param>
		/// <param name="driveStopCommand">drive emergency stop command.</param>
		/// <param name="motorBaseConfiguration">The motor base configuration command.</param>
		/// <param name="powerSwitch">Power switch command.</param>
		/// <param name="acceptanceDate">The timestamp at acceptance.</param>
		/// <returns>
		/// A response.
		/// </returns>
		IDriveControlResponse CreateResponse(
			byte sourceAddress, Port sourcePort,
			DriveControlCommands commands, DriveStopCommand driveStopCommand, MotorBaseConfiguration motorBaseConfiguration,
			BridgePowerSwitch powerSwitch, Timestamp acceptanceDate
		);
	}

	/// <summary>
	/// Defines the contract for a firmware controlling a single axis.
	/// </summary>
	public interface IDriveControlCommand {

		/// <summary>
		/// Gets a bitfield identifying additional control commands for a drive.
		/// </summary>
		DriveControlCommands DriveControlCommands { get; }

		/// <summary>
		/// Gets the drive emergency stop command for all drive axes.
		/// <list type="bullet">
		/// <item><description>DriveStopCommand.None: No command.</description></item>
		/// <item><description>DriveStopCommand.StopAllAxes: Executes a drive emergency stop for all axes.</description></item>
		/// <item><description>DriveStopCommand.StopDisableAllAxes: Executes a drive emergency stop and switch-off for all axes.</description></item> 
		/// </list>
		/// </summary>
		DriveStopCommand DriveStopCommand { get; }

		/// <summary>
		/// Gets the motor base configuration command.
		/// </summary>
		MotorBaseConfiguration MotorBaseConfigurationCommand { get; }

		/// <summary>
		/// Gets the power switch configuration command.
		/// </summary>
		BridgePowerSwitch BridgePowerSwitch { get; }
	}

	/// <summary>
	/// Defines the contract for a virtual machine control request/response.
	/// </summary>
	public interface IControlStatisticsResponse {

		/// <summary>
		/// Gets the control statistics selector.
		/// </summary>
		StatisticSelector StatisticSelector { get; }

		/// <summary>
		/// Gets the flag whether statistics should be cleared.
		/// </summary>
		bool ResetStatistics { get; }

		/// <summary>
		/// Gets a statistics count.
		/// </summary>
		/// <param name="index">The index of the statistics count to get.</param>
		/// <returns>The count.</returns>
		ushort GetStatisticsCount(int index);
	}

	/// <summary>
	/// Defines the contract for a subscription from a TriaLink device.
	/// </summary>
	public interface IEnableSubscriptionCommand : ISubscriptionCommand {

		/// <summary>
		/// The enabling state to be set by the request.
		/// </summary>
		PublicationCommand EnablingState { get; }

		/// <summary>
		/// Gets the register offset to poll for the trigger condition.
		/// </summary>
		uint TriggerRegisterOffset { get; }

		/// <summary>
		/// Gets the trigger data type.
		/// </summary>
		TriggerDataType TriggerDataType { get; }

		/// <summary>
		/// Gets the trigger level.
		/// </summary>
		TamValue32 TriggerLevel { get; }
	}

	/// <summary>
	/// Defines the contract for a subscription from a TriaLink device.
	/// </summary>
	public interface IEnableSubscriptionRequest : IEnableSubscriptionCommand, IServiceRequest {

		/// <summary>
		/// Creates a response using the parameters of this request.
		/// </summary>
		/// <param name="sourceAddress">Source address.</param>
		/// <param name="sourcePort">Source port.</param>
		/// <param name="subscriptionId">The subscription ID.</param>
		/// <param name="publishCommand">The state to be set by that response.</param>
		/// <param name="triggerRegisterOffset">
		/// Register offset to poll for the trigger condition.
		/// </param>
		/// <param name="triggerDataType">The trigger data type.</param>
		/// <param name="triggerLevel">The trigger level.</param>
		/// <returns>A response object reflecting the input.</returns>
		IEnableSubscriptionResponse CreateResponse(byte sourceAddress, Port sourcePort, byte subscriptionId,
			PublicationCommand publishCommand, uint triggerRegisterOffset, TriggerDataType triggerDataType, TamValue32 triggerLevel
		);
	}

	/// <summary>
	/// This interface is common to move commands.
	/// </summary>
	public interface IMoveCommand : IAxisCommand {

		/// <summary>
		/// Gets the path planner maneuver engaged by the move.
		/// </summary>
		PathPlannerCommand PathPlannerCommand { get; }

		/// <summary>
		/// Gets the move direction.
		/// </summary>
		PathPlannerDirection PathPlannerDirection { get; }

		/// <summary>
		/// Gets the torque reduction flag.
		/// </summary>
		bool LimitTorque { get; }
	}

	/// <summary>
	/// Defines the contract for a stream for a single axis move command request/response.
	/// </summary>
	public interface IMoveDoubleRequest : IMoveCommand, IAxisCommand, ITrackingRequest, IServiceRequest {

		/// <summary>
		/// Gets the position.
		/// </summary>
		double PositionOrDistance { get; }

		/// <summary>
		/// Gets the velocity.
		/// </summary>
		float Velocity { get; }

		/// <summary>
		/// Gets the acceleration.
		/// </summary>
		float Acceleration { get; }
	}

	/// <summary>
	/// Defines the contract for a stream for a single axis move command request/response.
	/// </summary>
	public interface IMoveFloatRequest : IMoveCommand, IAxisCommand, ITrackingRequest, IServiceRequest {

		/// <summary>
		/// Gets the position or distance.
		/// </summary>
		Float40 PositionOrDistance { get; }

		/// <summary>
		/// Gets the maximum torque.
		/// </summary>
		float Torque { get; }

		/// <summary>
		/// Gets the torque reduction ramp time constant.
		/// </summary>
		float TorqueRamp { get; }

		/// <summary>
		/// Gets the velocity.
		/// </summary>
		float Velocity { get; }

		/// <summary>
		/// Gets the acceleration.
		/// </summary>
		float Acceleration { get; }

		/// <summary>
		/// Creates a move response from this move request filling-in the specified
		/// information.
		/// </summary>
		/// <param name="sourceAddress">The source address of the response.</param>
		/// <param name="sourcePort">The source port of the response.</param>
		/// <param name="axisNumbers">The targeted axes in the device.</param>
		/// <param name="command">The path planner maneuver engaged by the move.</param>
		/// <param name="direction">The move direction.</param>
		/// <param name="limitTorque">The torque reduction flag.</param>
		/// <param name="acceptanceDate">The timestamp of acceptance.</param>
		/// <returns>The move response representing the provided data.</returns>
		IMoveResponse CreateResponse(byte sourceAddress, Port sourcePort, AxisNumbers axisNumbers,
			PathPlannerCommand command, PathPlannerDirection direction, bool limitTorque, Timestamp acceptanceDate
		);
	}

	/// <summary>
	/// Requests subscribable register values to be published by a TriaLink device.
	/// </summary>
	/// <remarks>
	/// The request includes the topology information of the subscriber.
	/// </remarks>
	public interface IPublishRequest : IPublishCommand, IServiceRequest {

		/// <summary>
		/// Gets the destination address.
		/// </summary>
		byte SubscriptionDestinationAddress { get; }

		/// <summary>
		/// Gets the destination port for publication.
		/// </summary>
		/// <remarks>
		/// As a reaction to this publish request, the publisher should send the requested data to the specified port.
		/// </remarks>
		Port SubscriptionDestinationPort { get; }

		/// <summary>
		/// Creates a response from this request.
		/// </summary>
		/// <param name="sourceAddress">The source address of the response.</param>
		/// <param name="sourcePort">The source port of the response.</param>
		/// <param name="subscriptionId">The subscription ID.</param>
		/// <param name="subscriptionDestinationAddress">The destination address of the publication.</param>
		/// <param name="subscriptionDestinationPort">The destination port of the publication.</param>
		/// <param name="destinationEndpoint">The destination endpoint of the publication.</param>
		/// <param name="speed">The subscription speed.</param>
		/// <param name="downsampling">The downsampling.</param>
		/// <param name="publishRegisterOffsets">The register offsets to publish.</param>
		/// <returns>An <see cref="IPublishResponse"/> instance.</returns>
		IPublishResponse CreateResponse(byte sourceAddress, Port sourcePort,
			byte subscriptionId, byte subscriptionDestinationAddress,
			Port subscriptionDestinationPort, TriaLinkEndpointType destinationEndpoint, TriaLink.Subscriptions.SubscriptionSpeed speed,
			ushort downsampling, params uint[] publishRegisterOffsets
		);
	}

	/// <summary>
	/// Tokenizes publish command responses.
	/// </summary>
	public interface IPublishResponse : IPublishCommand, IServiceResponse {

		/// <summary>
		/// Resolves the subscription destination of this response.
		/// </summary>
		/// <param name="groupManager">The group manger.</param>
		/// <returns>The destination.</returns>
		Addressee GetSubscriptionDestination(GroupManager groupManager);
	}

	/// <summary>
	/// This interface is generic in the sense that it defines that an implementing
	/// class will be able to create <see cref="IRegisterRangeResponse"/> instances. The exact
	/// type of <see cref="IRegisterRangeResponse"/> instances is defined in implementing class.
	/// </summary>
	public interface IRegisterRangeRequest : IRegisterRangeCommand, IServiceRequest {

		/// <summary>
		/// Creates a response from this request.
		/// </summary>
		/// <param name="sourceAddress">The address of the target device.</param>
		/// <param name="sourcePort">The port of the target device.</param>
		/// <param name="acknowledge">Indicates whether the write request requires acknowledgement.</param>
		/// <param name="registerRangeOffset">The first register of a range.</param>
		/// <param name="registerRangeValues">The values to be written into that range.</param>
		/// <returns>
		/// An <see cref="IRegisterRangeResponse"/> instance.
		/// </returns>
		IRegisterRangeResponse CreateResponse(byte sourceAddress, Port sourcePort, bool acknowledge, uint registerRangeOffset, params TamValue32[] registerRangeValues);
	}

	/// <summary>
	/// Represents a register range value that can be read or written over a TriaLink.
	/// </summary>
	public interface IRegisterRangeValuesCommand : IRegisterRangeCommand {

		/// <summary>
		/// Gets the register values. An interpretation is attached using the
		/// <see cref="Register"/> instances.
		/// </summary>
		/// <returns>The register range values.</returns>
		TamValue32[] GetRegisterRange();
	}

	/// <summary>
	/// Common contract for requests and responses resetting TriaLink subscriptions.
	/// </summary>
	public interface IResetSubscriptionsCommand {

		/// <summary>
		/// Gets an indication whether publications should be re-set.
		/// </summary>
		bool ResetPublications { get; }

		/// <summary>
		/// Gets an indication whether subscriptions should be re-set.
		/// </summary>
		bool ResetSubscriptions { get; }

		/// <summary>
		/// Gets an indication whether local publications and subscriptions should be excluded.
		/// </summary>
		bool OmitOwn { get; }

		/// <summary>
		/// Gets an indication whether foreign publications and subscriptions should be excluded.
		/// </summary>
		bool OmitForeign { get; }
	}

	/// <summary>
	/// Common contract for requesting a soft-reset of TriaLink subscriptions.
	/// </summary>
	public interface IResetSubscriptionsRequest : IResetSubscriptionsCommand, IServiceRequest {

		/// <summary>
		/// Creates an instance from the state of the receiver.
		/// </summary>
		/// <param name="sourceAddress">Address of the the device.</param>
		/// <param name="sourcePort">Source port.</param>
		/// <param name="resetPublications">Indication whether publications should be re-set.</param>
		/// <param name="resetSubscriptions">Indication whether subscriptions should be re-set.</param>
		/// <param name="omitOwn">Indication whether local publications and subscriptions should be excluded.</param>
		/// <param name="omitForeign">Indication whether foreign publications and subscriptions should be excluded.</param>
		/// <returns>The response holding the state of the receiver.</returns>
		IResetSubscriptionsResponse CreateResponse(byte sourceAddress, Port sourcePort, bool resetPublications, bool resetSubscriptions,
			bool omitOwn, bool omitForeign
		);
	}

	/// <summary>
	/// This interface defines a TriaLink subscribe request, which is created by the
	/// subscriber and which returns a <see cref="ISubscribeResponse"/> as a response.
	/// </summary>
	/// <remarks>
	/// This request should be followed by enabling the subscription using
	/// <see cref="IEnableSubscriptionRequest"/>.
	/// </remarks>
	public interface ISubscribeRequest : ISubscribeCommand, IServiceRequest {

		/// <summary>
		/// Creates a response from this request.
		/// </summary>
		/// <param name="sourceAddress">The source address of the response.</param>
		/// <param name="sourcePort">The source port of the response.</param>
		/// <param name="subscriptionId">The ID of the subscribed publication.</param>
		/// <param name="timestampRegisterOffset">The position of the timestamp register.</param>
		/// <param name="registerOffsets">The position of additional registers.</param>
		/// <returns>
		/// An <see cref="ISubscribeResponse"/>.
		/// </returns>
		ISubscribeResponse CreateResponse(byte sourceAddress, Port sourcePort, byte subscriptionId, uint timestampRegisterOffset, params uint[] registerOffsets);
	}

	/// <summary>
	/// Identifies the firmware locations.
	/// </summary>
	public enum FirmwareLocation {

		/// <summary>
		/// An unknown firmware location
		/// </summary>
		[Description("An unknown firmware location")]
		Unknown = -1,

		/// <summary>
		/// Factory firmware in a Factory/Alternative infrastructure.
		/// </summary>
		[Description("Factory firmware in a Factory/Alternative infrastructure.")]
		Factory = 1,

		/// <summary>
		/// Firmware designed to execute a replacement of the productive firmware in a
		/// Base/Application infrastructure.
		/// </summary>
		[Description("Firmware designed to execute a replacement of the productive firmware in a Base/Application infrastructure.")]
		Base = 5,

		/// <summary>
		/// Field reprogrammable firmware in a Factory/Alternative infrastructure.
		/// </summary>
		[Description("Field reprogrammable firmware in a Factory/Alternative infrastructure.")]
		Alternative = 0,

		/// <summary>
		/// Production firmware in a Base/Application infrastructure.
		/// </summary>
		[Description("Production firmware in a Base/Application infrastructure.")]
		Application = 4
	}

	/// <summary>
	/// This interface is common to commands addressing axes.
	/// </summary>
	public interface IAxisCommand {

		/// <summary>
		/// Gets the associated axis numbers.
		/// </summary>
		AxisNumbers AxisNumbers { get; }
	}

	/// <summary>
	/// This interface identifies a control command for an axis.
	/// </summary>
	public interface IAxisControlCommand : IAxisCommand {

		/// <summary>
		/// Gets the associated axis control commands.
		/// </summary>
		AxisControlCommands AxisControlCommands { get; }
	}

	/// <summary>
	/// A monolithic replacement for refined TriaLink address control requests and
	/// responses.
	/// </summary>
	public interface IAddressControlCommand {

		/// <summary>
		/// Gets the assignment command or result.
		/// </summary>
		AddressControlCommand AddressControlCommand { get; }

		/// <summary>
		/// Gets the new or current peripheral address.
		/// </summary>
		byte Address { get; }

		/// <summary>
		/// Gets the unique device ID of a device requiring arbitration.
		/// </summary>
		UniqueDeviceId UniqueDeviceId { get; }

		/// <summary>
		/// Gets the bus number upon which the device under consideration partook in the
		/// arbitration.
		/// </summary>
		SubBus Bus { get; }
	}

	/// <summary>
	/// This interface is common to TriaLink address control responses.
	/// </summary>
	public interface IAddressControlResponse : IAddressControlCommand, IServiceResponse {

		/// <summary>
		/// Gets the hardware ID identifying the peripheral device.
		/// </summary>
		uint HardwareId { get; }
	}

	/// <summary>
	/// This interface is common to requests that control startup behavior.
	/// </summary>
	public interface IStartupControlRequest : IStartupControlCommand, IServiceRequest {

		/// <summary>
		/// Creates a response from this request.
		/// </summary>
		/// <param name="sourceAddress">The source address to use for the response.</param>
		/// <param name="sourcePort">The source port to use for the response.</param>
		/// <param name="isStartupRangeDeleted"><see langword="true"/> indicates that the existing startup range should be deleted.</param>
		/// <param name="isStartupActive"><see langword="true"/> indicates that the bootstrap mode has been activated.</param>
		/// <param name="isStartupRangeLoaded"><see langword="true"/> indicates that a startup range is loaded.</param>
		/// <param name="startupSettings">Status indication of startup settings.</param>
		/// <returns>
		/// An <see cref="IStartupControlResponse"/> instance.
		/// </returns>
		IStartupControlResponse CreateResponse(byte sourceAddress, Port sourcePort,
			bool isStartupRangeDeleted, bool isStartupActive, bool isStartupRangeLoaded, ResponseStartupSettings startupSettings
		);
	}

	/// <summary>
	/// This interface is common to requests that control startup behavior.
	/// </summary>
	public interface IStartupControlCommand {

		/// <summary>
		/// <see langword="true"/> indicates that the existing startup range should be deleted.
		/// </summary>
		bool IsStartupRangeDeleted { get; }

		/// <summary>
		/// <see langword="true"/> activates a bootstrap mode of the device.
		/// </summary>
		bool IsStartupActive { get; }

		/// <summary>
		/// <see langword="true"/> to indicate that the persistent memory already contains
		/// a valid, loaded startup range.
		/// </summary>
		bool IsStartupRangeLoaded { get; }
	}

	/// <summary>
	/// This interface is common to responses that control startup behavior.
	/// </summary>
	public interface IStartupControlResponse : IServiceResponse, IStartupControlCommand {

		/// <summary>
		/// Describes status of startup settings for the response.
		/// </summary>
		ResponseStartupSettings StartupSettings { get; }
	}

	/// <summary>
	/// This interface is common to responses carrying device identifications.
	/// </summary>
	public interface IIdentificationResponse : IServiceResponse {

		/// <summary>
		/// The firmware TriaLink identification.
		/// </summary>
		uint HardwareId { get; }

		/// <summary>
		/// The hardware revision.
		/// </summary>
		ushort HardwareRevision { get; }

		/// <summary>
		/// The hardware serial number.
		/// </summary>
		uint HardwareSerialNumber { get; }

		/// <summary>
		/// The firmware controlling how to interpret the digital signal processor allocation graph.
		/// </summary>
		uint DspFirmwareId { get; }

		/// <summary>
		/// The firmware controlling the mapping of purpose-bound node names to TriaLink register
		/// offsets.
		/// </summary>
		uint RegisterLayoutId { get; }

		/// <summary>
		/// The configuration of the Tama virtual machine.
		/// </summary>
		uint TamaVirtualMachineId { get; }
	}

	/// <summary>
	/// This interface is common to requests responding with devices identifications.
	/// </summary>
	public interface IIdentificationRequest : IServiceRequest {

		/// <summary>
		/// Creates a response from this request.
		/// </summary>
		/// <param name="sourceAddress">The source address to use for the response.</param>
		/// <param name="sourcePort">The source port to use for the response.</param>
		/// <param name="hardwareId">The firmware TriaLink identification.</param>
		/// <param name="hardwareRevision">The hardware revision.</param>
		/// <param name="hardwareSerialNumber">The hardware serial number.</param>
		/// <param name="dspFirmwareId">The firmware controlling how to interpret the digital signal processor allocation graph.</param>
		/// <param name="registerLayoutId">The firmware controlling the mapping of purpose-bound node names to TriaLink register offsets.</param>
		/// <param name="tamaVirtualMachineId">The configuration of the Tama virtual machine.</param>
		/// <returns>
		/// An <see cref="IIdentificationResponse"/> instance.
		/// </returns>
		IIdentificationResponse CreateResponse(byte sourceAddress, Port sourcePort,
			uint hardwareId, uint hardwareRevision,
			uint hardwareSerialNumber,
			uint dspFirmwareId,
			uint registerLayoutId,
			uint tamaVirtualMachineId
		);
	}

	/// <summary>
	/// This interface is common to Tama virtual machine control requests.
	/// </summary>
	public interface ITamaControlCommand {

		/// <summary>
		/// Gets the Tama control command value.
		/// </summary>
		TamaControlCommands TamaControlCommands { get; }

		/// <summary>
		/// Gets the Tama virtual machine command to be executed within the real-time layer.
		/// </summary>
		TamaVMCommand IsochronousTamaVMCommand { get; }

		/// <summary>
		/// Gets the Tama virtual machine command to be executed after the real-time layer.
		/// </summary>
		TamaVMCommand AsynchronousTamaVMCommand { get; }

		/// <summary>
		/// Gets the Tama code range length.
		/// </summary>
		ushort TamaCodeRangeLength { get; }
	}

	/// <summary>
	/// Identifies a TriaLink firmware range response.
	/// </summary>
	internal interface IFirmwareRangeResponse : IServiceResponse {

		/// <summary>
		/// Gets length of the range contained in this response measured in 32-bit words.
		/// </summary>
		byte FirmwareRangeLength { get; }

		/// <summary>
		/// Gets offset of the range contained in this response in device-dependent modeled memory measured in 32-bit words.
		/// </summary>
		uint FirmwareRangeOffset { get; }

		/// <summary>
		/// Gets an identifier for the firmware being programmed.
		/// </summary>
		int AddressedFirmware { get; }

		/// <summary>
		/// Gets the firmware range carried by this response.
		/// </summary>
		/// <returns>The firmware range.</returns>
		byte[] GetFirmwareRange();
	}

	/// <summary>
	/// Identifies a TriaLink response indicating the status of a firmware.
	/// </summary>
	internal interface IFirmwareStatusResponse : IServiceResponse {

		/// <summary>
		/// Gets a value specifying the firmware being programmed.
		/// </summary>
		int AddressedFirmware { get; }

		/// <summary>
		/// Gets a flag indicating whether the existing firware should be deleted.
		/// </summary>
		bool DeleteFirmware { get; }

		/// <summary>
		/// Gets a flag indicating whether the new firware should be activated.
		/// </summary>
		bool EnableFirmware { get; }

		/// <summary>
		/// Gets a flag indicating whether the existing firmware should be verified.
		/// </summary>
		bool VerifyFirmware { get; }

		/// <summary>
		/// Gets the expected size of the firmware image.
		/// </summary>
		uint ImageByteSize { get; }
	}

	/// <summary>
	/// This interface is common to status requests and status responses.
	/// </summary>
	public interface IStatusResponse : ITriaLinkResponse {

		/// <summary>
		/// Indicates the number of checksum errors that have occurred.
		/// Overflow will cause a rollover.
		/// The processor will continue checking modulo 256.
		/// To avoid disturbing the DSP timing, the control computer must
		/// read back this value to the processor after an error and reset
		/// it, or ask other means to reset the value.
		/// </summary>
		byte ChecksumErrorCount { get; }

		/// <summary>
		/// Indicates the number of packets that could not be processed
		/// because the receiver was too busy, possibly repeatedly rotating
		/// overwriting packets that have not been read before.
		/// Hardware counter that will cause a rollover.
		/// </summary>
		byte ReceiveOverflowCount { get; }

		/// <summary>
		/// Gets a flag indicating whether the periphery write has timed out
		/// since last readout of this register. The firmware tries only for
		/// a specific time to get arbitration for sending again.
		/// </summary>
		bool PeripheryWriteTimeout { get; }

		/// <summary>
		/// Gets a flag indicating whether the peripheral has timed out
		/// since last readout of this register. Specific time to send and receive
		/// data have been over-passed.
		/// </summary>
		bool PeripheryReadTimeout { get; }

		/// <summary>
		/// Gets the last TriaLink register address of a TriaLink register that has been
		/// requested from a peripheral.
		/// </summary>
		uint PeripheryRegisterAddress { get; }

		/// <summary>
		/// Gets the address of the last peripheral that has been requested.
		/// </summary>
		byte PeripheryDeviceAddress { get; }

		/// <summary>
		/// Gets the last value read from a peripheral.
		/// </summary>
		TamValue32 PeripheryData { get; }

		/// <summary>
		/// Resolves the station corresponding to this status response.
		/// </summary>
		/// <param name="groupManager">The <see cref="IGroupManager"/> instance encapsulating groups.</param>
		/// <returns>A station for TriaLink access.</returns>
		ITriaLinkStation GetStation(IGroupManager groupManager);

		/// <summary>
		/// Resolves the nominal destination of the group 1 splitter.
		/// </summary>
		/// <param name="groupManager">The <see cref="GroupManager"/> instance encapsulating groups.</param>
		/// <returns><see langword="null"/> if there are no downstream devices, the destination otherwise.</returns>
		Addressee GetGroup1(GroupManager groupManager);

		/// <summary>
		/// Resolves the nominal destination of the group 2 splitter.
		/// </summary>
		/// <param name="groupManager">The <see cref="GroupManager"/> instance encapsulating groups.</param>
		/// <returns><see langword="null"/> if there are no downstream devices, the destination otherwise.</returns>
		Addressee GetGroup2(GroupManager groupManager);

		/// <summary>
		/// Resolves the nominal destination of the group 3 splitter.
		/// </summary>
		/// <param name="groupManager">The <see cref="GroupManager"/> instance encapsulating groups.</param>
		/// <returns><see langword="null"/> if there are no downstream devices, the destination otherwise.</returns>
		Addressee GetGroup3(GroupManager groupManager);

		/// <summary>
		/// Resolves the session associated with this response.
		/// </summary>
		/// <param name="sessionManager">The session manager. It contains all sessions.</param>
		IStatusSession GetSession(SessionManager sessionManager);
	}

	/// <summary>
	/// This interface is common to requests that read a contiguous range of registers.
	/// from a device.
	/// </summary>
	/// <remarks>
	/// The command supplies the number of the first register and the number of registers requested.
	/// </remarks>
	public interface IRegisterRangeCommand {

		/// <summary>
		/// Gets the length of the range.
		/// </summary>
		RegisterRangeLength RangeLength { get; }

		/// <summary>
		/// Gets offset of the range of registers requested.
		/// </summary>
		uint RegisterRangeOffset { get; }
	}

	/// <summary>
	/// Represents a register value that can be read or written over a TriaLink.
	/// </summary>
	public interface IRegisterCommand {

		/// <summary>
		/// Gets the register offsets.
		/// </summary>
		/// <returns>The register offsets.</returns>
		ushort[] GetRegisterOffsets();
	}

	/// <summary>
	/// This interface is common to application-to-device request.
	/// </summary>
	/// <remarks>
	/// While defining a response type, the request may initiate source address and source
	/// port properties of the response identically.
	/// </remarks>
	public interface IServiceRequest {

		/// <summary>
		/// The unique group identifier of the source that issued this request.
		/// </summary>
		byte Source { get; }

		/// <summary>
		/// Gets the numerical value corresponding to the command byte for this request.
		/// </summary>
		ServiceRequestCommand RequestCommand { get; }
	}

	/// <summary>
	/// This interface is common to TriaLink subscription related requests and responses. 
	/// </summary>
	public interface ISubscriptionCommand {

		/// <summary>
		/// The subscription ID.
		/// </summary>
		byte SubscriptionId { get; }
	}

	/// <summary>
	/// This interface is common to <see cref="ISubscribeRequest"/> instances and
	/// <see cref="ISubscribeResponse"/> instances.
	/// </summary>
	public interface ISubscribeCommand : ISubscriptionCommand {

		/// <summary>
		/// Gets the register offset of the timestamp register in the remote publication.
		/// This is the register offset in the other device.
		/// </summary>
		uint SubscribeTimestampRegisterOffset { get; }

		/// <summary>
		/// Gets the register offsets to subscribe to.
		///	</summary>
		/// <returns>Register offsets to subscribe to.</returns>
		uint[] GetSubscribeRegisterOffsets();
	}

	/// <summary>
	/// Describes a value of a certain type for use in Tam expressions.
	/// </summary>
	[ComVisible(false), CLSCompliant(false)]
	public interface ITamInt : IComparable, IFormattable, IConvertible {

		/// <summary>
		/// Gets the width in bits of this <see cref="ITamInt"/>.
		/// </summary>
		byte Width { get; }

		/// <summary>
		/// Gets the value of this <see cref="ITamInt"/> as an integer.
		/// </summary>
		int AsInt32 { get; set; }

		/// <summary>
		/// Gets the underlying data of of this <see cref="ITamInt"/>.
		/// </summary>
		uint BitData { get; set; }

		/// <summary>
		/// Gets the mask (bit zero at position 0) determining the bits
		/// that are significant for the value of this tamvalue.
		/// </summary>
		uint Mask { get; }
	}

	/// <summary>
	/// Describes commands for positioning systems consisting of TriaLink devices.
	/// </summary>
	[Description("Identifiers for isochronous and service packets.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum Command {

		/// <summary>
		/// No operation.
		/// </summary>
		[Description("No operation.")]
		NoOperation = 0x00,

		/// <summary>
		/// The identifier for clocked data exchange with subscribed software
		/// instances.
		/// </summary>
		[Description("Identifier for isochronous packets.")]
		SendSubscriptionValues = 0x01,

		/// <summary>
		/// The identifier for cyclic 3rd order stream values.
		/// </summary>
		[Description("cyclic 3rd order stream values.")]
		Stream3rdOrderValues = 0x03,

		/// <summary>
		/// The identifier for cyclic 4th order stream values.
		/// </summary>
		[Description("cyclic 4rd order stream values.")]
		Stream4rdOrderValues = 0x04,

		/// <summary>
		/// The identifier for asynchronous reads.
		/// </summary>
		[Description("Identifier for reading values from individual registers.")]
		UriReadRequest = 0x08,
		/// <summary>
		/// The identifier for TasynchronousRead responses.
		/// </summary>
		[Description("Identifier for acknowledging individually read registers.")]
		UriReadResponse = 0x09,

		/// <summary>
		/// The identifier for asynchronous writes.
		/// </summary>
		[Description("Identifier for writing values to individual registers.")]
		UriWriteRequest = 0x0A,
		/// <summary>
		/// The identifier for TasynchronousWrite responses.
		/// </summary>
		[Description("Identifier for acknowledging individually written registers.")]
		UriWriteResponse = 0x0B,

		[Description("Identifier for path planner requests with double precision floating point positions.")]
		MoveDoubleRequest = 0x0C,

		[Description("Identifier for acknowledging path planner requests with double precision floating point positions.")]
		MoveDoubleResponse = 0x0D,

		/// <summary>
		/// The identifier to reset subscriptions.
		/// </summary>
		[Description("Identifier for resetting subscriptions.")]
		ResetSubscriptionsRequest = 0x0E,
		/// <summary>
		/// The identifier for TriaLink service responses that confirm the reset of
		/// subscriptions.
		/// </summary>
		[Description("Identifier for acknowledging reset subscriptions.")]
		ResetSubscriptionsResponse = 0x0F,

		/// <summary>
		/// The identifier for TriaLink service requests for publication.
		/// </summary>
		[Description("Identifier for preparing the publication of isochronous packets.")]
		PublishRequest = 0x10,
		/// <summary>
		/// The identifier for TriaLink service responses to TriaLink publication requests.
		/// </summary>
		[Description("Identifier for acknowledging the preparation of publishing isochronous packets.")]
		PublishResponse = 0x11,

		/// <summary>
		/// The identifier for TriaLink service requests for subscription.
		/// </summary>
		[Description("Identifier for setting up retrieval of isochronous packets.")]
		SubscribeRequest = 0x12,
		/// <summary>
		/// The identifier for TriaLink service responses to TriaLink subscription requests.
		/// </summary>
		[Description("Identifier for acknowledging the setup for retrieval of isochronous packets.")]
		SubscribeResponse = 0x13,

		/// <summary>
		/// The identifier for enabling the retrieval of isochronous packets.
		/// </summary>
		[Description("Identifier for enabling the delivery of isochronous packets.")]
		EnableSubscriptionRequest = 0x14,
		[Description("Identifier for acknowledging the enabled delivery of isochronous packets.")]
		EnableSubscriptionResponse = 0x15,

		/// <summary>
		/// The identifier for drive state machine requests/responses
		/// </summary>
		[Description("Identifier for controlling drives.")]
		DriveControlRequest = 0x16,
		[Description("Identifier for acknowledging drive control requests.")]
		DriveControlResponse = 0x17,

		/// <summary>
		/// The identifier for axis-specific control requests/responses
		/// </summary>
		[Description("Identifier for preparing axes.")]
		AxisControlRequest = 0x18,
		[Description("Identifier for acknowledging the preparation of axes.")]
		AxisControlResponse = 0x19,

		/// <summary>
		/// The identifier for Tama virtual machine control requests/responses
		/// </summary>
		[Description("Identifier for controlling the Tama virtual machine.")]
		TamaControlRequest = 0x1A,

		[Description("Identifier for acknowledge Tama virtual machine control requests.")]
		TamaControlResponse = 0x1B,

		/// <summary>
		/// The identifier for path planner requests with single precision floating point positions.
		/// </summary>
		[Description("Identifier for commanding moves with float or Float40 typed positions.")]
		MoveFloatRequest = 0x1C,

		[Description("Identifier for acknowledging move commands with float or Float40 typed positions.")]
		MoveFloatResponse = 0x1D,

		/// <summary>
		/// The identifier for test-signal-generator control requests/responses
		/// </summary>
		[Description("Identifier for controlling the test signal generator.")]
		TestSignalRequest = 0x1E,

		[Description("Identifier for acknowledging requests to the test signal generator.")]
		TestSignalResponse = 0x1F,

		/// <summary>
		/// The identifier for TriaLink register read request.
		/// </summary>
		[Description("Identifier for requests for reading individual registers.")]
		ReadRegisterRequest = 0x20,
		/// <summary>
		/// The identifier for responses to TriaLink register read requests.
		/// </summary>
		[Description("Identifier for delivering individual register values.")]
		ReadRegisterResponse = 0x21,

		/// <summary>
		/// The identifier for TriaLink register write request.
		/// </summary>
		[Description("Identifier for writing values to individual registers.")]
		WriteRegisterRequest = 0x22,
		/// <summary>
		/// The identifier for response to TriaLink register write request.
		/// </summary>
		[Description("Identifier for acknowledging individually written registers.")]
		WriteRegisterResponse = 0x23,

		/// <summary>
		/// The identifier for TriaLink register range read request.
		/// </summary>
		[Description("Identifier for requests for reading a range of registers.")]
		ReadRegisterRangeRequest = 0x24,
		/// <summary>
		/// The identifier for response to TriaLink register range read request.
		/// </summary>
		[Description("Identifier for delivering a range of register values.")]
		ReadRegisterRangeResponse = 0x25,

		/// <summary>
		/// The identifier for TriaLink register range write request.
		/// </summary>
		[Description("Identifier for writing values to a range of registers.")]
		WriteRegisterRangeRequest = 0x26,
		/// <summary>
		/// The identifier for response to TriaLink register range write request.
		/// </summary>
		[Description("Identifier for acknowledging written register ranges.")]
		WriteRegisterRangeResponse = 0x27,

		/// <summary>
		/// The identifier for TriaLink checksum read out.
		/// </summary>
		[Description("Identifier for requesting checksums.")]
		[Browsable(false)]
		[Obsolete("Read the desired registers and calculate an MD5 checksum.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GetChecksumRequest = 0x28,
		/// <summary>
		/// The identifier for the TriaLink checksum response.
		/// </summary>
		[Description("Identifier for delivering checksums.")]
		[Browsable(false)]
		[Obsolete("Read the desired registers and calculate an MD5 checksum.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GetChecksumResponse = 0x29,

		/// <summary>
		/// The identifier for read/write requests for the embedded read/writeable firmware
		/// image of the host device.
		/// </summary>
		[Description("Identifier for controlling the firmware.")]
		FirmwareControlRequest = 0x30,
		/// <summary>
		/// The identifier for response to firmware read/write requests indicating the status of the command executed.
		/// </summary>
		[Description("Identifier for acknowledging requests for controlling the firmware.")]
		FirmwareStatusResponse = 0x31,
		/// <summary>
		/// The identifier for the read firmware request.
		/// </summary>
		[Description("Identifier for requesting firmware binary code.")]
		ReadFirmwareRangeRequest = 0x32,
		/// <summary>
		/// The identifier for the read firmware response.
		/// </summary>
		[Description("Identifier for delivering firmware binary code.")]
		ReadFirmwareRangeResponse = 0x33,
		/// <summary>
		/// The identifier for the write firmware request.
		/// </summary>
		[Description("Identifier for programming firmware binary code.")]
		WriteFirmwareRangeRequest = 0x34,
		/// <summary>
		/// The identifier for the write firmware response.
		/// </summary>
		[Description("Identifier for acknowledging the programming of firmware binary code.")]
		WriteFirmwareRangeResponse = 0x35,

		/// <summary>
		/// The identifier for the read identification request.
		/// </summary>
		[Description("Identifier for requesting device identifications.")]
		ReadIdentificationRequest = 0x40,
		/// <summary>
		/// The identifier for the read identification response.
		/// </summary>
		[Description("Identifier for delivering device identifications.")]
		ReadIdentificationResponse = 0x41,

		/// <summary>
		/// The identifier for TriaLink time update requests.
		/// </summary>
		[Description("Identifier for time update requests.")]
		TimeUpdateRequest = 0x42,

		/// <summary>
		/// The identifier for control startup requests.
		///	</summary>
		[Description("Identifier for control startup requests.")]
		ControlStartupRequest = 0x50,
		/// <summary>
		/// The identifier for control startup responses.
		///	</summary>
		[Description("Identifier for control startup responses.")]
		ControlStartupResponse = 0x51,

		/// <summary>
		/// The identifier for control statistics requests.
		///	</summary>
		[Description("Identifier for control statistics requests.")]
		ControlStatisticsRequest = 0x60,
		/// <summary>
		/// The identifier for control statistics responses.
		///	</summary>
		[Description("Identifier for control statistics responses.")]
		ControlStatisticsResponse = 0x61,

		/// <summary>
		/// The identifier for TriaLink address control requests.
		///	</summary>
		[Description("Identifier for address control requests.")]
		AddressControlRequest = 0x62,
		/// <summary>
		/// The identifier for TriaLink address control responses.
		///	</summary>
		[Description("Identifier for address control responses.")]
		AddressControlResponse = 0x63,

		/// <summary>
		/// The identifier for TriaLink ip tunnel requests.
		///	</summary>
		[Description("Identifier for Ethernet over Tria-Link requests.")]
		IPTunnelRequest = 0x70,
		/// <summary>
		/// The identifier for TriaLink ip tunnel responses.
		///	</summary>
		[Description("Identifier for Ethernet over Tria-Link responses.")]
		IPTunnelResponse = 0x71,
	}

	/// <summary>
	/// Command for drive-center test signal generator.
	/// </summary>
	[Description("Test signal generator command.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum CurrentControllerTestSignalCommand {

		/// <summary>
		/// No command.
		/// </summary>
		[Description("No command.")]
		NoCommand = 0,

		/// <summary>
		/// Activate the test signal generator.
		/// </summary>
		[Description("Activate the test signal generator.")]
		SignalActive = 1,

		/// <summary>
		/// Stop the test signal generator.
		/// </summary>
		[Description("Stop the test signal generator.")]
		Stop = 2,

		/// <summary>
		/// Activate the test signal generator in the mode PWM vector modulation.
		/// </summary>
		[Description("Activate the test signal generator in the mode PWM vector modulation.")]
		PwmVectorModulationActive = 3,

		/// <summary>
		/// Activate the test signal generator in the mode PWM vector rotation.
		/// </summary>
		[Description("Activate the test signal generator in the mode PWM vector rotation.")]
		PwmVectorRotationActive = 4
	}

	/// <summary>
	/// Events used for the device state machine of the device logic.
	/// </summary>
	[Description("Events for the device state machine.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum DeviceEvent {

		/// <summary>
		/// No event.
		/// </summary>
		[Description("No event.")]
		None = 0,

		/// <summary>
		/// Event when initialization of the device is done.
		/// </summary>
		[Description("Event when initialization of the device is done.")]
		InitDone = 1,

		/// <summary>
		/// Requires setting motor's base configuration.
		/// </summary>
		[Description("Event for setting motor base configuration.")]
		SetMotorConfiguration = 2,
		
		/// <summary>
		/// Power switch on, if not switched on.
		/// </summary>
		[Description("Event for power bridge switch on.")]
		SwitchOn = 3,
		
		/// <summary>
		/// Power switch off, if not switched off.
		/// </summary>
		[Description("Event for power bridge switch off.")]
		SwitchOff = 4,
		
		/// <summary>
		/// Emergency event from safety requires fault with stop and off action.
		/// </summary>
		[Description("Event for fault with stop and power off action.")]
		FaultStopOff = 5,
		
		/// <summary>
		/// Emergency event from safety requires fault with off action.
		/// </summary>
		[Description("Event for fault with power off action.")]
		FaultOff = 6,
		
		/// <summary>
		/// Reset fault.
		/// </summary>
		[Description("Event for reset of fault condition.")]
		ResetFault = 7,
		
		/// <summary>
		/// Stop all axes.
		/// </summary>
		[Description("Event which stops all axes.")]
		StopAllAxes = 8,

		/// <summary>
		/// Stop and disable all axes.
		/// </summary>
		[Description("Event which stops and disables all axes.")]
		StopDisableAllAxes = 9,

		/// <summary>
		/// Disable all axes.
		/// </summary>
		[Description("Event which disables all axes.")]
		DisableAllAxes = 10,

		/// <summary>
		/// Reboot drive.
		/// </summary>
		[Description("Event which reboots the drive.")]
		Reboot = 11
	}

	/// <summary>
	/// Type of the drive emergency stop command.
	/// </summary>
	[Description("Type of the drive emergency stop command.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum DriveStopCommand {

		/// <summary>
		/// No drive emergency stop.
		/// </summary>
		[Description("No drive emergency stop.")]
		None = 0,

		/// <summary>
		/// Execute an emergency stop for all axes.
		/// </summary>
		[Description("Execute an emergency stop for all axes.")]
		StopAllAxes = 1,

		/// <summary>
		/// Execute an emergency stop for and disable all axes.
		/// </summary>
		[Description("Execute an emergency stop for and disable all axes.")]
		StopDisableAllAxes = 2
	}

	/// <summary>
	/// Enumeration of the device state machine
	/// </summary>
	[Description("Defines the states of the device state machine.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum DeviceState {

		/// <summary>
		/// Starting up Software, Initialization and self-test Software.
		/// </summary>
		[Description("Starting up the software, initialization and self-test software.")]
		StartUp = -1,

		/// <summary>
		/// Software and Hardware ready to change mode but no High Voltage is applied.
		/// </summary>
		[Description("Software and Hardware ready to change mode but power on is not possible.")]
		NotReadyToSwitchOn = 0,

		/// <summary>
		/// Software and Hardware ready to change mode or High Voltage on.
		/// </summary>
		[Description("Software and Hardware ready to change mode or switch power on.")]
		ReadyToSwitchOn = 1,

		/// <summary>
		/// Drive is operating, high voltage is applied to the drive.
		/// </summary>
		[Description("Drive is operating, high Voltage is applied to the drive. For some devices, this state is equal to the ReadyToSwitchOn state.")]
		Operational = 2,

		/// <summary>
		/// A fault reaction is active.
		/// </summary>
		[Description("A fault reaction is in progress.")]
		FaultReactionActive = 3,

		/// <summary>
		/// A fault is pending.
		/// </summary>
		[Description("A fault is pending to reset.")]
		FaultPending = 4
	}

	/// <summary>
	/// Error identification for device.
	/// </summary>
	[Description("Error identification for the device.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum DeviceErrorIdentification {
		/// <summary>
		/// No error encountered.
		/// </summary>
		[Description("No errors encountered.")]
		None = 0,

		/// <summary>
		/// Device is no longer in phase-lock with the Tria-Link.
		/// </summary>
		[Description("The device is no longer in phase-lock with the Tria-Link.")]
		[Browsable(false), Obsolete("Renamed to LinkNotReady"), EditorBrowsable(EditorBrowsableState.Never)]
		PllNotLocked = 0x1,

		/// <summary>
		/// Device is no longer in phase-lock with the Tria-Link.
		/// </summary>
		[Description("The device is no longer in phase-lock with the Tria-Link.")]
		[Browsable(false), Obsolete("Renamed to LinkNotReady"), EditorBrowsable(EditorBrowsableState.Never)]
		LinkPllNotLocked = 0x1,

		/// <summary>
		/// The device is not ready to communicate with its peers.
		/// </summary>
		[Description("The device isn't synchronized with its real-time link.")]
		LinkNotReady = 0x1,

		/// <summary>
		/// Limit of the computing time is exceeded.
		/// </summary>
		[Description("The limit of the computing time is exceeded.")]
		ComputingTime = 0x02,

		/// <summary>
		/// I2t limit of the motor or the drive is exceeded.
		/// </summary>
		[Description("The I2t limit of the motor or drive is exceeded. This error only occurs for drive-type devices.")]
		I2tLimitMotorOrDrive = 0x03,

		/// <summary>
		/// Limit of the current vector is exceeded.
		/// </summary>
		[Description("The limit of the current vector is exceeded. This error only occurs for drive-type devices.")]
		CurrentLimitMotorOrDrive = 0x04,

		/// <summary>
		/// DC bus voltage below or above limits.
		/// </summary>
		[Description("The DC-bus voltage is out of range. This error only occurs for drive-type devices.")]
		DCBusVoltageOutOfRange = 0x05,

		/// <summary>
		/// Name only.
		/// </summary>
		[Description("The item has been renamed to DCBusVoltageOutOfRange.")]
		[Browsable(false), Obsolete("Renamed to DCBusVoltageOutOfRange"), EditorBrowsable(EditorBrowsableState.Never)]
		BridgeVoltageOutOfRange = 0x05,

		/// <summary>
		/// Limit of the DC bus current is exceeded.
		/// </summary>
		[Description("The limit of the DC-bus current is exceeded. Also reported by old drive firmware when the mid voltage is out of range.")]
		DCBusOverCurrentLimit = 0x06,

		/// <summary>
		/// Name only.
		/// </summary>
		[Description("The item has been renamed to DCBusOverCurrentLimit.")]
		[Browsable(false), Obsolete("Renamed to DCBusOverCurrentLimit"), EditorBrowsable(EditorBrowsableState.Never)]
		BridgeOverCurrentLimit = 0x06,

		/// <summary>
		/// Name only.
		/// </summary>
		[Description("The item has been renamed to DCBusOverCurrentLimit.")]
		[Browsable(false), Obsolete("Renamed to DCBusOverCurrentLimit."), EditorBrowsable(EditorBrowsableState.Never)]
		OverCurrentOrMidVoltageError = 0x06,

		/// <summary>
		/// Limit of a temperature is exceeded.
		/// </summary>
		[Description("The limit of a temperature is exceeded.")]
		TemperatureLimit = 0x07,

		/// <summary>
		/// Voltage below or above limits.
		/// </summary>
		[Description("At least one operating voltage is out of range.")]
		VoltageOutOfRange = 0x08,

		/// <summary>
		/// External error is triggered.
		/// </summary>
		[Description("The external error is triggered.")]
		ExternalError = 0x09,

		/// <summary>
		/// Running Tama without valid Tama Application error.
		/// </summary>
		[Description("Running Tama without valid Tama code error.")]
		NoValidTamaCodeAvailable = 0x0A,

		/// <summary>
		/// Persistent parameters not compatible with running firmware.
		/// </summary>
		[Description("Persistent parameters are not compatible with running firmware.")]
		InvalidPersistentParameters = 0x0B,

		/// <summary>
		/// While executing Tama program the program memory became full during heap allocation. Memory is
		/// typically allocated on the heap when creating new instances of reference types, including arrays.
		/// </summary>
		[Description("While executing a Tama program, the program memory became full during heap allocation. Memory is typically allocated on the heap when creating new instances of reference types, including arrays.")]
		TamaOutOfMemory = 0x0C,

		/// <summary>
		/// While executing Tama program an attempt was made to divide by zero.
		/// </summary>
		[Description("While executing a Tama program, an attempt was made to divide by zero.")]
		TamaDivisionByZero = 0x0D,

		/// <summary>
		/// While executing Tama program an object property was requested but there was a null reference.
		/// </summary>
		[Description("While executing a Tama program, an object property was requested, but there was a null reference.")]
		TamaNullReference = 0x0E,

		/// <summary>
		/// While executing Tama program an array element index was outside the range of the array.
		/// </summary>
		[Description("While executing a Tama program, an array element index was outside the range of the array.")]
		TamaIndexOutOfRange = 0x0F,

		/// <summary>
		/// While executing Tama program Tama program state was corrupted.
		/// This value is returned when an unknown operation code is encountered.
		/// </summary>
		[Description("While executing a Tama program, Tama program state was corrupted. This value is returned when an unknown operation code is encountered.")]
		TamaCorruptedState = 0x10,

		/// <summary>
		/// Hardware monitor on device is not running.
		/// </summary>
		[Description("Hardware monitor on the device is not running.")]
		MonitorIsNotRunning = 0x11,

		/// <summary>
		/// EEPROM data are not consistent.
		/// </summary>
		[Description("EEPROM data are not consistent.")]
		InvalidEepromData = 0x12,

		/// <summary>
		/// EEPROM write data is not possible.
		/// </summary>
		[Description("EEPROM write data is not possible.")]
		EepromWriteOperationFailed = 0x13,

		/// <summary>
		/// SafeTorqueOff (STO) is active.
		/// </summary>
		[Description("SafeTorqueOff (STO) is active.")]
		SafeTorqueOffActiveWarning = 0x14,

		/// <summary>
		/// SafeTorqueOff (STO) safe mode due to inconsistent channels detected (only one contact is closed).
		/// </summary>
		[Description("SafeTorqueOff (STO) safe mode due to inconsistent channels detected (only one contact is closed).")]
		SafeTorqueOffInconsistent = 0x15,

		/// <summary>
		/// SafeTorqueOff (STO) safe mode due to a Startup test failure. As of TSD firmware release 6.9.0, this error is shown as SafeTorqueOffSafeMode with details in the log. 
		/// </summary>
		[Description("SafeTorqueOff (STO) safe mode due to a Startup test failure. As of TSD firmware release 6.9.0, this error is shown as SafeTorqueOffSafeMode with details in the log. ")]
		SafeTorqueOffStartupTestFailure = 0x16,

		/// <summary>
		/// SafeTorqueOff (STO) safe mode due to a Pulse-Test failure. As of TSD firmware release 6.9.0, this error is shown as SafeTorqueOffSafeMode with details in the log. 
		/// </summary>
		[Description("SafeTorqueOff (STO) safe mode due to a Pulse-Test failure. As of TSD firmware release 6.9.0, this error is shown as SafeTorqueOffSafeMode with details in the log. ")]
		[Browsable(false), Obsolete("As of TSD firmware release 6.9.0, this error is shown as SafeTorqueOffSafeMode with details in the log."), EditorBrowsable(EditorBrowsableState.Never)]
		SafeTorqueOffPulseTestFailure = 0x17,

		/// <summary>
		/// SafeTorqueOff (STO) safe mode due to any safe mode reason. Up to TSD firmware release 6.9.0, this error was used for SafeTorqueOffPulseTestFailure. 
		/// </summary>
		[Description("SafeTorqueOff (STO) safe mode due to any safe mode reason. Up to TSD firmware release 6.9.0, this error was used for SafeTorqueOffPulseTestFailure. ")]
		SafeTorqueOffSafeMode = 0x17,

		/// <summary>
		/// SafeTorqueOff (STO) safe mode due to Temperature or voltage limit on safety Monitor. As of TSD firmware release 6.9.0, this error is shown as SafeTorqueOffSafeMode with details in the log. 
		/// </summary>
		[Description("SafeTorqueOff (STO) safe mode due to Temperature or voltage limit on safety Monitor. As of TSD firmware release 6.9.0, this error is shown as SafeTorqueOffSafeMode with details in the log. ")]
		SafeTorqueOffVoltOrTempLimit = 0x18,

		/// <summary>
		/// A short (phase-to-phase or phase-to-earth) was detected in PWM during bridge power-up.
		/// </summary>
		[Description("A short (phase-to-phase or phase-to-earth) was detected in PWM during bridge power-up.")]
		PhaseShort = 0x19,

		/// <summary>
		/// Mid Voltage outside safety limits.
		/// </summary>
		[Description("The mid voltage is out of range.")]
		MidVoltageOutOfRange = 0x1A,

		/// <summary>
		/// Power supply or brake error. Not all power lines available or line disturbance or brake issues.
		/// </summary>
		[Description("Power supply or brake is not OK. Not all power lines available or line disturbance or brake issues.")]
		PowerSupplyOrBrakeNotOk = 0x1B,

		/// <summary>
		/// Command not successful.
		/// </summary>
		[Description("A Command was not successful.")]
		CommandError = 0x1C,

		/// <summary>
		/// Unknown or inconsistent Parameter.
		/// </summary>
		[Description("Found an unknown or inconsistent Parameter.")]
		ParameterError = 0x1D,

		/// <summary>
		/// Error boot (see error message for details)
		/// </summary>
		[Description("Error during boot. Check errorMessage for details.")]
		BootError = 0x1E,

		/// <summary>
		/// The life control of the device timed out.
		/// </summary>
		[Description("The life control of the device timed out.")]
		LifeControlTimeout = 0x1F,

		/// <summary>
		/// The life control of the device timed out while the device was operational.
		/// </summary>
		[Description("The life control of the device timed out while the device was operational.")]
		LifeControlTimeoutInOperational = 0x20,

		/// <summary>
		/// The data of the motor coils were accessed inconsistently. This and the following errors
		/// must be acknowledged while they are active.
		/// </summary>
		[Description("The data of the motor coils were accessed inconsistently.")]
		InconsistentCoilDataAccess = 0x21,

		/// <summary>
		/// An unexpected singularity occurred while the closed loop was initialized.
		/// </summary>
		[Description("An unexpected singularity occurred while the closed loop was initialized.")]
		UnexpectedSingularityInClosedLoopInitialization = 0x22,

		/// <summary>
		/// Same as <see cref="None"/>.
		/// </summary>
		[Browsable(false)]
		NoError = None,

		/// <summary>
		/// The first of the SafeTorqueOff (STO) errors, same as <see cref="SafeTorqueOffActiveWarning"/>.
		/// </summary>
		[Browsable(false)]
		SafeTorqueOffBroken = SafeTorqueOffActiveWarning,

		/// <summary>
		/// The last of the SafeTorqueOff (STO) errors, same as <see cref="SafeTorqueOffVoltOrTempLimit"/>.
		/// </summary>
		[Browsable(false)]
		SafeTorqueOff = SafeTorqueOffVoltOrTempLimit
	}

	/// <summary>
	/// Represents the set of active drive commands.
	/// </summary>
	[Flags]
	public enum DriveControlCommands {

		/// <summary>
		/// No command.
		/// </summary>
		[Description("No command.")]
		None = 0,

		/// <summary>
		/// Executes an emergency stop.
		/// </summary>
		[Description("Executes an emergency stop.")]
		EmergencyStop = 0x01,

		/// <summary>
		/// Resets a drive fault.
		/// </summary>
		[Description("Resets a drive fault.")]
		ResetFault = 0x02,

		/// <summary>
		/// Sets the motor base configuration.
		/// </summary>
		[Description("Sets the motor base configuration.")]
		SetMotorBaseConfiguration = 0x04,

		/// <summary>
		/// Sets the power section switch.
		/// </summary>
		[Description("Sets the power section switch.")]
		SwitchBridgePower = 0x08,

		/// <summary>
		/// Restarts firmware
		/// </summary>
		[Description("Restarts the device firmware.")]
		Restart = 0x10,

		/// <summary>
		/// Same as <see cref="EmergencyStop"/>: stops the drive as the drive stop command tells.
		/// </summary>
		[Browsable(false)]
		DriveStop = EmergencyStop
	}
}
