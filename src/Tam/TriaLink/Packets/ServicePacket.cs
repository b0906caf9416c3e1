/*
 * Builds and decodes TriaLink service packets: arrays of 32-bit words in which word 1 is the
 * service header and words 2 to 7 (Data0 to Data5) carry the payload. In the header, the low byte
 * holds the command code, bits 8 to 15 hold one command-specific parameter (such as the
 * subscription id, axis number or range length), and the upper 16 bits hold the session id. Each
 * internal constructor first lets SessionPacket set up addressing and session, then ORs its
 * command code and fields into the words through the private Fill helpers. A receiver wraps raw
 * words with the public constructor and reads the typed properties. Each explicit CreateResponse
 * starts from the private request-based constructor and reuses the same Fill helpers, so a request
 * and its reply share one bit layout. Register offsets up to 0xFFFF travel as word indexes (the
 * byte offset divided by 4), while larger values (see IsEsiAddress) travel unchanged; every getter
 * reverses this by multiplying by 4.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.TriaLink.Packets {
	/// <summary>
	/// Transports TriaLinkService inquiries and commands.
	/// </summary>
	public sealed class ServicePacket: SessionPacket, IMoveDoubleRequest, IMoveCommand, IAxisCommand, ITrackingRequest,
		IServiceRequest, IResetSubscriptionsRequest, IResetSubscriptionsCommand, IPublishRequest, IPublishCommand,
		ISubscriptionCommand, ISubscribeRequest, ISubscribeCommand, IEnableSubscriptionRequest, IEnableSubscriptionCommand,
		IDriveControlRequest, IDriveControlCommand, IAxisControlRequest, IAxisControlCommand, ITamaControlRequest,
		ITamaControlCommand, IMoveFloatRequest, ITestSignalRequest, ITestSignalCommand, IWriteRegisterRequest,
		IRegisterValueCommand, IRegisterCommand, IRegisterRequest, IWriteRegisterRangeRequest, IRegisterRangeValuesCommand,
		IRegisterRangeCommand, IRegisterRangeRequest, IStartupControlRequest, IStartupControlCommand, IIdentificationRequest,
		IAddressControlRequest, IAddressControlCommand, IResetSubscriptionsResponse, IServiceResponse, ITriaLinkResponse,
		IPublishResponse, ISubscribeResponse, IEnableSubscriptionResponse, ITimedResponse, IDriveControlResponse,
		IAxisControlResponse, ITamaControlResponse, IMoveResponse, ITestSignalResponse, IRegisterResponse,
		IRegisterRangeResponse, IFirmwareStatusResponse, IFirmwareRangeResponse, IStartupControlResponse,
		IIdentificationResponse, IAddressControlResponse, IControlStatisticsResponse, IUriReadRequest, IUriReadResponse,
		IUriWriteRequest, IUriWriteCommand, IUriWriteResponse {

		/// <summary>
		/// Five payload words (Data1 to Data5) follow the first payload word. FillPublishData,
		/// FillSubscribeData and FillRegisterRangeValues reject longer lists with
		/// ArgumentException, and GetPublishRegisterOffsets and GetSubscribeRegisterOffsets always
		/// return exactly this many entries.
		/// </summary>
		public const int MAX_SUBSCRIPTION_REGISTERS = 5;
		/// <summary>
		/// The smallest byte count the firmware range constructor accepts; a null or empty array
		/// fails the same check.
		/// </summary>
		public const int MIN_FIRMWARE_RANGE_LENGTH = 1;
		/// <summary>
		/// 20 bytes are exactly five words packed four bytes each into Data1 to Data5, the room the
		/// firmware range constructor has for data.
		/// </summary>
		public const int MAX_FIRMWARE_RANGE_LENGTH = 20;

		#region construction

		/// <summary>
		/// Reset-subscriptions request: sets the command byte and then ORs one independent Data0
		/// bit per flag (bits 0, 1, 8 and 9), so any combination of the four flags can be sent.
		/// ResetPublications, ResetSubscriptions, OmitOwn and OmitForeign read them back.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			bool resetPublications,
			bool resetSubscriptions,
			bool omitOwn,
			bool omitForeign
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) 
		{
			// constant

			this[1] = (TamValue32)((uint)this[1] | CommandCode.ResetSubscriptionsRequest);

			// headers
			if (resetPublications) {
				// Each flag is a distinct bit and is ORed into Data0, so earlier flags survive and
				// the order of these four tests does not matter.
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.ResetPublications);
			}
			if (resetSubscriptions) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.ResetSubscriptions);
			}
			if (omitOwn) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.OmitOwn);
			}
			if (omitForeign) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.OmitForeign);
			}
		}

		/// <summary>
		/// Publish request: puts the subscription id next to the command code in the header and
		/// then encodes the subscription's destination group address, port, endpoint, speed,
		/// downsampling and the publisher's register offsets. When publish is false,
		/// FillPublishData writes only its count check, so the payload words stay as the base
		/// constructor left them.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			Subscription subscription,
			bool publish
		) : base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// subscription identifier
			FillSubscriptionId(CommandCode.PublishRequest, subscription.Id);

			// common payload
			FillPublishData(
				publish,
				subscription.SubscriberGroup.Address,
				subscription.SubscriberPort,
				subscription.DestinationEndpoint,
				subscription.Speed,
				subscription.Downsampling,
				subscription.Publisher.GetRegisterOffsets()
			);
		}

		/// <summary>
		/// Subscribe or unsubscribe request for one subscriber of a subscription. A null
		/// subscription throws before anything is written.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			Subscription subscription,
			int subscriberIndex,
			bool subscribe
		) : base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			if (subscription == null)
				throw new ArgumentNullException(nameof(subscription));

			// The subscriber is looked up whatever the subscribe flag is, so the index goes
			// through GetSubscriber in both cases.
			var subscriber = subscription.GetSubscriber(subscriberIndex);

			FillSubscriptionId(CommandCode.SubscribeRequest, subscription.Id);

			// When unsubscribing, the timestamp offset is 0 and the offset list is null, so only
			// Data0 is written (with 0) and Data1 to Data5 are left untouched.
			FillSubscribeData(
				subscribe ? subscriber.TimestampRegisterOffset : 0,
				subscribe ? subscriber.GetRegisterOffsets() : null
			);
		}


		/// <summary>
		/// Enable-subscription request: the header carries the subscription id, and FillEnableData
		/// lays out the publication command, trigger level, trigger data type and trigger register.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			byte subscriptionId,
			PublicationCommand publishCommand,
			uint triggerRegisterOffset,
			TriggerDataType triggerDataType,
			TamValue32 triggerLevel
		) : base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// subscription identifier
			FillSubscriptionId(CommandCode.EnableSubscriptionRequest, subscriptionId);

			// additional request data
			FillEnableData(
				publishCommand,
				triggerRegisterOffset,
				triggerDataType,
				triggerLevel
			);
		}

		/// <summary>
		/// Drive control request: FillDriveControlData writes the command byte and the motor base
		/// configuration into the header, and the command flags, stop command and bridge power
		/// switch into Data0 and Data1.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			DriveControlCommands commands,
			DriveStopCommand driveStopCommand,
			MotorBaseConfiguration motorBaseConfiguration,
			BridgePowerSwitch powerSwitch
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// common payload
			FillDriveControlData(
				CommandCode.DriveControlRequest, 
				commands,
				driveStopCommand,
				motorBaseConfiguration,
				powerSwitch
			);
		}

		/// <summary>
		/// Axis control request: FillAxisNumber puts the command and axis number into the header,
		/// and the control flags are ORed unchanged into Data0.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			AxisNumbers axisNumber,
			AxisControlCommands control
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// headers
			FillAxisNumber(
				CommandCode.AxisControlRequest,
				axisNumber
			);
			// common payload
			FillAxisControlData(control);
		}

		/// <summary>
		/// TAMA control request: the command flags go to Data0; the two VM commands and the code
		/// range length share Data1 (see FillTamaControlData).
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			TamaControlCommands commands,
			TamaVMCommand isochronousVMCommand,
			TamaVMCommand asynchronousVMCommand,
			ushort codeRangeLength
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// common payload
			FillTamaControlData(
				CommandCode.TamaControlRequest,
				commands,
				isochronousVMCommand,
				asynchronousVMCommand,
				codeRangeLength
			);
		}

		internal ServicePacket(
			TriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			AxisNumbers axisNumber,
			PathPlannerCommand pathPlannerCommand,
			PathPlannerDirection pathPlannerDirection,
			bool limitTorque,
			float velocity,
			TamValue32 moveValue1,
			TamValue32 moveValue2,
			float acceleration
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// headers
			FillAxisNumber(
				CommandCode.MoveDoubleRequest,
				axisNumber
			);
			// common payload
			FillMoveData(pathPlannerCommand, pathPlannerDirection, limitTorque);
			// Velocity sits in Data1 here, not Data3 as in the float move layout;
			// IMoveDoubleRequest.Velocity reads Data1.
			this[ServiceIndex.Data1] = (TamValue32)velocity;
			this[ServiceIndex.Data2] = moveValue1;
			this[ServiceIndex.Data3] = moveValue2;
			this[ServiceIndex.Data4] = (TamValue32)acceleration;
		}

		/// <summary>
		/// Move request with all four values as floats: Data1 moveValue1, Data2 moveValue2, Data3
		/// velocity, Data4 acceleration. The Velocity and Acceleration getters read Data3 and
		/// Data4.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			AxisNumbers axisNumber,
			PathPlannerCommand pathPlannerCommand,
			PathPlannerDirection pathPlannerDirection,
			bool limitTorque,
			float moveValue1,
			float moveValue2,
			float velocity,
			float acceleration
		) : base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// headers
			FillAxisNumber(
				CommandCode.MoveFloatRequest,
				axisNumber
			);
			// common payload
			FillMoveData(pathPlannerCommand, pathPlannerDirection, limitTorque);
			this[ServiceIndex.Data1] = (TamValue32)moveValue1;
			this[ServiceIndex.Data2] = (TamValue32)moveValue2;
			this[ServiceIndex.Data3] = (TamValue32)velocity;
			this[ServiceIndex.Data4] = (TamValue32)acceleration;
			// For a MoveVelocity command with a nonzero velocity, Data1 is overwritten with the
			// velocity, so moveValue1 is not sent and the velocity appears in both Data1 and
			// Data3. Example: MoveVelocity, moveValue1 = 3, velocity = 5 gives Data1 = 5 and Data3
			// = 5. With velocity 0, Data1 keeps moveValue1.
			if (
				pathPlannerCommand == Melbenex.TriaLink.PathPlannerCommand.MoveVelocity &&
				velocity != 0
			) {
				this[ServiceIndex.Data1] = (TamValue32)velocity;
			}
		}

		/// <summary>
		/// Current-controller test signal request: the axis goes in the header, and
		/// FillTestSignalData spreads the command, frequency, amplitude and the frame and wait
		/// sizes over Data0 to Data3.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			AxisNumbers axisNumber,
			CurrentControllerTestSignalCommand testSignalCommand,
			float frequency,
			float amplitude,
			ushort frameSize,
			ushort waitSize
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// headers
			FillAxisNumber(
				CommandCode.TestSignalRequest, 
				axisNumber
			);
			// common payload
			FillTestSignalData(
				testSignalCommand,
				frequency,
				amplitude,
				frameSize,
				waitSize
			);
		}

		/// <summary>
		/// Register read request for four byte offsets. FillRegisterOffsetData stores each as a
		/// 16-bit word index, two per payload word.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			ushort registerOffset0,
			ushort registerOffset1,
			ushort registerOffset2,
			ushort registerOffset3
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// common payload
			FillRegisterOffsetData(
				CommandCode.RegisterRequest,
				registerOffset0,
				registerOffset1,
				registerOffset2,
				registerOffset3
			);
		}

		/// <summary>
		/// Register write request: the same four packed offsets in Data0 and Data1, followed by the
		/// four values in Data2 to Data5, so offset i pairs with value i.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			ushort registerOffset0,
			ushort registerOffset1,
			ushort registerOffset2,
			ushort registerOffset3,
			TamValue32 registerValue0,
			TamValue32 registerValue1,
			TamValue32 registerValue2,
			TamValue32 registerValue3

		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			)
		{
			// common payload
			FillRegisterOffsetData(
				CommandCode.RegisterValueRequest,
				registerOffset0,
				registerOffset1,
				registerOffset2,
				registerOffset3
			);

			// The values are written after the offsets; the two helpers touch disjoint words, so
			// this order is not needed for correctness.
			FillRegisterValueData(
				registerValue0,
				registerValue1,
				registerValue2,
				registerValue3
			);
		}

		/// <summary>
		/// Register range read request: the length goes into header bits 8 to 15 and the start
		/// offset into Data0.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			RegisterRangeLength rangeLength,
			uint registerRangeOffset
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// common payload
			FillRegisterRangeData(
				CommandCode.RegisterRangeRequest,
				rangeLength,
				registerRangeOffset
			);
		}

		/// <summary>
		/// Register range write request: the range length comes from the number of values, so the
		/// header length and the values written always agree.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			uint registerRangeOffset,
			params TamValue32[] registerRangeValues
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// common payload
			FillRegisterRangeData(
				CommandCode.RegisterRangeValuesRequest,
				(RegisterRangeLength)registerRangeValues.Length,
				registerRangeOffset
			);
			// This runs after the header and Data0 are already written; with more than five values
			// it throws, so the constructor fails and no packet is returned.
			FillRegisterRangeValues(registerRangeValues);
		}

		/// <summary>
		/// Firmware control request. Delete takes precedence: when delete is set, enable and verify
		/// are not encoded at all. Data0 bit 2 is delete, bit 1 enable, bit 0 verify, bits 3 and 4
		/// the addressed firmware. Data1 carries the image byte size.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			bool delete,
			bool enable,
			bool verify,
			int addressedFirmware,
			uint imageByteSize
		) :
			base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// headers
			this[1] = (TamValue32)((uint)this[1] | CommandCode.FirmwareControlRequest);
			// common payload
			// firmware control bits
			if (delete) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.FirmwareDelete);
			}
			else {
				if (enable) {
					this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.FirmwareEnable);
				}
				if (verify) {
					this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.FirmwareVerify);
				}
			}
			// The addressed firmware is shifted to bit 3 and masked with 0x18, so only its two low
			// bits survive. Example: 2 gives 0x10; 5 gives 0x28, which masks to 0x08 and reads
			// back as 1.
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] |
				((uint)(addressedFirmware << Data0Offset.AddressedFirmwareCtrl) & 
				Data0Mask.AddressedFirmwareCtrl));
			this[ServiceIndex.Data1] = (TamValue32)imageByteSize;
		}

		/// <summary>
		/// Firmware range request carrying 1 to 20 raw bytes. The byte count goes into the header
		/// next to the command, the 24-bit range offset and the two-bit addressed firmware go into
		/// Data0, and the bytes themselves fill Data1 onward.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			uint rangeOffset,
			byte[] byteRange,
			int addressedFirmware
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// The null test comes first, so a null array is reported as an ArgumentException and
			// never reaches Length.
			if (byteRange == null || byteRange.Length < MIN_FIRMWARE_RANGE_LENGTH)
				throw new ArgumentException(
					"Firmware code range must contain at least 1 data byte",
					nameof(byteRange)
				);
			// Anything over 20 bytes would not fit in Data1 to Data5.
			if (byteRange.Length > MAX_FIRMWARE_RANGE_LENGTH)
				ArgumentExceptionHelper.ThrowOutOfRange(
					nameof(byteRange),
					byteRange.Length,
					string.Format(
						CultureInfo.InvariantCulture, 
						"Firmware code range must be no longer than {0} data bytes", 
						MAX_FIRMWARE_RANGE_LENGTH
					)
				);

			// headers
			this[1] = (TamValue32)((uint)this[1] |
				CommandCode.FirmwareWriteReadRequest |
				((uint)(byteRange.Length << HeaderOffset.FirmwareRangeLength) & 
					HeaderMask.FirmwareRangeLength));
			// common payload
			// firmware range byte length
			this[ServiceIndex.Data0] = (TamValue32)(
				(rangeOffset & Data0Mask.FirmwareRegisterRange) |
				((uint)(addressedFirmware << Data0Offset.AddressedFirmwareReadWrite) & 
					Data0Mask.AddressedFirmwareReadWrite)
			);
			// firmware range address and data
			uint dataOffset = ServiceIndex.Data1; // index of first data register
			// Packs the bytes four per word, least significant byte first. Example: index 5 gives
			// column Data1 + 1 (that is, Data2) and a shift of 8, so the byte lands in bits 8 to
			// 15 of Data2. GetFirmwareRange reads back with the same column and position
			// arithmetic.
			for (uint index = 0;
				index < (uint)byteRange.Length;
				index++) {
				uint column = dataOffset + index / 4;
				int shift = ((int)(index % 4) << 3);
				int serviceIndex = (int)column;
				this[serviceIndex] = (TamValue32)((uint)this[serviceIndex] | ((uint)byteRange[index] << shift));
			}
		}

		/// <summary>
		/// Physical firmware memory size request: the command code is the only content, and no
		/// payload words are written.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// headers
			this[1] = (TamValue32)((uint)this[1] | CommandCode.FirmwarePhysicalMemorySizeRequest);
		}

		/// <summary>
		/// Startup control request. FillStartupControlData sets the delete, store and load flags,
		/// the settings bits and the four address bytes. When nameTransfer is set, the station name
		/// also goes into Data2 to Data5 and the name-transfer bit tells the reader to decode those
		/// words as a name rather than an MD5 checksum.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			bool delete,
			bool store,
			bool load,
			bool nameTransfer,
			StartupSettings startupSettings
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			)
		{
			// headers
			this[1] = (TamValue32)((uint)this[1] | CommandCode.StartupControlRequest);

			// common payload
			// startup range bits
			FillStartupControlData(delete, store, load, startupSettings);

			// Bit 3 of Data0 decides how the StartupSettings getter decodes Data2 to Data5.
			if (nameTransfer) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsNameTransfer);
			}
			if (nameTransfer) {
				// Writes 16 characters, four per word, least significant byte first. Positions
				// past the end of StationName are padded with '\0', and characters beyond the
				// sixteenth are not sent. Example: "AB" gives Data2 = 0x00004241 and Data3 to
				// Data5 unchanged by the padding.
				for (int index0 = 0; index0 < 4; index0++) {
					for (int index1 = 0; index1 < 4; index1++) {
						int stationNameOffset = index0 * 4 + index1;
						char stationNameCharacter = '\0';
						if (startupSettings.StationName.Length > stationNameOffset) {
							stationNameCharacter = startupSettings.StationName[
								stationNameOffset];
						}
						// The literal 4 is the index of Data2, the word where the StartupSettings
						// getter starts reading the name.
						int serviceIndex = 4 + index0;
						this[serviceIndex] = (TamValue32)((uint)this[serviceIndex] | ((uint)stationNameCharacter << (8 * index1)));
					}
				}
			}
		}

		/// <summary>
		/// Address control request. FillAddressControlData writes the command and subcommand into
		/// the header, the hardware id into Data0, the unique device id into Data1 to Data3 and
		/// Data5, and the address and sub-bus into Data4.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			AddressControlCommand command,
			uint hardwareId,
			UniqueDeviceId uniqueDeviceId,
			Byte address,
			SubBus subordinateBus
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// common payload
			FillAddressControlData(
				command,
				hardwareId,
				uniqueDeviceId,
				address,
				subordinateBus
			);
		}

		/// <summary>
		/// Control statistics request: the statistic selector goes in header bits 8 to 15, the
		/// reset flag in Data0 bit 0, and the bus in Data0 bits 8 and 9. GetStatisticsCount decodes
		/// the counters of the reply.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			StatisticSelector statisticSelector,
			bool resetStatistics,
			SubBus bus
		) 
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			// constant
			this[1] = (TamValue32)((uint)this[1] |
				(CommandCode.ControlStatisticsRequest |
				(((uint)statisticSelector << HeaderOffset.ControlStatisticsCommand) & 
					HeaderMask.ControlStatistics)));

			// Bit 0 of Data0 is the same bit that ResetPublications, VerifyFirmware and
			// IsStartupRangeDeleted read; only the command code tells which meaning applies.
			if (resetStatistics)
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.DeleteStatistics);
			
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] |
				(((uint)bus << Data0Offset.Bus) & Data0Mask.Bus));
		}

		/// <summary>
		/// Creates a service packet from raw data.
		/// </summary>
		/// <param name="packetData">32-bit sequence to be interpreted as a TriaLink
		/// packet.</param>
		public ServicePacket(TamValue32[] packetData)
			: base(packetData) { }

		/// <summary>
		/// Used only by the CreateResponse methods: the base builds a reply from the request with
		/// the responder's source address and port, and each caller then ORs its response command
		/// and payload into the result.
		/// </summary>
		private ServicePacket(
			SessionPacket request,
			byte sourceAddress,
			Port sourcePort
		)
			: base(request, sourceAddress, sourcePort) { }

        #endregion

        #region service data readers/writers

		/// <summary>
		/// Service command codes.
		/// </summary>
		private static class CommandCode {
			/// <summary>
			/// Every code fits in the low header byte (HeaderMask.Command). Most requests are even
			/// and their responses are the next odd number, for example PublishRequest 16 and
			/// PublishResponse 17.
			/// </summary>
			public const ushort UriReadRequest = 8;
			public const ushort UriReadResponse = 9;
			public const ushort UriWriteRequest = 10;
			public const ushort MoveDoubleRequest = 12;
			public const ushort ResetSubscriptionsRequest = 14;
			public const ushort ResetSubscriptionsResponse = 15;
			public const ushort PublishRequest = 16;
			public const ushort PublishResponse = 17;
			public const ushort SubscribeRequest = 18;
			public const ushort SubscribeResponse = 19;
			public const ushort EnableSubscriptionRequest = 20;
			public const ushort EnableSubscriptionResponse = 21;
			public const ushort DriveControlRequest = 22;
			public const ushort DriveControlResponse = 23;
			public const ushort AxisControlRequest = 24;
			public const ushort AxisControlResponse = 25;
			public const ushort TamaControlRequest = 26;
			public const ushort TamaControlResponse = 27;
			public const ushort MoveFloatRequest = 28;
			public const ushort MoveFloatResponse = 29;
			public const ushort TestSignalRequest = 30;
			public const ushort TestSignalResponse = 31;
			public const ushort RegisterRequest = 32;
			public const ushort RegisterResponse = 33;
			public const ushort RegisterValueRequest = 34;
			public const ushort RegisterValueResponse = 35;
			public const ushort RegisterRangeRequest = 36;
			public const ushort RegisterRangeResponse = 37;
			public const ushort RegisterRangeValuesRequest = 38;
			public const ushort RegisterRangeValuesResponse = 39;
			public const ushort FirmwareControlRequest = 48;
			public const ushort FirmwareWriteReadRequest = 52;
			public const ushort FirmwarePhysicalMemorySizeRequest = 64;
			public const ushort IdentificationResponse = 65;
			public const ushort StartupControlRequest = 80;
			public const ushort ControlStatisticsRequest = 96;
			public const ushort AddressControlRequest = 98;
		}

		/// <summary>
		/// Masking the low byte with 0xFE ignores bit 0, so command bytes 0x70 and 0x71 both count
		/// as an IP tunnel packet. Header bits above the command byte are ignored. The array must
		/// have at least two words.
		/// </summary>
		public static bool IsIPTunnelPacket(TamValue32[] packet) {
			return ((int)packet[1] & 0xFE) == 0x70;
		}

		/// <summary>
		/// The command is cut to its low byte and the subscription id is placed in bits 8 to 15.
		/// Example: PublishRequest 16 with id 3 ORs 0x0310 into the header. Because it ORs, the two
		/// header bytes must still be clear of other parameters.
		/// </summary>
		private void FillSubscriptionId(ushort command, byte subscriptionId) {
			this[1] = (TamValue32)((uint)this[1] |
				((command & HeaderMask.Command) |
				(((uint)subscriptionId << HeaderOffset.SubscriptionId) & HeaderMask.SubscriptionId)));
		}

		/// <summary>
		/// Encodes a publication. The count check runs even when publish is false, so too many
		/// offsets always throw. When publish is true, Data0 holds the destination address in bits
		/// 0 to 7, the port in bits 8 and 9, the Highspeed10, endpoint and Highspeed5 flags in bits
		/// 13 to 15, and the downsampling in bits 16 to 31. The offsets follow from Data1.
		/// </summary>
		private void FillPublishData(
			bool publish,
			byte subscriptionDestination,
			Port destinationPort,
			TriaLinkEndpointType destinationEndpoint,
			SubscriptionSpeed speed,
			ushort downsampling,
			params uint[] registerOffsets
		) {
			if (registerOffsets.Length > MAX_SUBSCRIPTION_REGISTERS)
				throw new ArgumentException("Too many subscription offsets in publisher", nameof(registerOffsets));

			if (publish) {
				// A plain assignment, so anything written earlier to Data0 is replaced; the flag
				// bits below are ORed on top of it.
				this[ServiceIndex.Data0] = (TamValue32)(
					(subscriptionDestination & Data0Mask.SubscriptionDestination) |
					(((uint)destinationPort << Data0Offset.SubscriptionDestinationType) & Data0Mask.SubscriptionDestinationType) |
					(((uint)downsampling << Data0Offset.Downsampling) & Data0Mask.Downsampling));
				// The endpoint bit is set when the endpoint's numeric value is 0. The
				// DestinationEndpoint getter reports a set bit as TriaLinkEndpointType.One and a
				// clear bit as Two.
				if ((int)destinationEndpoint == 0) {
					this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.DestinationEndpoint);
				}
				// Regular sets neither speed bit, Fast sets only Highspeed5 and SuperFast sets
				// only Highspeed10. The Speed getter tests Highspeed10 first.
				if (speed == SubscriptionSpeed.Fast) {
					this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.Highspeed5);
				}
				if (speed == SubscriptionSpeed.SuperFast) {
					this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.Highspeed10);
				}
				int offsetIndex = 0;
				int packetIndex = ServiceIndex.Data1;
				while (offsetIndex < registerOffsets.Length) {
					uint registerOffset = registerOffsets[offsetIndex++];
					// Offsets up to 0xFFFF become word indexes, and the division truncates, so
					// only multiples of 4 read back unchanged. Example: 0x40 is sent as 0x10 and
					// read back as 0x40, 0x42 also reads back as 0x40, and 0x12345 is sent as it
					// is.
					if (!IsEsiAddress(registerOffset))
						registerOffset /= 4;
					this[packetIndex++] = (TamValue32)registerOffset;
				}
			}
		}

		/// <summary>
		/// Data0 always receives the timestamp offset and the register offsets follow from Data1.
		/// Both go through the same word-index conversion as publish offsets. A null list is
		/// allowed and writes nothing after Data0; this is the unsubscribe case of the subscribe
		/// constructor.
		/// </summary>
		private void FillSubscribeData(uint subscribeTimestampOffset, params uint[] subscribeRegisterOffsets) {
			if (subscribeRegisterOffsets != null && subscribeRegisterOffsets.Length > MAX_SUBSCRIPTION_REGISTERS)
				throw new ArgumentException("Too many subscription offsets", nameof(subscribeRegisterOffsets));

			int packetIndex = ServiceIndex.Data0;
			this[packetIndex++] = (TamValue32)(IsEsiAddress(subscribeTimestampOffset) ?
				subscribeTimestampOffset : subscribeTimestampOffset / 4);
			if (subscribeRegisterOffsets != null) {
				for (int offsetIndex = 0; offsetIndex < subscribeRegisterOffsets.Length; offsetIndex++, packetIndex++) {
					uint registerOffset = subscribeRegisterOffsets[offsetIndex];
					this[packetIndex] = (TamValue32)(IsEsiAddress(registerOffset) ? registerOffset : registerOffset / 4);
				}
			}
		}

		/// <summary>
		/// The publication command is ORed into the low byte of Data0, and Data1 and Data2 are
		/// overwritten with the trigger level and data type. A trigger register above 0xFFFF goes
		/// whole into Data3 and the method returns; otherwise its word index goes into the upper
		/// half of Data0 and Data3 is left as it was.
		/// </summary>
		private void FillEnableData(
			PublicationCommand publishCommand,
			uint triggerRegisterOffset,
			TriggerDataType triggerDataType,
			TamValue32 triggerLevel
		) {
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] |
				((uint)publishCommand & Data0Mask.PublishCommand));
			this[ServiceIndex.Data1] = triggerLevel;
			this[ServiceIndex.Data2] = (TamValue32)((byte)triggerDataType & Data2Mask.TriggerDataType);
			if (IsEsiAddress(triggerRegisterOffset)) {
				this[ServiceIndex.Data3] = (TamValue32)triggerRegisterOffset;
				return;
			}
			// Example: trigger offset 0x80 becomes index 0x20, and 0x00200000 is ORed into Data0.
			// TriggerRegisterOffset multiplies it back to 0x80 when Data3 is zero.
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] |
				((triggerRegisterOffset / 4 << Data0Offset.PublishTriggerRegister) & Data0Mask.PublishTriggerRegister));
		}

		/// <summary>
		/// Data5 holds the acceptance timestamp in drive, axis and move-float replies; the
		/// AcceptanceDate getter reads it back.
		/// </summary>
		private void FillAcceptanceDate(Timestamp acceptanceDate) {
			this[ServiceIndex.Data5] = (TamValue32)acceptanceDate;
		}

		/// <summary>
		/// Shared by the drive control request and its reply. Header: command in bits 0 to 7, motor
		/// base configuration in bits 8 to 15. Data0: the command flags ORed in as they are. Data1:
		/// stop command in bits 0 to 3 and bridge power switch in bit 4. Values wider than their
		/// mask are cut to fit.
		/// </summary>
		private void FillDriveControlData(
			ushort serviceCommand,
			DriveControlCommands commands,
			DriveStopCommand driveStopCommand,
			MotorBaseConfiguration motorBaseConfiguration,
			BridgePowerSwitch powerSwitch
		) {
			this[1] = (TamValue32)((uint)this[1] | (serviceCommand & HeaderMask.Command));
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | (uint)commands);
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				((uint)driveStopCommand & Data1Mask.DriveStopCommand));
			this[1] = (TamValue32)((uint)this[1] |
				(((uint)motorBaseConfiguration << HeaderOffset.MotorBaseConfiguration) & HeaderMask.MotorBaseConfiguration));
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				(((uint)powerSwitch << Data1Offset.BridgePowerSwitch) & Data1Mask.BridgePowerSwitch));
		}

		/// <summary>
		/// The control flags are ORed into Data0 as they are, so the enum's numeric values are the
		/// wire bits; AxisControlCommands reads the whole word back.
		/// </summary>
		private void FillAxisControlData(AxisControlCommands control) {
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | (uint)control);
		}

		/// <summary>
		/// Shared by the TAMA control request and its reply. Data1 holds the isochronous VM command
		/// in bits 0 to 3, the asynchronous one in bits 4 to 7 and the code range length in bits 16
		/// to 31, each masked so that a too-wide value cannot spill into a neighbour.
		/// </summary>
		private void FillTamaControlData(
			ushort serviceCommand,
			TamaControlCommands commands,
			TamaVMCommand isochronousVMCommand,
			TamaVMCommand asynchronousVMCommand,
			ushort codeRangeLength
		) {
			this[1] = (TamValue32)((uint)this[1] | (serviceCommand & HeaderMask.Command));
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | (uint)commands);
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				(((uint)isochronousVMCommand << Data1Offset.IsochronousTamaVMCommand) &
					Data1Mask.StartupSettingsIsochronousTamaVMCommand));
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				(((uint)asynchronousVMCommand << Data1Offset.AsynchronousTamaVMCommand) &
					Data1Mask.StartupSettingsAsynchronousTamaVMCommand));
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				(((uint)codeRangeLength << Data1Offset.TamaCodeRangeLength) & Data1Mask.TamaCodeRangeLength));
		}

		/// <summary>
		/// Data0 layout for moves: path planner command in bits 0 to 7, direction in bits 8 and 9,
		/// torque-limit flag in bit 11. Bit 10 stays unused. Example: command 1, direction 2,
		/// limited gives 0x00000A01.
		/// </summary>
		private void FillMoveData(
			PathPlannerCommand pathPlannerCommand,
			PathPlannerDirection pathPlannerDirection,
			bool limitTorque
		) {
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] |
				(((uint)pathPlannerCommand & Data0Mask.PathPlannerCommand) |
				(((uint)pathPlannerDirection << Data0Offset.PathPlannerDirection) & Data0Mask.PathPlannerDirection) |
				(((limitTorque ? 1u : 0u) << Data0Offset.PathPlannerTorqueLimited) & Data0Mask.PathPlannerTorqueLimited)));
		}

		/// <summary>
		/// The command goes in the low header byte and the axis number in bits 8 to 15, the same
		/// byte other commands use for subscription ids or lengths.
		/// </summary>
		private void FillAxisNumber(ushort command, AxisNumbers axisNumber) {
			this[1] = (TamValue32)((uint)this[1] |
				((command & HeaderMask.Command) |
				(((uint)axisNumber << HeaderOffset.AxisNumber) & HeaderMask.AxisNumber)));
		}

		/// <summary>
		/// Data0 low byte holds the test signal command, Data1 the frequency, Data2 the amplitude,
		/// and Data3 the frame size in its low half and the wait size in its high half. Data1 to
		/// Data3 are assigned, not ORed.
		/// </summary>
		private void FillTestSignalData(
			CurrentControllerTestSignalCommand testSignalCommand,
			float frequency,
			float amplitude,
			ushort frameSize,
			ushort waitSize
		) {
			this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] |
				((uint)testSignalCommand & Data0Mask.TestSignalCommand));
			this[ServiceIndex.Data1] = (TamValue32)frequency;
			this[ServiceIndex.Data2] = (TamValue32)amplitude;
			this[ServiceIndex.Data3] = (TamValue32)(
				(frameSize & Data3Mask.FrameSize) |
				(((uint)waitSize << Data3Offset.WaitSize) & Data3Mask.WaitSize));
		}

		/// <summary>
		/// The range length takes header bits 8 to 15 and the start offset becomes Data0, as a word
		/// index when it is at most 0xFFFF. Example: length 3 at byte offset 0x100 ORs command |
		/// 0x0300 into the header and sets Data0 = 0x40.
		/// </summary>
		private void FillRegisterRangeData(ushort command, RegisterRangeLength rangeLength, uint registerRangeOffset) {
			this[1] = (TamValue32)((uint)this[1] |
				((command & HeaderMask.Command) |
				(((uint)rangeLength << HeaderOffset.RangeLength) & HeaderMask.RangeLength)));
			uint offset;
			if (IsEsiAddress(registerRangeOffset))
				offset = registerRangeOffset;
			else
				offset = registerRangeOffset / 4;
			this[ServiceIndex.Data0] = (TamValue32)offset;
		}

		/// <summary>
		/// Values fill Data1 onward in order; more than five throw before any word is written.
		/// </summary>
		private void FillRegisterRangeValues(params TamValue32[] registerRangeValues) {
			if (registerRangeValues.Length > MAX_SUBSCRIPTION_REGISTERS)
				throw new ArgumentException(
					"Range larger than " + MAX_SUBSCRIPTION_REGISTERS.ToString(CultureInfo.InvariantCulture),
					nameof(registerRangeValues));

			int packetIndex = ServiceIndex.Data1;
			foreach (TamValue32 value in registerRangeValues) {
				this[packetIndex++] = value;
			}
		}

		/// <summary>
		/// Shared by the startup control request and its reply: seven independent Data0 flags, then
		/// four address bytes in Data1 (station in bits 0 to 7, groups 1 to 3 in bits 8 to 15, 16
		/// to 23 and 24 to 31). Each address is masked to eight bits before shifting, so no address
		/// can overwrite its neighbour.
		/// </summary>
		private void FillStartupControlData(
			bool isStartupRangeDeleted,
			bool isStartupActive,
			bool isStartupRangeLoaded,
			StartupSettings startupSettings
		) {
			if (isStartupRangeDeleted) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsDelete);
			}
			if (isStartupActive) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsStore);
			}
			if (isStartupRangeLoaded) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsLoad);
			}
			if (startupSettings.StartAsynchronousTamaVM) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsAsynchronousTamaVMStart);
			}
			if (startupSettings.StartIsochronousTamaVM) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsIsochronousTamaVMStart);
			}
			if (startupSettings.UseLocalClock) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsClockSource);
			}
			if (startupSettings.UseStaticAddresses) {
				this[ServiceIndex.Data0] = (TamValue32)((uint)this[ServiceIndex.Data0] | Data0Mask.StartupSettingsAddressSource);
			}
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				((uint)startupSettings.StationAddress & 0xFF));
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				(((uint)startupSettings.Group1Address & 0xFF) << Data1Offset.StartupSettingsGroup1Address));
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				(((uint)startupSettings.Group2Address & 0xFF) << Data1Offset.StartupSettingsGroup2Address));
			this[ServiceIndex.Data1] = (TamValue32)((uint)this[ServiceIndex.Data1] |
				(((uint)startupSettings.Group3Address & 0xFF) << Data1Offset.StartupSettingsGroup3Address));
		}

		/// <summary>
		/// Header: command 98 and subcommand in bits 8 to 15. The unique device id words go to
		/// Data1, Data2, Data3 and Data5 because Data4 is taken by the station address (bits 0 to
		/// 7) and the sub-bus (bits 8 and 9). The UniqueDeviceId getter reads the words back in
		/// this same order.
		/// </summary>
		private void FillAddressControlData(
			AddressControlCommand addressControlCommand,
			uint hardwareId,
			UniqueDeviceId uniqueDeviceId,
			byte address,
			SubBus subordinateBus
		) {
			this[1] = (TamValue32)((uint)this[1] |
				(CommandCode.AddressControlRequest |
				(((uint)addressControlCommand << HeaderOffset.AddressControlCommand) & HeaderMask.AddressControlCommand)));
			this[ServiceIndex.Data0] = (TamValue32)hardwareId;
			this[ServiceIndex.Data1] = (TamValue32)uniqueDeviceId.Word1;
			this[ServiceIndex.Data2] = (TamValue32)uniqueDeviceId.Word2;
			this[ServiceIndex.Data3] = (TamValue32)uniqueDeviceId.Word3;
			this[ServiceIndex.Data5] = (TamValue32)uniqueDeviceId.Word4;
			this[ServiceIndex.Data4] = (TamValue32)((uint)this[ServiceIndex.Data4] |
				((address & Data4Mask.Address) |
				(((uint)subordinateBus << Data4Offset.Bus) & Data4Mask.Bus)));
		}

		/// <summary>
		/// The 'as' cast yields null both when no session is found and when the found session is
		/// not a ServiceSession.
		/// </summary>
		internal ServiceSession GetSession(SessionManager sessionManager) {
			return sessionManager.FindSession(SessionID) as ServiceSession;
		}

		internal static TamValue32[] CreateMasterAddressIdentificationRequest() {
			// CreatePacket is the base helper that builds a bare raw packet; only the command byte
			// is ORed in afterwards, so the subcommand bits stay as CreatePacket left them.
			var packet = CreatePacket(254, 254, Port.PciUsb, Port.Dsp, TriaLinkEndpointType.One, true, 65535);
			packet[1] = (TamValue32)((uint)packet[1] | CommandCode.AddressControlRequest);
			return packet;
		}

        /// <summary>
        /// Headers of all TriaLink service packages.
        /// </summary>
        internal static class HeaderMask {
			/// <summary>
			/// All per-command header parameters share bits 8 to 15, so reading the wrong parameter
			/// property just reinterprets the same byte; the command byte decides which property
			/// applies.
			/// </summary>
			public const uint Command = 0x000000FF;
			public const uint SubscriptionId = 0x0000FF00;
			public const uint RangeLength = 0x0000FF00;
			public const uint FirmwareRangeLength = 0x0000FF00;
			public const uint MotorBaseConfiguration = 0x0000FF00;
			public const uint AxisNumber = 0x0000FF00;
			public const uint AddressControlCommand = 0x0000FF00;
			public const uint ControlStatistics = 0x0000FF00;
			public const uint SessionId = 0xffff0000;
		}
		/// <summary>
		/// The shift counts that go with HeaderMask. UriReadSuccessFlags places the six-bit URI
		/// validity map from bit 8 of the header.
		/// </summary>
		internal static class HeaderOffset {
			public const int Command = 0;
			public const int SubscriptionId = 8;
			public const int RangeLength = 8;
			public const int FirmwareRangeLength = 8;
			public const int MotorBaseConfiguration = 8;
			public const int AxisNumber = 8;
			public const int AddressControlCommand = 8;
			public const int ControlStatisticsCommand = 8;
			public const int SessionId = 16;
			public const int UriReadSuccessFlags = 8;
		}

		/// <summary>
		/// Words 0 and 1 belong to the packet frame and the service header, so the payload starts
		/// at index 2.
		/// </summary>
		internal static class ServiceIndex {
			public const int Data0 = 2;
			public const int Data1 = 3;
			public const int Data2 = 4;
			public const int Data3 = 5;
			public const int Data4 = 6;
			public const int Data5 = 7;
		}
		/// <summary>
		/// Masks overlap freely because each command interprets Data0 its own way; for example, bit
		/// 0 is ResetPublications, FirmwareVerify, StartupSettingsDelete and DeleteStatistics,
		/// depending on the command.
		/// </summary>
		internal static class Data0Mask {
			public const uint ResetPublications = 0x00000001; // reset command
			public const uint ResetSubscriptions = 0x00000002; // reset command
			public const uint OmitOwn = 0x00000200; // reset command
			public const uint OmitForeign = 0x00000100; // reset command
			public const uint SubscriptionDestination = 0x000000FF;
			public const uint SubscriptionDestinationType = 0x00000300;
			public const uint PublishCommand = 0x000000FF;
			public const uint PublishTriggerRegister = 0xffff0000;
			public const uint RegisterAddress0 = 0x0000FFFF;
			public const uint Highspeed10 = 0x2000;
			public const uint DestinationEndpoint = 0x4000;
			public const uint Highspeed5 = 0x8000;
			public const uint Downsampling = 0xffff0000;
			public const uint RegisterAddress1 = 0xffff0000;
			public const uint FirmwareVerify = 0x00000001;
			public const uint FirmwareEnable = 0x00000002;
			public const uint FirmwareDelete = 0x00000004;
			public const uint AddressedFirmwareCtrl = 0x00000018;
			public const uint AddressedFirmwareReadWrite = 0xC0000000;
			public const uint FirmwareRegisterRange = 0x00FFFFFF;
			public const uint PathPlannerCommand = 0x000000FF;
			public const uint PathPlannerDirection = 0x00000300;
			public const uint PathPlannerTorqueLimited = 0x00000800;
			public const uint TestSignalCommand = 0x000000FF;
			public const uint StartupSettingsDelete = 0x00000001;
			public const uint StartupSettingsStore = 0x00000002;
			public const uint StartupSettingsLoad = 0x00000004;
			public const uint StartupSettingsNameTransfer = 0x00000008;
			public const uint StartupSettingsIsochronousTamaVMStart = 0x00000100;
			public const uint StartupSettingsAsynchronousTamaVMStart = 0x00000200;
			public const uint StartupSettingsClockSource = 0x00010000;
			public const uint StartupSettingsAddressSource = 0x00020000;
			public const uint DeleteStatistics = 0x00000001;
			public const uint Bus = 0x00000300;
		}
		/// <summary>
		/// Shift counts for Data0Mask. Several of them are 0, and not every mask has a matching
		/// entry here.
		/// </summary>
		private static class Data0Offset {
			public const int SubscriptionDestination = 0;
			public const int SubscriptionDestinationType = 8;
			public const int PublishCommand = 0;
			public const int PublishTriggerRegister = 16;

			public const int RegisterAddress0 = 0;
			public const int FirmwareRegisterRange = 0;
			public const int AddressedFirmwareCtrl = 3;
			public const int AddressedFirmwareReadWrite = 30;
			public const int Downsampling = 16;
			public const int RegisterAddress1 = 16;
			public const int PeripheralValue = 16;
			public const int PathPlannerCommand = 0;
			public const int PathPlannerDirection = 8;
			public const int PathPlannerTorqueLimited = 11;
			public const int StopDrive = 0;
			public const int ResetDriveFault = 1;
			public const int SetMotorBaseConfiguration = 2;
			public const int ExecutePowerCommand = 3;
			public const int TestSignalCommand = 0;
			public const int Address = 0;
			public const int Bus = 8;
		}

		/// <summary>
		/// RegisterAddress2 and RegisterAddress3 are the low and high half-words. The register
		/// offset helpers use them for Data0 as well as for Data1.
		/// </summary>
		private static class Data1Mask {
			public const uint RegisterAddress2 = 0x0000FFFF;
			public const uint RegisterAddress3 = 0xffff0000;
			public const uint DriveStopCommand = 0x0000000F;
			public const uint BridgePowerSwitch = 0x00000010;
			public const uint StartupSettingsIsochronousTamaVMCommand = 0x0000000F;
			public const uint StartupSettingsAsynchronousTamaVMCommand = 0x000000F0;
			public const uint StartupSettingsStationAddress = 0x000000FF;
			public const uint StartupSettingsGroup1Address = 0x0000FF00;
			public const uint StartupSettingsGroup2Address = 0x00FF0000;
			public const uint StartupSettingsGroup3Address = 0xFF000000;
			public const uint TamaCodeRangeLength = 0xffff0000;
		}
		private static class Data1Offset {
			public const int RegisterAddress2 = 0;
			public const int RegisterAddress3 = 16;
			public const int DriveStopCommand = 0;
			public const int BridgePowerSwitch = 4;
			public const int IsochronousTamaVMCommand = 0;
			public const int AsynchronousTamaVMCommand = 4;
			public const int TamaCodeRangeLength = 16;
			public const int StartupSettingsStationAddress = 0;
			public const int StartupSettingsGroup1Address = 8;
			public const int StartupSettingsGroup2Address = 16;
			public const int StartupSettingsGroup3Address = 24;
		}

		/// <summary>
		/// The trigger data type uses only the low byte of Data2.
		/// </summary>
		private static class Data2Mask {
			public const uint TriggerDataType = 0x000000FF;
		}

		/// <summary>
		/// Data3 splits into two 16-bit halves for the test-signal frame size and wait size.
		/// </summary>
		private static class Data3Mask {
			public const uint FrameSize = 0x0000FFFF;
			public const uint WaitSize = 0xffff0000;
		}
		private static class Data3Offset {
			public const int FrameSize = 0;

			public const int WaitSize = 16;
		}

		/// <summary>
		/// Address control packs the station address and the sub-bus into Data4.
		/// </summary>
		private static class Data4Mask {
			public const uint Address = 0x000000FF;
			public const uint Bus = 0x00000300;
		}
		private static class Data4Offset {
			public const int Bus = 8;
		}

		#region accessors

		#region reset subscriptions

		/// <summary>
		/// True when Data0 bit 0 is set; this is meaningful only for reset-subscription packets.
		/// </summary>
		public bool ResetPublications {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				bool resetPublications = 
					(data0 & Data0Mask.ResetPublications) != 0;
				return resetPublications;
			}
		}

		public bool ResetSubscriptions {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				bool resetSubscriptions = 
					(data0 & Data0Mask.ResetSubscriptions) != 0;
				return resetSubscriptions;
			}
		}

		/// <summary>
		/// OmitOwn is bit 9 and OmitForeign is bit 8 of Data0.
		/// </summary>
		public bool OmitOwn {
			get {
				var value = (uint)this[ServiceIndex.Data0];
				var omitOwn = 
					(value & Data0Mask.OmitOwn) != 0;
				return omitOwn;
			}
		}

		public bool OmitForeign {
			get {
				var value = (uint)this[ServiceIndex.Data0];
				var omitForeign =
					(value & Data0Mask.OmitForeign) != 0;
				return omitForeign;
			}
		}

		/// <summary>
		/// Reply to a reset request: the response command and the four flags are set with the same
		/// Data0 bits the request constructor uses.
		/// </summary>
		IResetSubscriptionsResponse IResetSubscriptionsRequest.CreateResponse(
			byte sourceAddress,
			Port sourcePort,
			bool resetPublications,
			bool resetSubscriptions,
			bool omitOwn,
			bool omitForeign
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result[1] = (TamValue32)((uint)result[1] | CommandCode.ResetSubscriptionsResponse);
			if (resetPublications) {
				result[ServiceIndex.Data0] = (TamValue32)((uint)result[ServiceIndex.Data0] | Data0Mask.ResetPublications);
			}
			if (resetSubscriptions) {
				result[ServiceIndex.Data0] = (TamValue32)((uint)result[ServiceIndex.Data0] | Data0Mask.ResetSubscriptions);
			}
			if (omitOwn) {
				result[ServiceIndex.Data0] = (TamValue32)((uint)result[ServiceIndex.Data0] | Data0Mask.OmitOwn);
			}
			if (omitForeign) {
				result[ServiceIndex.Data0] = (TamValue32)((uint)result[ServiceIndex.Data0] | Data0Mask.OmitForeign);
			}
			return result;
		}

		#endregion

		#region publish subscription

		/// <summary>
		/// Header bits 8 to 15, the byte FillSubscriptionId writes.
		/// </summary>
		public byte SubscriptionId {
			get {
				var data0 = (uint)this[1];
				byte hashedAddress = (byte)(
					(data0 & HeaderMask.SubscriptionId) >> HeaderOffset.SubscriptionId);
				return hashedAddress;
			}
		}

		/// <summary>
		/// Data0 bits 0 to 7 as written by FillPublishData; GetSubscriptionDestination resolves the
		/// byte into an addressee.
		/// </summary>
		public byte SubscriptionDestinationAddress {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				byte address = (byte)(
					(data0 & Data0Mask.SubscriptionDestination) >> 
						Data0Offset.SubscriptionDestination);
				return address;
			}
		}

		/// <summary>
		/// The raw address byte is handed to the group manager, which maps it to a subscription
		/// destination.
		/// </summary>
		public Addressee GetSubscriptionDestination(GroupManager groupManager) {
			var address = SubscriptionDestinationAddress;
			var subscriptionDestination = groupManager.GetSubscriptionDestination(address);
			return subscriptionDestination;
		}

		/// <summary>
		/// Data0 bits 8 and 9, so only port values 0 to 3 can be carried.
		/// </summary>
		public Port SubscriptionDestinationPort {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				Port destinationPort = (Port)(
					(data0 & Data0Mask.SubscriptionDestinationType) >> 
						Data0Offset.SubscriptionDestinationType);
				return destinationPort;
			}
		}

		/// <summary>
		/// A set endpoint bit means One and a clear bit means Two, so a packet without the bit
		/// reports Two.
		/// </summary>
		public TriaLinkEndpointType DestinationEndpoint {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				if (((data0 & Data0Mask.DestinationEndpoint) != 0))
					return TriaLinkEndpointType.One;
				else 
					return TriaLinkEndpointType.Two;
			}
		}

		/// <summary>
		/// Highspeed10 is checked first, so a word with both speed bits set reads as SuperFast.
		/// </summary>
		public SubscriptionSpeed Speed {
			 get {
				var data0 = (uint)this[ServiceIndex.Data0];
				if (((data0 & Data0Mask.Highspeed10) == 0))
					if ((data0 & Data0Mask.Highspeed5) == 0)
						return SubscriptionSpeed.Regular;
					else
						return SubscriptionSpeed.Fast;
				else
					return SubscriptionSpeed.SuperFast;
			}
		}

		/// <summary>
		/// The upper half of Data0, the same bits the enable-subscription layout uses for the
		/// trigger register index.
		/// </summary>
		public ushort Downsampling {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				return (ushort)((data0 & Data0Mask.Downsampling) >> Data0Offset.Downsampling);
			}
		}

		/// <summary>
		/// The low byte of Data0 as written by FillEnableData.
		/// </summary>
		public PublicationCommand EnablingState {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				PublicationCommand enablingState = (PublicationCommand)(
					(data0 & Data0Mask.PublishCommand) >> Data0Offset.PublishCommand);
				return enablingState;
			}
		}

		/// <summary>
		/// A nonzero Data3 is taken as a full trigger address. When Data3 is zero, the word index
		/// in the upper half of Data0 is multiplied by 4. Example: Data3 = 0 and upper Data0 = 0x20
		/// give 0x80.
		/// </summary>
		public uint TriggerRegisterOffset {
			get {
				uint data3 = this[ServiceIndex.Data3].AsUInt32;
				if (data3 == 0)
					data3 = (((uint)this[ServiceIndex.Data0] & Data0Mask.PublishTriggerRegister) >> Data0Offset.PublishTriggerRegister) * 4;
				return data3;
			}
		}

		public TriggerDataType TriggerDataType {
			get {
				var data2 = (uint)this[ServiceIndex.Data2];
				TriggerDataType triggerDataType = (TriggerDataType)(
					(data2 & Data2Mask.TriggerDataType) >> 0);
				return triggerDataType;
			}
		}

		public TamValue32 TriggerLevel {
			get {
				return this[ServiceIndex.Data1];
			}
		}

        /// <summary>
        /// Always returns five entries read from Data1 to Data5, whether or not the sender filled
        /// them. Values up to 0xFFFF are word indexes and are multiplied by 4, and larger ones are
        /// returned as they are.
        /// </summary>
        public uint[] GetPublishRegisterOffsets() {
            uint[] result = new uint[MAX_SUBSCRIPTION_REGISTERS];

            int resultIndex = 0;
            int requestIndex = ServiceIndex.Data1;
            while (resultIndex < MAX_SUBSCRIPTION_REGISTERS) {
                uint registerOffset = (uint)this[requestIndex++];

                if (!IsEsiAddress(registerOffset))
                    registerOffset *= 4;

                result[resultIndex++] = registerOffset;
            }
            return result;
        }

		/// <summary>
		/// Reverses the conversion FillSubscribeData applied to Data0.
		/// </summary>
		public uint SubscribeTimestampRegisterOffset {
			get {
				uint result = this[ServiceIndex.Data0].AsUInt32;
				if (!IsEsiAddress(result))
					result = result * 4;
				return result;
			}
		}

		/// <summary>
		/// Same decoding as GetPublishRegisterOffsets; for subscribe packets these words follow the
		/// timestamp in Data0.
		/// </summary>
		public uint[] GetSubscribeRegisterOffsets() {
			uint[] result = new uint[MAX_SUBSCRIPTION_REGISTERS];

			int resultIndex = 0;
			int requestIndex = ServiceIndex.Data1;
			while (resultIndex < MAX_SUBSCRIPTION_REGISTERS) {
				uint offset = this[requestIndex++].AsUInt32;
				if (!IsEsiAddress(offset))
					offset *= 4;

				result[resultIndex++] = offset;
			}
			return result;
		}

		/// <summary>
		/// The reply encodes publication data only when the destination address is nonzero; with
		/// address 0 it carries just the header with the subscription id.
		/// </summary>
		IPublishResponse IPublishRequest.CreateResponse(
			byte sourceAddress,
			Port sourcePort,
			byte subscriptionId,
			byte subscriptionDestinationAddress,
			Port subscriptionDestinationPort,
			TriaLinkEndpointType destinationEndpoint,
			SubscriptionSpeed speed,
			ushort downsampling,
			params uint[] publishRegisterOffsets
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillSubscriptionId(
				CommandCode.PublishResponse,
				subscriptionId
			);
			result.FillPublishData(
				subscriptionDestinationAddress != 0,
				subscriptionDestinationAddress,
				subscriptionDestinationPort,
				destinationEndpoint,
				speed,
				downsampling,
				publishRegisterOffsets
			);
			return result;
		}

		#endregion

		#region subscribe subscription

		/// <summary>
		/// Mirrors the subscribe request layout: the id in the header, the timestamp offset in
		/// Data0 and the register offsets from Data1.
		/// </summary>
		ISubscribeResponse ISubscribeRequest.CreateResponse(byte sourceAddress, Port sourcePort,
			byte subscriptionId, uint timestampRegisterOffset, params uint[] registerOffsets
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillSubscriptionId(CommandCode.SubscribeResponse, subscriptionId);
			result.FillSubscribeData(timestampRegisterOffset, registerOffsets);
			return result;
		}

		#endregion

		#region enable subscription

		/// <summary>
		/// The reply uses the enable layout, so the trigger register goes to Data3 or to the upper
		/// half of Data0 by the same rule as the request.
		/// </summary>
		IEnableSubscriptionResponse IEnableSubscriptionRequest.CreateResponse(byte sourceAddress, Port sourcePort,
			byte subscriptionId, PublicationCommand publishCommand, uint triggerRegisterOffset, TriggerDataType triggerDataType, TamValue32 triggerLevel
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillSubscriptionId(CommandCode.EnableSubscriptionResponse, subscriptionId);
			result.FillEnableData(publishCommand, triggerRegisterOffset, triggerDataType, triggerLevel);
			return result;
		}

		#endregion

		#region drive control

		/// <summary>
		/// The whole Data0 word is cast to the flags enum, including any bits the sender set beyond
		/// the known flags.
		/// </summary>
		public DriveControlCommands DriveControlCommands {
			get {
				DriveControlCommands commands = (DriveControlCommands)this[ServiceIndex.Data0].AsUInt32;
				return commands;
			}
		}

		/// <summary>
		/// Data1 bits 0 to 3, the stop command field written by FillDriveControlData.
		/// </summary>
		public DriveStopCommand DriveStopCommand {
			get {
				var data3 = (uint)this[ServiceIndex.Data1];
				DriveStopCommand command = (DriveStopCommand)(
					(data3 & Data1Mask.DriveStopCommand) >> Data1Offset.DriveStopCommand);
				return command;
			}
		}

		/// <summary>
		/// Header bits 8 to 15, shared with the other per-command header parameters.
		/// </summary>
		public MotorBaseConfiguration MotorBaseConfigurationCommand {
			get {
				var data0 = (uint)this[1];
				MotorBaseConfiguration configuration = (MotorBaseConfiguration)(
					(data0 & HeaderMask.MotorBaseConfiguration) >> HeaderOffset.MotorBaseConfiguration);
				return configuration;
			}
		}

		/// <summary>
		/// Data1 bit 4, shifted down to 0 or 1.
		/// </summary>
		public BridgePowerSwitch BridgePowerSwitch {
			get {
				var data3 = (uint)this[ServiceIndex.Data1];
				var bridgePowerSwitch = (BridgePowerSwitch)((data3 & Data1Mask.BridgePowerSwitch) >> Data1Offset.BridgePowerSwitch);
				return bridgePowerSwitch;
			}
		}

		/// <summary>
		/// Same layout as the drive control request, plus the acceptance timestamp in Data5.
		/// </summary>
		IDriveControlResponse IDriveControlRequest.CreateResponse(
			byte sourceAddress,
			Port sourcePort,
			DriveControlCommands commands,
			DriveStopCommand driveStopCommand,
			MotorBaseConfiguration motorBaseConfiguration,
			BridgePowerSwitch powerSwitch,
			Timestamp acceptanceDate
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillDriveControlData(
				CommandCode.DriveControlResponse,
				commands,
				driveStopCommand,
				motorBaseConfiguration,
				powerSwitch
			);
			result.FillAcceptanceDate(acceptanceDate);
			return result;
		}

		#endregion

		#region axis control

		/// <summary>
		/// The whole Data0 word cast to the flags enum, as FillAxisControlData wrote it.
		/// </summary>
		public AxisControlCommands AxisControlCommands {
			get {
				AxisControlCommands commands = (AxisControlCommands)this[ServiceIndex.Data0].AsUInt32;
				return commands;
			}
		}

		/// <summary>
		/// Axis number and command in the header, flags in Data0, acceptance timestamp in Data5.
		/// </summary>
		IAxisControlResponse IAxisControlRequest.CreateResponse(
			byte sourceAddress,
			Port sourcePort,
			AxisNumbers axisNumbers,
			AxisControlCommands commands,
			Timestamp acceptanceDate
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillAxisNumber(
				CommandCode.AxisControlResponse,
				axisNumbers
			);
			result.FillAxisControlData(commands);

			result.FillAcceptanceDate(acceptanceDate);

			return result;
		}

		#endregion

		#region TAMA control

		/// <summary>
		/// The whole Data0 word cast to the TAMA flags enum.
		/// </summary>
		public TamaControlCommands TamaControlCommands {
			get {
				TamaControlCommands commands = (TamaControlCommands)this[ServiceIndex.Data0].AsUInt32;
				return commands;
			}
		}

		/// <summary>
		/// Data1 bits 0 to 3, written through Data1Offset.IsochronousTamaVMCommand.
		/// </summary>
		public TamaVMCommand IsochronousTamaVMCommand {
			get {
				var data3 = (uint)this[ServiceIndex.Data1];
				TamaVMCommand command = (TamaVMCommand)(
					(data3 & Data1Mask.StartupSettingsIsochronousTamaVMCommand) >> Data1Offset.IsochronousTamaVMCommand);
				return command;
			}
		}

		/// <summary>
		/// Data1 bits 4 to 7.
		/// </summary>
		public TamaVMCommand AsynchronousTamaVMCommand {
			get {
				var data3 = (uint)this[ServiceIndex.Data1];
				TamaVMCommand command = (TamaVMCommand)(
					(data3 & Data1Mask.StartupSettingsAsynchronousTamaVMCommand) >> Data1Offset.AsynchronousTamaVMCommand);
				return command;
			}
		}

		/// <summary>
		/// The upper half of Data1.
		/// </summary>
		public ushort TamaCodeRangeLength {
			get {
				var data3 = (uint)this[ServiceIndex.Data1];
				ushort length = (ushort)(
					(data3 & Data1Mask.TamaCodeRangeLength) >> 
						Data1Offset.TamaCodeRangeLength);
				return length;
			}
		}

		/// <summary>
		/// The reply reuses the request layout with the response command code.
		/// </summary>
		ITamaControlResponse ITamaControlRequest.CreateResponse(
			byte sourceAddress,
			Port sourcePort,
			TamaControlCommands commands,
			TamaVMCommand isochronousVMCommand,
			TamaVMCommand asynchronousVMCommand,
			ushort codeRangeLength
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillTamaControlData(
				CommandCode.TamaControlResponse,
				commands,
				isochronousVMCommand,
				asynchronousVMCommand,
				codeRangeLength
			);
			return result;
		}

		#endregion

		#region move

		/// <summary>
		/// Combines Data2 and Data3, the two words the double move constructor filled with
		/// moveValue1 and moveValue2.
		/// </summary>
		double IMoveDoubleRequest.PositionOrDistance {
			get {
				return Float64.ToDouble((uint)this[ServiceIndex.Data2], (uint)this[ServiceIndex.Data3]);
			}
		}

		/// <summary>
		/// The double move layout keeps the velocity in Data1, unlike the float layout read by
		/// Velocity.
		/// </summary>
		float IMoveDoubleRequest.Velocity {
			get {
				return (float)this[ServiceIndex.Data1];
			}
		}

		/// <summary>
		/// Built from Data1 and Data2, a different word pair than
		/// IMoveDoubleRequest.PositionOrDistance uses.
		/// </summary>
		public Float40 PositionOrDistance {
			get {
				return new Float40(this[ServiceIndex.Data1], this[ServiceIndex.Data2]);
			}
		}

		/// <summary>
		/// Data0 bits 0 to 7, cast through byte to the enum.
		/// </summary>
		public PathPlannerCommand PathPlannerCommand {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				PathPlannerCommand command = (PathPlannerCommand)(byte)((data0 & Data0Mask.PathPlannerCommand) >> Data0Offset.PathPlannerCommand);
				return command;
			}
		}

		/// <summary>
		/// Data0 bits 8 and 9.
		/// </summary>
		public PathPlannerDirection PathPlannerDirection {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				PathPlannerDirection direction = (PathPlannerDirection)(byte)(
					(data0 & Data0Mask.PathPlannerDirection) >> Data0Offset.PathPlannerDirection);
				return direction;
			}
		}

		/// <summary>
		/// Bit 11 shifted down compares with 1, so the flag reads true exactly when that bit is
		/// set.
		/// </summary>
		public bool LimitTorque {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				bool limitTorque = (
					(data0 & Data0Mask.PathPlannerTorqueLimited) >> Data0Offset.PathPlannerTorqueLimited) == 1;
				return limitTorque;
			}
		}

		/// <summary>
		/// Torque and TorqueRamp read Data1 and Data2 as floats, the same words that hold the move
		/// values in the float move layout.
		/// </summary>
		public float Torque {
			get {
				TamValue32 data3 = this[ServiceIndex.Data1];
				return data3.AsSingle;
			}
		}

		public float TorqueRamp {
			get {
				TamValue32 data4 = this[ServiceIndex.Data2];
				return data4.AsSingle;
			}
		}

		/// <summary>
		/// Data3 and Data4 follow the float move layout: velocity, then acceleration.
		/// </summary>
		public float Velocity {
			get {
				return (float)this[ServiceIndex.Data3];
			}
		}

		public float Acceleration {
			get {
				return (float)this[ServiceIndex.Data4];
			}
		}

		/// <summary>
		/// The move reply echoes the axis, command, direction and torque flag and adds the
		/// acceptance timestamp in Data5.
		/// </summary>
		IMoveResponse IMoveFloatRequest.CreateResponse(
			byte sourceAddress,
			Port sourcePort,
			AxisNumbers axisNumbers,
			PathPlannerCommand command,
			PathPlannerDirection direction,
			bool limitTorque,
			Timestamp acceptanceDate
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillAxisNumber(
				CommandCode.MoveFloatResponse,
				axisNumbers
			);
			result.FillMoveData(command, direction, limitTorque);
			result.FillAcceptanceDate(acceptanceDate);
			return result;
		}

		public TamValue32 TamRequest {
			get {
				// Places the source station in bits 8 to 15 and copies the session id from the
				// header's upper half; bits 0 to 7 stay zero. Example: Source 5 and header
				// 0x1234xxxx give 0x12340500.
				return (TamValue32)((((uint)Source << 8) & 0x0000FF00) |
					(((((uint)this[1] & HeaderMask.SessionId) >> HeaderOffset.SessionId) <<
						HeaderOffset.SessionId) & HeaderMask.SessionId));
			}
		}

		/// <summary>
		/// Reads Data5, which FillAcceptanceDate writes in replies.
		/// </summary>
		public Timestamp AcceptanceDate {
			get {
				return new Timestamp(this[ServiceIndex.Data5]);
			}
		}
		#endregion

		#region test signals

		/// <summary>
		/// The low byte of Data0, cast through byte.
		/// </summary>
		public CurrentControllerTestSignalCommand TestSignalCommand {
			get {
				return (CurrentControllerTestSignalCommand)(byte)(
					((uint)this[ServiceIndex.Data0] & Data0Mask.TestSignalCommand) >> 
					Data0Offset.TestSignalCommand
				);
			}
		}

		/// <summary>
		/// Data1 and Data2 are read as single-precision floats.
		/// </summary>
		public float Frequency {
			get {
				TamValue32 frequency = this[ServiceIndex.Data1];
				return frequency.AsSingle;
			}
		}

		public float Amplitude {
			get {
				TamValue32 amplitude = this[ServiceIndex.Data2];
				return amplitude.AsSingle;
			}
		}

		/// <summary>
		/// The low half of Data3; WaitSize below reads the high half.
		/// </summary>
		public ushort FrameSize {
			get {
				var data5 = (uint)this[ServiceIndex.Data3];
				return (ushort)((data5 & Data3Mask.FrameSize) >> Data3Offset.FrameSize);
			}
		}

		public ushort WaitSize {
			get {
				var data5 = (uint)this[ServiceIndex.Data3];
				return (ushort)((data5 & Data3Mask.WaitSize) >> Data3Offset.WaitSize);
			}
		}

		/// <summary>
		/// The test signal reply mirrors the request layout with the response command code.
		/// </summary>
		ITestSignalResponse ITestSignalRequest.CreateResponse(byte sourceAddress, Port sourcePort,
			AxisNumbers axisNumbers, CurrentControllerTestSignalCommand testSignalCommand, float frequency, float amplitude, ushort frameSize, ushort waitSize
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			result.FillAxisNumber(CommandCode.TestSignalResponse, axisNumbers);
			result.FillTestSignalData(testSignalCommand, frequency, amplitude, frameSize, waitSize);
			return result;
		}

		#endregion

		#region register

		/// <summary>
		/// Header bits 8 to 15, written by FillAxisNumber.
		/// </summary>
		public AxisNumbers AxisNumbers {
			get {
				var data0 = (uint)this[1];
				AxisNumbers axisNumber = (AxisNumbers)(byte)(
					(data0 & HeaderMask.AxisNumber) >> HeaderOffset.AxisNumber);
				return axisNumber;
			}
		}

        /// <summary>
        /// Reverses FillRegisterOffsetData: each 16-bit half is a word index multiplied by 4 and
        /// cut to 16 bits. An index of 0x4000 or more wraps. Example: 0x4000 × 4 = 0x10000 reads
        /// back as 0.
        /// </summary>
        public ushort[] GetRegisterOffsets() {
            var result = new ushort[4];
            var data0 = (uint)this[ServiceIndex.Data0];
            var data1 = (uint)this[ServiceIndex.Data1];

            result[0] = (ushort)(((data0 & Data1Mask.RegisterAddress2) >> Data1Offset.RegisterAddress2) * 4);
            result[1] = (ushort)(((data0 & Data1Mask.RegisterAddress3) >> Data1Offset.RegisterAddress3) * 4);
            result[2] = (ushort)(((data1 & Data1Mask.RegisterAddress2) >> Data1Offset.RegisterAddress2) * 4);
            result[3] = (ushort)(((data1 & Data1Mask.RegisterAddress3) >> Data1Offset.RegisterAddress3) * 4);

            return result;
        }

        /// <summary>
        /// Data2 to Data5 hold the four values paired with the offsets in register write packets
        /// and their replies.
        /// </summary>
        public TamValue32[] GetRegisterValues() {
            var result = new TamValue32[4];
            result[0] = this[ServiceIndex.Data2];
            result[1] = this[ServiceIndex.Data3];
            result[2] = this[ServiceIndex.Data4];
            result[3] = this[ServiceIndex.Data5];
            return result;
        }

        /// <summary>
        /// Byte offsets are divided by 4 with truncation. Example: 0x13 becomes index 4 and reads
        /// back as 0x10. Data0 and Data1 are assigned, not ORed.
        /// </summary>
        private void FillRegisterOffsetData(
			ushort command,
			ushort registerOffset0,
			ushort registerOffset1,
			ushort registerOffset2,
			ushort registerOffset3
		) {
			// headers
			this[1] = (TamValue32)((uint)this[1] | (command & HeaderMask.Command));
			// common payload
			this[ServiceIndex.Data0] = (TamValue32)(
				((uint)(registerOffset0 / 4) & Data1Mask.RegisterAddress2) |
				(((uint)(registerOffset1 / 4) << Data1Offset.RegisterAddress3) & Data1Mask.RegisterAddress3));
			this[ServiceIndex.Data1] = (TamValue32)(
				((uint)(registerOffset2 / 4) & Data1Mask.RegisterAddress2) |
				(((uint)(registerOffset3 / 4) << Data1Offset.RegisterAddress3) & Data1Mask.RegisterAddress3));
		}

		private void FillRegisterValueData(
			TamValue32 registerValue0,
			TamValue32 registerValue1,
			TamValue32 registerValue2,
			TamValue32 registerValue3
		) {
			this[ServiceIndex.Data2] = registerValue0;
			this[ServiceIndex.Data3] = registerValue1;
			this[ServiceIndex.Data4] = registerValue2;
			this[ServiceIndex.Data5] = registerValue3;
		}

		/// <summary>
		/// The acknowledge flag selects the response code: true answers with RegisterValueResponse,
		/// false with RegisterResponse. Offsets and values are written the same way in both cases.
		/// </summary>
		IRegisterResponse IRegisterRequest.CreateResponse(byte sourceAddress, Port sourcePort,
			bool acknowledge, ushort registerOffset0, ushort registerOffset1, ushort registerOffset2, ushort registerOffset3,
			TamValue32 registerValue0, TamValue32 registerValue1, TamValue32 registerValue2, TamValue32 registerValue3
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			// headers
			result.FillRegisterOffsetData(acknowledge ?
				CommandCode.RegisterValueResponse : CommandCode.RegisterResponse,
				registerOffset0, registerOffset1, registerOffset2, registerOffset3
			);
			result.FillRegisterValueData(registerValue0, registerValue1, registerValue2, registerValue3);
			return result;
		}

        #endregion

        #region range

        /// <summary>
        /// Header bits 8 to 15 cast through byte; this is the value GetRegisterRange uses as its
        /// count.
        /// </summary>
        public RegisterRangeLength RangeLength {
			get {
				var data0 = (uint)this[1];
				RegisterRangeLength codeLength = (RegisterRangeLength)(byte)(
					(data0 & HeaderMask.RangeLength) >> HeaderOffset.RangeLength);
				return codeLength;
			}
		}

		/// <summary>
		/// Reverses the Data0 encoding of FillRegisterRangeData.
		/// </summary>
		public uint RegisterRangeOffset {
			get {
				uint data2 = this[ServiceIndex.Data0].AsUInt32;
				uint result = data2;
				if (!IsEsiAddress(result))
					result = result * 4;
				return result;
			}
		}

		/// <summary>
		/// The entry count comes straight from the header length byte, and values are read from
		/// Data1 onward, one word each.
		/// </summary>
		public TamValue32[] GetRegisterRange() {
			uint codeLength = ((uint)this[1] & HeaderMask.RangeLength) >> HeaderOffset.RangeLength;
			uint index = 0;
			int itemIndex = ServiceIndex.Data1;
			var result = new TamValue32[codeLength];
			while (index < codeLength) 
				result[index++] = this[itemIndex++];
			return result;
		}

		/// <summary>
		/// The reply length comes from the number of values, and acknowledge selects between the
		/// two response codes.
		/// </summary>
		IRegisterRangeResponse IRegisterRangeRequest.CreateResponse(
			byte sourceAddress,
			Port sourcePort,
			bool acknowledge,
			uint registerRangeOffset,
			params TamValue32[] registerRangeValues
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);
			// headers
			result.FillRegisterRangeData(
				acknowledge ?
					CommandCode.RegisterRangeValuesResponse :
					CommandCode.RegisterRangeResponse,
				(RegisterRangeLength)registerRangeValues.Length,
				registerRangeOffset
			);
			result.FillRegisterRangeValues(registerRangeValues);
			return result;
		}

		#endregion

		#region firmware control

		/// <summary>
		/// Data0 bits 2, 1 and 0 are the delete, enable and verify flags of firmware control.
		/// </summary>
		public bool DeleteFirmware {
			get {
				var data2 = (uint)this[ServiceIndex.Data0];
				bool deleteFirmware = (data2 & Data0Mask.FirmwareDelete) != 0;
				return deleteFirmware;
			}
		}

		public bool EnableFirmware {
			get {
				var data2 = (uint)this[ServiceIndex.Data0];
				bool enableFirmware = (data2 & Data0Mask.FirmwareEnable) != 0;
				return enableFirmware;
			}
		}

		public bool VerifyFirmware {
			get {
				var data2 = (uint)this[ServiceIndex.Data0];
				bool verifyFirmware = (data2 & Data0Mask.FirmwareVerify) != 0;
				return verifyFirmware;
			}
		}

		/// <remarks>
		/// Declare implementation of IFirmwareStatusResponse.AddressedFirmware explicitly because
		/// of source code consistency.
		/// </remarks>
		int IFirmwareStatusResponse.AddressedFirmware {
			get {
				// Bits 3 and 4 of Data0, the field of the firmware control layout.
				var data0 = (uint)this[ServiceIndex.Data0];
				uint addressedFirmware = (
					(data0 & Data0Mask.AddressedFirmwareCtrl) >>
					Data0Offset.AddressedFirmwareCtrl);
				return (int)addressedFirmware;
			}
		}

		// actual number of bytes stored in firmware area
		public uint ImageByteSize {
			get {
				// Data1 as written by the firmware control constructor.
				return (uint)this[ServiceIndex.Data1];
			}
		}

		// requested number of firmware bytes
		public byte FirmwareRangeLength {
			get {
				// The byte count from header bits 8 to 15; GetFirmwareRange uses it as its length.
				var data0 = (uint)this[1];
				byte codeLength = (byte)(
					(data0 & HeaderMask.FirmwareRangeLength) >>
					HeaderOffset.FirmwareRangeLength);
				return codeLength;
			}
		}

		public uint FirmwareRangeOffset {
			get {
				uint data2 = (uint)this[ServiceIndex.Data0];
				// Only the low 24 bits; bits 30 and 31 belong to the addressed firmware read
				// below.
				return data2 & Data0Mask.FirmwareRegisterRange;
			}
		}

		/// <remarks>
		/// Declare implementation of IFirmwareRangeResponse.AddressedFirmware explicitly because
		/// of source code consistency.
		/// </remarks>
		int IFirmwareRangeResponse.AddressedFirmware {
			get {
				// The top two bits of Data0, in the firmware range layout, as opposed to bits 3
				// and 4 in the firmware control layout.
				var data1 = (uint)this[ServiceIndex.Data0];
				uint addressedFirmware = (
					(data1 & Data0Mask.AddressedFirmwareReadWrite) >>
					Data0Offset.AddressedFirmwareReadWrite);
				return (int)addressedFirmware;
			}
		}

		public byte[] GetFirmwareRange() {
			// The result length comes from the header byte, not from the number of nonzero data
			// bytes.
			var byteRangeLength = FirmwareRangeLength;
			var result = new byte[byteRangeLength];
			uint dataOffset = ServiceIndex.Data1; // index of first data register
			for (uint index = 0;
				index < byteRangeLength;
				index++) {
				// Word index and byte position use the same arithmetic as the packing loop in the
				// firmware range constructor.
				uint column = dataOffset + index / 4;
				int byteIndex = (int)(index % 4);
				TamValue32 data = this[(int)column];
				result[index] = data[byteIndex];
			}
			return result;
		}
		#endregion

		#region diagnostics

		public uint HardwareId {
			get {
				// The identification reply stores one field per payload word, Data0 to Data5, in
				// the order of these getters.
				uint hardwareId = (uint)this[ServiceIndex.Data0];
				return hardwareId;
			}
		}

		public ushort HardwareRevision {
			get {
				uint hardwareRevision = (uint)this[ServiceIndex.Data1];
				// Only the low 16 bits of Data1 are returned, although CreateResponse writes a
				// full 32-bit value.
				return (ushort)(hardwareRevision & 0xFFFF);
			}
		}

		public uint HardwareSerialNumber {
			get {
				uint hardwareSerialNumber = (uint)this[ServiceIndex.Data2];
				return hardwareSerialNumber;
			}
		}

		public uint DspFirmwareId {
			get {
				uint dspFirmwareId = (uint)this[ServiceIndex.Data3];
				return dspFirmwareId;
			}
		}

		public uint RegisterLayoutId {
			get {
				uint registerLayoutId = (uint)this[ServiceIndex.Data4];
					return registerLayoutId;
			}
		}

		public uint TamaVirtualMachineId {
			get {
				uint tamaVirtualMachineId = (uint)this[ServiceIndex.Data5];
				return tamaVirtualMachineId;
			}
		}

		/// <summary>
		/// Writes the identification response code and fills all six payload words, one field each.
		/// </summary>
		IIdentificationResponse IIdentificationRequest.CreateResponse(
			byte sourceAddress, 
			Port sourcePort, 
			uint hardwareId, 
			uint hardwareRevision, 
			uint hardwareSerialNumber, 
			uint dspFirmwareId, 
			uint registerLayoutId,
			uint tamaVirtualMachineId
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);

			result[1] = (TamValue32)((uint)result[1] | CommandCode.IdentificationResponse);
			result[ServiceIndex.Data0] = (TamValue32)hardwareId;
			result[ServiceIndex.Data1] = (TamValue32)hardwareRevision;
			result[ServiceIndex.Data2] = (TamValue32)hardwareSerialNumber;
			result[ServiceIndex.Data3] = (TamValue32)dspFirmwareId;
			result[ServiceIndex.Data4] = (TamValue32)registerLayoutId;
			result[ServiceIndex.Data5] = (TamValue32)tamaVirtualMachineId;

			return result;
		}

		#endregion

		#region startup control

		/// <summary>
		/// Data0 bits 0, 1 and 2 are the delete, store and load flags of startup control.
		/// </summary>
		public bool IsStartupRangeDeleted {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				bool isStartupRange = (data0 & Data0Mask.StartupSettingsDelete) != 0;
				return isStartupRange;
			}
		}

		public bool IsStartupActive {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				bool isStartup = (data0 & Data0Mask.StartupSettingsStore) != 0;
				return isStartup;
			}
		}

		public bool IsStartupRangeLoaded {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				bool isStartupRange = (data0 & Data0Mask.StartupSettingsLoad) != 0;
				return isStartupRange;
			}
		}

		public ResponseStartupSettings StartupSettings {
			get {
				// Decodes a startup control packet: the flags from Data0, the four address bytes
				// from Data1, then Data2 to Data5 as either a station name or an MD5 checksum,
				// chosen by the name-transfer bit.
				var data0 = (uint)this[ServiceIndex.Data0];
				// startup addresses
				var data1 = (uint)this[ServiceIndex.Data1];

				var settings = new ResponseStartupSettings {
					StandAloneActive = IsStartupActive,
					StartAsynchronousTamaVM = (data0 & Data0Mask.StartupSettingsAsynchronousTamaVMStart) !=
						0,
					StartIsochronousTamaVM = (data0 & Data0Mask.StartupSettingsIsochronousTamaVMStart) !=
						0,
					UseLocalClock = (data0 & Data0Mask.StartupSettingsClockSource) !=
						0,
					UseStaticAddresses = (data0 & Data0Mask.StartupSettingsAddressSource) !=
						0
				};
				// The arguments follow Data1's byte order: station, then groups 1, 2 and 3.
				settings.SetAddresses(
					//station
					(byte)(data1 & Data1Mask.StartupSettingsStationAddress),
					//upstream
					(byte)((data1 & Data1Mask.StartupSettingsGroup1Address) >>
						Data1Offset.StartupSettingsGroup1Address),
					//subordinate
					(byte)((data1 & Data1Mask.StartupSettingsGroup2Address) >>
						Data1Offset.StartupSettingsGroup2Address),
					//strap
					(byte)((data1 & Data1Mask.StartupSettingsGroup3Address) >>
						Data1Offset.StartupSettingsGroup3Address)
				);

				// MD5 / name selection
				var isNameTransfer = (data0 & Data0Mask.StartupSettingsNameTransfer) != 0;
				if (isNameTransfer) {
					string name = string.Empty;
					for (int index = 0; index < 4; index++) {
						// BitConverter.GetBytes follows host byte order; on a little-endian host,
						// byte 0 is the lowest eight bits, where the constructor put each group's
						// first character.
						var chars = BitConverter.GetBytes((uint)this[ServiceIndex.Data2 + index]);
						for (int subIndex = 0; subIndex < 4; subIndex++) {
							var character = chars[subIndex];
							// A zero byte ends only the current word; the scan continues with the
							// next one. Example: words "AB\0\0" and "CD\0\0" decode to "ABCD".
							if (character == 0) break;
							name = name + (char) character;
						}
					}
					settings.StationName = name;
				}
				else {
					// Without the name flag, the same four words are passed on as the checksum,
					// each reinterpreted as a signed int.
					settings.SetMd5Checksum(new int[] {
						(int)this[ServiceIndex.Data2],
						(int)this[ServiceIndex.Data3],
						(int)this[ServiceIndex.Data4],
						(int)this[ServiceIndex.Data5]
					});
				}
				return settings;
			}
		}

		/// <summary>
		/// Fills Data0 and Data1 as in the request; the response code comes from
		/// ServiceResponseCommand and is ORed in afterwards, because FillStartupControlData does
		/// not touch the header.
		/// </summary>
		IStartupControlResponse IStartupControlRequest.CreateResponse(byte sourceAddress, Port sourcePort,
			bool isStartupRangeDeleted, bool isStartupActive, bool isStartupRangeLoaded, ResponseStartupSettings startupSettings
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);

			// common payload
			result.FillStartupControlData(isStartupRangeDeleted, isStartupActive, isStartupRangeLoaded, startupSettings);
			result[1] = (TamValue32)((uint)result[1] | (uint)ServiceResponseCommand.ControlStartup);
			return result;
		}

		#endregion

		#region address control

		/// <summary>
		/// Header bits 8 to 15, the subcommand written by FillAddressControlData.
		/// </summary>
		public AddressControlCommand AddressControlCommand {
			get {
				var data0 = (uint)this[1];
				var addressControlCommand = (AddressControlCommand)(
					(data0 & HeaderMask.AddressControlCommand) >>
					HeaderOffset.AddressControlCommand);
				return addressControlCommand;
			}
		}

		public byte Address {
			get {
				// Data4 bits 0 to 7; Data0Offset.Address is 0, so the shift does nothing.
				var data2 = (uint)this[ServiceIndex.Data4];
				var address = (byte)((data2 & Data4Mask.Address) >> Data0Offset.Address);
				return address;
			}
		}

		public UniqueDeviceId UniqueDeviceId {
			get {
				// Word order Data1, Data2, Data3, Data5 matches FillAddressControlData, which
				// leaves Data4 for the address and bus.
				return new UniqueDeviceId((uint)this[ServiceIndex.Data1], (uint)this[ServiceIndex.Data2], (uint)this[ServiceIndex.Data3], (uint)this[ServiceIndex.Data5]);
			}
		}

		SubBus IAddressControlCommand.Bus {
			get {
				// Data4 bits 8 and 9.
				var data2 = (uint)this[ServiceIndex.Data4];
				SubBus leg = (SubBus)((data2 & Data4Mask.Bus) >> Data4Offset.Bus);
				return leg;
			}
		}

		/// <summary>
		/// The payload is filled first, then the response command from ServiceResponseCommand is
		/// ORed into the header next to the subcommand FillAddressControlData wrote.
		/// </summary>
		IAddressControlResponse IAddressControlRequest.CreateResponse(
			byte sourceAddress, 
			Port sourcePort,
			AddressControlCommand addressControlCommand, 
			uint hardwareId,
			UniqueDeviceId uniqueDeviceId, 
			byte address,
			SubBus bus
		) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);

			// common payload
			result.FillAddressControlData(addressControlCommand, hardwareId, uniqueDeviceId, address, bus);
			result[1] = (TamValue32)((uint)result[1] | (uint)ServiceResponseCommand.AddressControl);
			return result;
		}

		#endregion

		#region control statistics

		public StatisticSelector StatisticSelector {
			get {
				// Header bits 8 to 15, written by the statistics constructor.
				var data0 = (uint)this[1];
				var selector = (StatisticSelector)(
					(data0 & HeaderMask.ControlStatistics) >>
					HeaderOffset.ControlStatisticsCommand);
				return selector;
			}
		}

		public bool ResetStatistics {
			get {
				var data0 = (uint)this[ServiceIndex.Data0];
				var resetStatistics = (data0 & Data0Mask.DeleteStatistics) != 0;
				return resetStatistics;
			}
		}

		/// <summary>
		/// 16-bit counters are packed two per word from Data1: even indexes use the low half, odd
		/// ones the high half. Subtraction binds tighter than the shift, so the shift is (index
		/// minus twice item) times 16. Example: index 3 gives item 1, that is Data2, shift 16.
		/// </summary>
		public ushort GetStatisticsCount(int index) {
			int item = index >> 1;
			int shift = index - (item << 1) << 4;
			return (ushort)((uint)((int)(uint)this[ServiceIndex.Data1 + item] & (ushort.MaxValue << shift)) >> shift);
		}
		#endregion

		#endregion

		/// <summary>
		/// Both views read the same low header byte and only cast it to different enums.
		/// </summary>
		public ServiceRequestCommand RequestCommand {
			get {
				var command = (uint)this[1];
				return (ServiceRequestCommand)(byte)(command & HeaderMask.Command);
			}
		}

		public ServiceResponseCommand ResponseCommand {
			get {
				var command = (uint)this[1];
				return (ServiceResponseCommand)(byte)(command & HeaderMask.Command);
			}
		}

		/// <summary>
		/// Forwards to the internal lookup, so a missing or non-service session yields null.
		/// </summary>
		IServiceSession IServiceResponse.GetSession(SessionManager sessionManager) {
			return GetSession(sessionManager);
		}

		#endregion

		#region service data readers/writers

		/// <summary>
		/// URI read request for up to six indexes. Each nonzero index fills its word and sets its
		/// bit in a six-bit validity map; a zero index leaves both clear and marks that slot
		/// unused. Example: (7, 0, 9, 0, 0, 0) gives map 0x05 and ORs 0x0508 into the header.
		/// </summary>
		internal ServicePacket(
			TriaLinkStation source,
			IAddressee destination,
			Port sourcePort,
			Port destinationPort,
			TriaLinkEndpointType endpointType,
			bool expectResponse,
			ServiceSession session,
			uint index0,
			uint index1,
			uint index2,
			uint index3,
			uint index4,
			uint index5
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			uint validMap = 0;
			if (index0 != 0) {
				this[ServiceIndex.Data0] = (TamValue32)index0;
				validMap |= 0x01;
			}
			if (index1 != 0) {
				this[ServiceIndex.Data1] = (TamValue32)index1;
				validMap |= 0x02;
			}
			if (index2 != 0) {
				this[ServiceIndex.Data2] = (TamValue32)index2;
				validMap |= 0x04;
			}
			if (index3 != 0) {
				this[ServiceIndex.Data3] = (TamValue32)index3;
				validMap |= 0x08;
			}
			if (index4 != 0) {
				this[ServiceIndex.Data4] = (TamValue32)index4;
				validMap |= 0x10;
			}
			if (index5 != 0) {
				this[ServiceIndex.Data5] = (TamValue32)index5;
				validMap |= 0x20;
			}
			// The validity map sits right above the command byte, where TryGetIndex and
			// TryGetValue look for it.
			this[1] = (TamValue32)((uint)this[1] |
				(CommandCode.UriReadRequest | (validMap << HeaderOffset.UriReadSuccessFlags)));
		}

		/// <summary>
		/// URI write request: three indexes in Data0 to Data2 and their values in Data3 to Data5.
		/// There is no validity map, so all three pairs are always sent.
		/// </summary>
		internal ServicePacket(
			ITriaLinkStation source,
			IAddressee destination, 
			Port sourcePort, 
			Port destinationPort, 
			TriaLinkEndpointType endpointType,
			bool expectResponse, 
			ServiceSession session, 
			uint index0,
			uint index1, 
			uint index2, 
			TamValue32 value0, 
			TamValue32 value1,
			TamValue32 value2
		)
			: base(
				source,
				destination,
				sourcePort,
				destinationPort,
				endpointType,
				expectResponse,
				session
			) {
			this[1] = (TamValue32)((uint)this[1] | CommandCode.UriWriteRequest);
			this[ServiceIndex.Data0] = (TamValue32)index0;
			this[ServiceIndex.Data1] = (TamValue32)index1;
			this[ServiceIndex.Data2] = (TamValue32)index2;
			this[ServiceIndex.Data3] = value0;
			this[ServiceIndex.Data4] = value1;
			this[ServiceIndex.Data5] = value2;
		}

		#endregion

		/// <summary>
		/// Values above 16 bits count as full addresses and are sent unchanged; values up to 0xFFFF
		/// are byte offsets sent as word indexes. Example: 0xFFFF is not one and becomes 0x3FFF,
		/// while 0x10000 is one and stays.
		/// </summary>
		public static bool IsEsiAddress(uint address) {
			return address > 0xFFFF;
		}

		#region UriReadResponse

		bool IUriReadResponse.TryGetValue(int index, out TamValue32 value) {
			// The header shifted right by 8 puts the validity map in bits 0 to 5; the higher bits
			// come from the session id, so only indexes 0 to 5 are meaningful.
			var validMask = (int)this[1] >> HeaderOffset.UriReadSuccessFlags;
			bool success;
			if ((validMask & (1 << index)) != 0) {
				success = true;
				value = this[ServiceIndex.Data0 + index];
			}
			else {
				success = false;
				// An unset slot reports failure and TamValue32.Zero, so a value of zero is only
				// trustworthy when the method returns true.
				value = TamValue32.Zero;
			}
			return success;
		}

		#endregion

		#region UriReadRequest

		/// <summary>
		/// Uses the same validity map as TryGetValue, but applied to the indexes the request
		/// carries.
		/// </summary>
		bool IUriReadRequest.TryGetIndex(int registerIndex, out uint index) {
			var valid = (int)this[1] >> HeaderOffset.UriReadSuccessFlags;
			bool success;
			if ((valid & (1 << registerIndex)) != 0) {
				success = true;
				index = (uint)this[ServiceIndex.Data0 + registerIndex];
			}
			else {
				success = false;
				index = 0;
			}
			return success;
		}

		/// <summary>
		/// Reads exactly six entries, so registerValues needs at least six. A null entry leaves its
		/// word and map bit clear, which TryGetValue reports as failure.
		/// </summary>
		IUriReadResponse IUriReadRequest.CreateResponse(byte sourceAddress, Port sourcePort, TamValue32?[] registerValues) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);

			uint validMap = 0;
			for (int i = 0; i < 6; i++) {
				var registerValue = registerValues[i];
				if (registerValue.HasValue) {
					result[ServiceIndex.Data0 + i] = registerValue.Value;
					validMap |= (uint)1 << i;
				}
			}
			result[1] = (TamValue32)((uint)result[1] |
				(CommandCode.UriReadResponse | (validMap << HeaderOffset.UriReadSuccessFlags)));

			return result;
		}

		#endregion

		#region UriWriteCommand

		/// <summary>
		/// The indexes of a write command sit in Data0 to Data2, the words the write constructor
		/// fills.
		/// </summary>
		uint IUriWriteCommand.Index0 => (uint)this[ServiceIndex.Data0];
		uint IUriWriteCommand.Index1 => (uint)this[ServiceIndex.Data1];
		uint IUriWriteCommand.Index2 => (uint)this[ServiceIndex.Data2];

		#endregion

		#region UriWriteRequest

		/// <summary>
		/// Each value sits three words after its index.
		/// </summary>
		TamValue32 IUriWriteRequest.Value0 => this[ServiceIndex.Data3];
		TamValue32 IUriWriteRequest.Value1 => this[ServiceIndex.Data4];
		TamValue32 IUriWriteRequest.Value2 => this[ServiceIndex.Data5];

		/// <summary>
		/// The reply echoes the three indexes; the response code comes from ServiceResponseCommand
		/// and there are no values.
		/// </summary>
		IUriWriteResponse IUriWriteRequest.CreateResponse(byte sourceAddress, Port sourcePort, uint index0, uint index1, uint index2) {
			var result = new ServicePacket(this, sourceAddress, sourcePort);

			result[ServiceIndex.Data0] = (TamValue32)index0;
			result[ServiceIndex.Data1] = (TamValue32)index1;
			result[ServiceIndex.Data2] = (TamValue32)index2;
			result[1] = (TamValue32)((uint)result[1] | (uint)ServiceResponseCommand.UriWrite);

			return result;
		}

		#endregion

		#region obsolete members

		/// <summary>
		/// Obsolete with error set to true, so compiled use is rejected; any call made another way,
		/// such as by reflection, throws NotSupportedException. Its partners below behave the same.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2209:LinkDemandsShouldNotBeRedundant", Justification = "The obsolete exception throws an exception in any case.")]
		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "This allows to detect misuse at runtime.")]
		[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ushort ChecksumRangeOffset {
			get {
				throw new NotSupportedException("This function is now obsolete. Read the desired registers and calculate an MD5 checksum.");
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2209:LinkDemandsShouldNotBeRedundant", Justification = "The obsolete exception throws an exception in any case.")]
		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "This allows to detect misuse at runtime.")]
		[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ushort ChecksumRangeLength {
			get {
				throw new NotSupportedException("This function is now obsolete. Read the desired registers and calculate an MD5 checksum.");
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2209:LinkDemandsShouldNotBeRedundant", Justification = "The obsolete exception throws an exception in any case.")]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "No need to replace GetMethod.")]
		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "This allows to detect misuse at runtime.")]
		[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int[] GetChecksum() {
			throw new NotSupportedException("This function is now obsolete. Read the desired registers and calculate an MD5 checksum.");
		}

		#endregion
	}
}
