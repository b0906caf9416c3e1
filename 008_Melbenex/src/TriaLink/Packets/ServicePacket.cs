using System;
using System.ComponentModel;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.TriaLink.Packets
{
    /// <summary>
    /// Service packet.
    /// </summary>
    public sealed partial class ServicePacket : SessionPacket,
        IResetSubscriptionsRequest,
        IResetSubscriptionsCommand,
        IServiceRequest,
        IPublishRequest,
        IPublishCommand,
        ISubscriptionCommand,
        ISubscribeRequest,
        ISubscribeCommand,
        IEnableSubscriptionRequest,
        IEnableSubscriptionCommand,
        IDriveControlRequest,
        IDriveControlCommand,
        ITrackingRequest,
        IAxisControlRequest,
        IAxisControlCommand,
        IAxisCommand,
        ITamaControlRequest,
        ITamaControlCommand,
        IMoveFloatRequest,
        IMoveCommand,
        ITestSignalRequest,
        ITestSignalCommand,
        IWriteRegisterRequest,
        IRegisterValueCommand,
        IRegisterCommand,
        IRegisterRequest,
        IWriteRegisterRangeRequest,
        IRegisterRangeValuesCommand,
        IRegisterRangeCommand,
        IRegisterRangeRequest,
        IStartupControlRequest,
        IStartupControlCommand,
        IIdentificationRequest,
        IAddressControlRequest,
        IAddressControlCommand,
        IResetSubscriptionsResponse,
        IServiceResponse,
        ITriaLinkResponse,
        IPublishResponse,
        ISubscribeResponse,
        IEnableSubscriptionResponse,
        ITimedResponse,
        IDriveControlResponse,
        IAxisControlResponse,
        ITamaControlResponse,
        IMoveResponse,
        ITestSignalResponse,
        IRegisterResponse,
        IRegisterRangeResponse,
        IFirmwareStatusResponse,
        IFirmwareRangeResponse,
        IStartupControlResponse,
        IIdentificationResponse,
        IAddressControlResponse,
        IControlStatisticsResponse,
        IUriReadRequest,
        IUriReadResponse,
        IUriWriteRequest,
        IUriWriteCommand,
        IUriWriteResponse,
        IMoveDoubleRequest
    {
        /// <summary>
        /// The maximum number of registers that can be requested for data subscription with one service packet.
        /// </summary>
        public const int MAX_SUBSCRIPTION_REGISTERS = 5;

        /// <summary>
        /// The minimum value for which <see cref="FirmwareRangeLength"/> and <see cref="IFirmwareStatusResponse.FirmwareRangeLength"/> can be set.
        /// </summary>
        public const int MIN_FIRMWARE_RANGE_LENGTH = 1;

        /// <summary>
        /// The maximum value for which <see cref="FirmwareRangeLength"/> and <see cref="IFirmwareStatusResponse.FirmwareRangeLength"/> can be set.
        /// </summary>
        public const int MAX_FIRMWARE_RANGE_LENGTH = 20;

        #region Header

        #region Command

        // Masks for the first command-dependent data word (index 2 after the header). Many
        // constants share the same bits because each service type reads this word differently, so
        // a mask is only meaningful together with the service command that selects it.
        internal static class Data0Mask
        {
            /// <summary>
            /// <para>Publication(s) will be reset if, and only if, this bit is set to 1.</para>
            /// </summary>
            public const uint ResetPublications = 1;

            /// <summary>
            /// <para>Subscription(s) will be reset if, and only if, this bit is set to 1.</para>
            /// </summary>
            public const uint ResetSubscriptions = 2;

            /// <summary>
            /// <para>Set to 1 to omit own node from reset.</para>
            /// </summary>
            public const uint OmitOwn = 0x200;

            /// <summary>
            /// <para>Set to 1 to omit foreign nodes from reset.</para>
            /// </summary>
            public const uint OmitForeign = 0x100;

            /// <summary>
            /// <para>Destination TriaLink station address of in subscription.</para>
            /// </summary>
            public const uint SubscriptionDestination = 0xff;

            /// <summary>
            /// <para>Destination type of in subscription</para>
            /// </summary>
            public const uint SubscriptionDestinationType = 0x300;

            /// <summary>
            /// <para>Publish command.</para>
            /// </summary>
            public const uint PublishCommand = 0xff;

            /// <summary>
            /// <para>Trigger register offset.</para>
            /// </summary>
            public const uint PublishTriggerRegister = 0xffff0000;

            /// <summary>
            /// <para>Register address LSB. This parameter specifies the offset of the register, relative to the reference value.</para>
            /// <para>The reference is given by the following:</para>
            /// <para><see cref="IIdentificationResponse.RegisterLayoutId"/> in case of a range request.</para>
            /// <para><see cref="ITestSignalRequest.TestSignalCommand"/> in case of a test signal in <see cref="CurrentControllerTestSignalCommand.WriteClockSampleData"/> mode.</para>
            /// <para>1 for all other commands</para>
            /// </summary>
            public const uint RegisterAddress0 = 0xffff;

            /// <summary>
            /// <para>High-speed part 1 of a 0.5 MBaud data.</para>
            /// <para>Only on Gemini2_Center22C and Gemini2_Center42C_DL</para>
            /// </summary>
            public const uint Highspeed10 = 0x2000;

            /// <summary>
            /// Subscription destination is RT channel.
            /// </summary>
            public const uint DestinationEndpoint = 0x4000;

            /// <summary>
            /// <para>High-speed part 2 of a 0.5 MBaud data.</para>
            /// <para>Only on Gemini2_Center22C and Gemini2_Center42C_DL</para>
            /// </summary>
            public const uint Highspeed5 = 0x8000;

            /// <summary>
            /// <para>Downsampling factor multiplier (multiple by 5), the minimal value is 2</para>
            /// </summary>
            public const uint Downsampling = 0xFFFF_0000;

            /// <summary>
            /// <para>Register address MSB. This parameter specifies the offset of the register, relative to the reference value.</para>
            /// <para>The reference is given by the following:</para>
            /// <para>   - <see cref="ServiceType.Subscribe"/>:   Register updater</para>
            /// <para>   - <see cref="ServiceType.DriveControl"/>:   Gemini2Box firmware </para>
            /// <para>   - <see cref="ServiceType.Identification"/>:   Gemini2Box firmware </para>
            /// <para>   - <see cref="ServiceType.AxisControl"/>:   Gemini2Box firmware </para>
            /// <para>   - <see cref="ServiceType.AddressControl"/>:   Gemini2Box firmware </para>
            /// <para>   - <see cref="ServiceType.StartupControl"/>:   Gemini2Box firmware </para>
            /// <para>   - <see cref="ServiceType.RegisterRange"/>:   See "Identification"</para>
            /// <para>   - <see cref="ServiceType.Move"/>:   Path planner</para>
            /// <para>   - <see cref="ServiceType.ControlStatistics"/>:   Statistics</para>
            /// <para>   - <see cref="ServiceType.TestSignal"/>:   Identification</para>
            /// </summary>
            public const uint RegisterAddress1 = 0xffff0000;

            /// <summary>
            /// <para>In combination with the command <see cref="ServicePacket.ServiceRequestCommand.FirmwareDelete"/>, it triggers the verification of the addressed firmware</para>
            /// </summary>
            public const uint FirmwareVerify = 0x1;

            /// <summary>
            /// <para>In combination with the command <see cref="ServicePacket.ServiceRequestCommand.FirmwareDelete"/>, it triggers the enabling of the addressed firmware</para>
            /// </summary>
            public const uint FirmwareEnable = 0x2;

            /// <summary>
            /// <para>Determines the command being executed arrording to</para>
            /// <para><list type="bullet">
            ///   <item>true = delete firmware</item>
            ///   <item>false = write firmware ranges</item>
            /// </list></para>
            /// </summary>
            public const uint FirmwareDelete = 0x4;

            /// <summary>
            /// <para>Address control command.</para>
            /// </summary>
            public const uint AddressedFirmwareCtrl = 0x18;

            /// <summary>
            /// <para>For write, indicate the firmware being overwritten. For read the firmware being queried</para>
            /// <para>in addition, it is the reference for the register index (offset starts with 1)</para>
            /// <para>0 = bootloader</para>
            /// <para>1 = underlaying firmware</para>
            /// <para>2 = user firmware</para>
            /// </summary>
            public const uint AddressedFirmwareReadWrite = 0xc0000000;

            /// <summary>
            /// <para>Defines the byte range to be written, the maximum length is 128</para>
            /// <para>0 = verify</para>
            /// <para>1 = enable</para>
            /// </summary>
            public const uint FirmwareRegisterRange = 0xffffff;

            /// <summary>
            /// <para>Path Planner command.</para>
            /// </summary>
            public const uint PathPlannerCommand = 0xff;

            /// <summary>
            /// <para>Path Planner direction.</para>
            /// </summary>
            public const uint PathPlannerDirection = 0x300;

            /// <summary>
            /// <para>Torque is limited by <see cref="Torque"/> if true, otherwise the configured peak torque is used.</para>
            /// </summary>
            public const uint PathPlannerTorqueLimited = 0x800;

            /// <summary>
            /// <para>Test signal command.</para>
            /// </summary>
            public const uint TestSignalCommand = 0xff;

            /// <summary>
            /// <para>Start-up settings delete command.</para>
            /// </summary>
            public const uint StartupSettingsDelete = 1;

            /// <summary>
            /// <para>Start-up settings store command.</para>
            /// </summary>
            public const uint StartupSettingsStore = 2;

            /// <summary>
            /// <para>Start-up settings load command.</para>
            /// </summary>
            public const uint StartupSettingsLoad = 4;

            /// <summary>
            /// <para>Start-up settings name transfer command.</para>
            /// </summary>
            public const uint StartupSettingsNameTransfer = 8;

            /// <summary>
            /// <para>Start-up settings isochronous TamaVM command.</para>
            /// </summary>
            public const uint StartupSettingsIsochronousTamaVMStart = 0x100;

            /// <summary>
            /// <para>Start-up settings asynchronous TamaVM command.</para>
            /// </summary>
            public const uint StartupSettingsAsynchronousTamaVMStart = 0x200;

            /// <summary>
            /// <para>Start-up settings clock source.</para>
            /// </summary>
            public const uint StartupSettingsClockSource = 0x10000;

            /// <summary>
            /// <para>Start-up settings address source.</para>
            /// </summary>
            public const uint StartupSettingsAddressSource = 0x20000;

            /// <summary>
            /// <para>Statistics delete command.</para>
            /// </summary>
            public const uint DeleteStatistics = 1;

            /// <summary>
            /// <para>TriaLink bus (for station adddress request).</para>
            /// </summary>
            public const uint Bus = 0x300;
        }

        // Shift counts that pair with Data0Mask, so a field is read as (word & mask) >> offset. A
        // mask and its offset must change together, or the field is read from the wrong bits.
        private static class Data0Offset
        {
            /// <summary>
            /// <para>Destination TriaLink station address of in subscription.</para>
            /// </summary>
            public const int SubscriptionDestination = 0;

            /// <summary>
            /// <para>Destination type of in subscription</para>
            /// </summary>
            public const int SubscriptionDestinationType = 8;

            /// <summary>
            /// <para>Publish command.</para>
            /// </summary>
            public const int PublishCommand = 0;

            /// <summary>
            /// <para>Trigger register offset.</para>
            /// </summary>
            public const int PublishTriggerRegister = 16;

            /// <summary>
            /// <para>Address control command.</para>
            /// </summary>
            public const int RegisterAddress0 = 0;

            /// <summary>
            /// <para>Firmware Range length</para>
            /// </summary>
            public const int FirmwareRegisterRange = 0;

            /// <summary>
            /// <para>Addressed firmware length</para>
            /// </summary>
            public const int AddressedFirmwareCtrl = 3;

            /// <summary>
            /// <para>Addressed firmware length</para>
            /// </summary>
            public const int AddressedFirmwareReadWrite = 30;

            /// <summary>
            /// <para>Downsampling factor multiplier (multiple by 5), the minimal value is 2</para>
            /// </summary>
            public const int Downsampling = 16;

            /// <summary>
            /// <para>Register address MSB.</para>
            /// </summary>
            public const int RegisterAddress1 = 16;

            /// <summary>
            /// <para>Peripheral register contents.</para>
            /// </summary>
            public const int PeripheralValue = 16;

            /// <summary>
            /// <para>Path Planner command.</para>
            /// </summary>
            public const int PathPlannerCommand = 0;

            /// <summary>
            /// <para>Path Planner direction.</para>
            /// </summary>
            public const int PathPlannerDirection = 8;

            /// <summary>
            /// <para>Path Planner limit torque.</para>
            /// </summary>
            public const int PathPlannerTorqueLimited = 11;

            /// <summary>
            /// <para>Stop drive procedure.</para>
            /// </summary>
            public const int StopDrive = 0;

            /// <summary>
            /// <para>Reset drive fault.</para>
            /// </summary>
            public const int ResetDriveFault = 1;

            /// <summary>
            /// <para>Set motor base configuration.</para>
            /// </summary>
            public const int SetMotorBaseConfiguration = 2;

            /// <summary>
            /// <para>Execute power command.</para>
            /// </summary>
            public const int ExecutePowerCommand = 3;

            /// <summary>
            /// <para>Test signal command.</para>
            /// </summary>
            public const int TestSignalCommand = 0;

            /// <summary>
            /// <para>Address.</para>
            /// </summary>
            public const int Address = 0;

            /// <summary>
            /// <para>Bus to reply</para>
            /// </summary>
            public const int Bus = 8;
        }

        // Masks for the second data word. As in Data0Mask, overlapping values are alternative
        // readings chosen by the service command.
        private static class Data1Mask
        {
            /// <summary>
            /// <para>Register address LSB.</para>
            /// <para>This parameter specifies the offset of the register, relative to the reference value.</para>
            /// <para>The reference is given by the following:</para>
            /// <para>   - <see cref="ServiceType.RegisterRange"/>:   See "Identification"</para>
            /// <para>   - <see cref="ServiceType.TestSignal"/>:   Identification</para>
            /// </summary>
            public const uint RegisterAddress2 = 0xffff;

            /// <summary>
            /// <para>Register address MSB.</para>
            /// <para>This parameter specifies the offset of the register, relative to the reference value.</para>
            /// <para>The reference is given by the following:</para>
            /// <para>   - <see cref="ServiceType.RegisterRange"/>:   See "Identification"</para>
            /// </summary>
            public const uint RegisterAddress3 = 0xffff0000;

            /// <summary>
            /// <para>Drive stop command.</para>
            /// </summary>
            public const uint DriveStopCommand = 0xf;

            /// <summary>
            /// <para>Bridge power switch.</para>
            /// </summary>
            public const uint BridgePowerSwitch = 0x10;

            /// <summary>
            /// <para>Start-up settings isochronous TamaVM command.</para>
            /// </summary>
            public const uint StartupSettingsIsochronousTamaVMCommand = 0xf;

            /// <summary>
            /// <para>Start-up settings isochronous TamaVM command.</para>
            /// </summary>
            public const uint StartupSettingsAsynchronousTamaVMCommand = 0xf0;

            /// <summary>
            /// <para>Start-up settings station address.</para>
            /// </summary>
            public const uint StartupSettingsStationAddress = 0xff;

            /// <summary>
            /// <para>Start-up settings extended group 1 address.</para>
            /// </summary>
            public const uint StartupSettingsGroup1Address = 0xff00;

            /// <summary>
            /// <para>Start-up settings extended group 2 address.</para>
            /// </summary>
            public const uint StartupSettingsGroup2Address = 0xff0000;

            /// <summary>
            /// <para>Start-up settings extended group 3 address.</para>
            /// </summary>
            public const uint StartupSettingsGroup3Address = 0xff000000;

            /// <summary>
            /// <para>Tama code it length</para>
            /// </summary>
            public const uint TamaCodeRangeLength = 0xffff0000;
        }

        // Shift counts for Data1Mask fields. Each offset equals the position of the lowest set bit
        // of its mask; for example Group2Address is 0xff0000, which gives 16.
        private static class Data1Offset
        {
            /// <summary>
            /// <para>Register address LSB.</para>
            /// </summary>
            public const int RegisterAddress2 = 0;

            /// <summary>
            /// <para>Register address MSB.</para>
            /// </summary>
            public const int RegisterAddress3 = 16;

            /// <summary>
            /// <para>Drive stop command.</para>
            /// </summary>
            public const int DriveStopCommand = 0;

            /// <summary>
            /// <para>Bridge power switch.</para>
            /// </summary>
            public const int BridgePowerSwitch = 4;

            /// <summary>
            /// <para>Start-up settings isochronous TamaVM command.</para>
            /// </summary>
            public const int IsochronousTamaVMCommand = 0;

            /// <summary>
            /// <para>Start-up settings isochronous TamaVM command.</para>
            /// </summary>
            public const int AsynchronousTamaVMCommand = 4;

            /// <summary>
            /// <para>Tama code it length</para>
            /// </summary>
            public const int TamaCodeRangeLength = 16;

            /// <summary>
            /// <para>Start-up settings station address.</para>
            /// </summary>
            public const int StartupSettingsStationAddress = 0;

            /// <summary>
            /// <para>Start-up settings extended group 1 address.</para>
            /// </summary>
            public const int StartupSettingsGroup1Address = 8;

            /// <summary>
            /// <para>Start-up settings extended group 2 address.</para>
            /// </summary>
            public const int StartupSettingsGroup2Address = 16;

            /// <summary>
            /// <para>Start-up settings extended group 3 address.</para>
            /// </summary>
            public const int StartupSettingsGroup3Address = 24;
        }

        // Only the low byte of the third data word holds the trigger type, so it is read with
        // offset 0.
        private static class Data2Mask
        {
            /// <summary>
            /// <para>Trigger data type.</para>
            /// </summary>
            public const uint TriggerDataType = 0xff;
        }

        // Splits the fourth data word into two 16-bit halves: the frame size in the low half and
        // the wait size in the high half.
        private static class Data3Mask
        {
            /// <summary>
            /// <para>Test signal frame size.</para>
            /// </summary>
            public const uint FrameSize = 0xffff;

            /// <summary>
            /// <para>Test signal wait size.</para>
            /// </summary>
            public const uint WaitSize = 0xffff0000;
        }

        // Shift counts for Data3Mask; 16 brings the high half down, so a WaitSize of 0x0010_0000
        // reads as 16.
        private static class Data3Offset
        {
            /// <summary>
            /// <para>Test signal frame size.</para>
            /// </summary>
            public const int FrameSize = 0;

            /// <summary>
            /// <para>Test signal wait size.</para>
            /// </summary>
            public const int WaitSize = 16;
        }

        // Masks for the fifth data word; Address uses offset 0, so it has no entry in Data4Offset.
        private static class Data4Mask
        {
            /// <summary>
            /// <para>Station address.</para>
            /// </summary>
            public const uint Address = 0xff;

            /// <summary>
            /// <para>TriaLink bus.</para>
            /// </summary>
            public const uint Bus = 0x300;
        }

        // Shifts the two bus bits of 0x300 down to the values 0 to 3.
        private static class Data4Offset
        {
            /// <summary>
            /// <para>TriaLink bus.</para>
            /// </summary>
            public const int Bus = 8;
        }

        // Header word masks. Bits 8 to 15 are reused for subscription ID, range length, axis
        // number and other fields depending on the command, and the high 16 bits always hold the
        // session ID.
        internal static class HeaderMask
        {
            /// <summary>
            /// <para>Command</para>
            /// </summary>
            public const uint Command = 0xFF;

            /// <summary>
            /// <para>Subscription Id</para>
            /// </summary>
            public const uint SubscriptionId = 0xFF00;

            /// <summary>
            /// <para>Range length.</para>
            /// </summary>
            public const uint RangeLength = 0xff00;

            /// <summary>
            /// <para>Firmware Range length</para>
            /// </summary>
            public const uint FirmwareRangeLength = 0xff00;

            /// <summary>
            /// <para>Motor base configuration</para>
            /// <para>RMP only</para>
            /// </summary>
            public const uint MotorBaseConfiguration = 0xff00;

            /// <summary>
            /// <para>Axis Number.</para>
            /// </summary>
            public const uint AxisNumber = 0xff00;

            /// <summary>
            /// <para>Address control command.</para>
            /// </summary>
            public const uint AddressControlCommand = 0xff00;

            /// <summary>
            /// <para>Address control command.</para>
            /// </summary>
            public const uint ControlStatistics = 0xff00;

            /// <summary>
            /// <para>Session Id.</para>
            /// </summary>
            public const uint SessionId = 0xffff0000;
        }

        // Shifts for HeaderMask fields. UriReadSuccessFlags has no mask here; its reader passes
        // 0xf00 inline, which gives four flag bits starting at bit 8.
        internal static class HeaderOffset
        {
            /// <summary>
            /// <para>Command</para>
            /// </summary>
            public const int Command = 0;

            /// <summary>
            /// <para>Subscription Id</para>
            /// </summary>
            public const int SubscriptionId = 8;

            /// <summary>
            /// <para>Range length.</para>
            /// </summary>
            public const int RangeLength = 8;

            /// <summary>
            /// <para>Firmware Range length</para>
            /// </summary>
            public const int FirmwareRangeLength = 8;

            /// <summary>
            /// <para>Motor base configuration</para>
            /// <para>RMP only</para>
            /// </summary>
            public const int MotorBaseConfiguration = 8;

            /// <summary>
            /// <para>Axis Number.</para>
            /// </summary>
            public const int AxisNumber = 8;

            /// <summary>
            /// <para>Address control command.</para>
            /// </summary>
            public const int AddressControlCommand = 8;

            /// <summary>
            /// <para>Address control command.</para>
            /// </summary>
            public const int ControlStatisticsCommand = 8;

            /// <summary>
            /// <para>Session Id.</para>
            /// </summary>
            public const int SessionId = 16;

            /// <summary>
            /// <para>Bitmapped flags indicating successfull reads</para>
            /// </summary>
            public const int UriReadSuccessFlags = 8;
        }

        #endregion

        #region Response

        // Packet word indices of the data words. Indices 0 and 1 are not data words; Data0 begins
        // at index 2, right after the header.
        internal static class ServiceIndex
        {
            /// <summary>
            /// <para>Service request: Command dependent </para>
            /// <para>Service response: Command dependent</para>
            /// </summary>
            public const int Data0 = 2;

            /// <summary>
            /// <para>Service request: Command dependent </para>
            /// <para>Service response: Command dependent</para>
            /// </summary>
            public const int Data1 = 3;

            /// <summary>
            /// <para>Service request: Command dependent </para>
            /// <para>Service response: Command dependent</para>
            /// </summary>
            public const int Data2 = 4;

            /// <summary>
            /// <para>Service request: Command dependent </para>
            /// <para>Service response: Command dependent</para>
            /// </summary>
            public const int Data3 = 5;

            /// <summary>
            /// <para>Service request: Command dependent </para>
            /// <para>Service response: Command dependent</para>
            /// </summary>
            public const int Data4 = 6;

            /// <summary>
            /// <para>Service request: Command dependent </para>
            /// <para>Service response: Command dependent</para>
            /// </summary>
            public const int Data5 = 7;
        }

        #endregion

        #region properties 

        #region IResetSubscriptions

        /// <summary>
        /// <para>Describes whether the device shall reset outgoing publications.</para>
        /// </summary>
        public bool ResetPublications => Header.GetBool(HeaderOffset.Command, Data0Mask.ResetPublications);

        /// <summary>
        /// <para>Describes whether the device shall reset incoming subscriptions.</para>
        /// </summary>
        public bool ResetSubscriptions => Header.GetBool(HeaderOffset.Command, Data0Mask.ResetSubscriptions);

        /// <summary>
        /// <para>Flag that determines whether own node shall be omitted while executing ResetSubscriptions and ResetPublications.</para>
        /// </summary>
        /// <remarks>
        /// <para>Only for RapidM/Gemini2 passive gateways</para>
        /// </remarks>
        public bool OmitOwn => Header.GetBool(HeaderOffset.Command, Data0Mask.OmitOwn);

        /// <summary>
        /// <para>Flag that determines whether foreign nodes shall be omitted while executing ResetSubscriptions and ResetPublications.</para>
        /// </summary>
        /// <remarks>
        /// <para>Only for RapidM/Gemini2 passive gateways</para>
        /// </remarks>
        public bool OmitForeign => Header.GetBool(HeaderOffset.Command, Data0Mask.OmitForeign);

        #endregion

        #region IPublishRequest, ISubscribeRequest

        /// <summary>
        /// <para>Subscription Id of the normal channel</para>
        /// </summary>
        public byte SubscriptionId => (byte)Header.GetUInt32(HeaderOffset.SubscriptionId, HeaderMask.SubscriptionId);

        /// <summary>
        /// <para>Destination address, see station addressing rule in <see href="TriaLink_Spec">TriaLink specification</see>.</para>
        /// </summary>
        public byte SubscriptionDestinationAddress => (byte)Data0.GetUInt32(Data0Offset.SubscriptionDestination, Data0Mask.SubscriptionDestination);

        /// <summary>
        /// <para>Destination RT port.</para>
        /// </summary>
        public Port SubscriptionDestinationPort => Envelope.DestinationPort;

        /// <summary>
        /// <para>Destination channel of published data.</para>
        /// </summary>
        public TriaLinkEndpointType DestinationEndpoint => (TriaLinkEndpointType)(((Data0 & Data0Mask.DestinationEndpoint) >> Data0Offset.SubscriptionDestinationType) << 8);

        /// <summary>
        /// <para>Publish / subscribe speed.</para>
        /// </summary>
        public SubscriptionSpeed Speed
        {
            // The bit that marks high speed depends on the service variant, so the mask is
            // computed instead of fixed.
            get
            {
                // The result is either Highspeed10 (0x2000) or Highspeed5 (0x8000); whichever is
                // chosen, the flag is checked as a single bit.
                var speedMask = GetSpeedMask();
                // If the selected bit is clear, the speed is reported as low speed.
                var isHighSpeed = Data0.GetBool(speedMask);
                return isHighSpeed ? SubscriptionSpeed.HighSpeed : SubscriptionSpeed.LowSpeed;
            }
        }

        /// <summary>
        /// Downsampling factor multiplier
        /// </summary>
        public ushort Downsampling => (ushort)Data0.GetUInt32(Data0Offset.Downsampling, Data0Mask.Downsampling);

        /// <summary>
        /// <para>Publish / subscribe state.</para>
        /// </summary>
        public PublicationCommand EnablingState => (PublicationCommand)Data0.GetUInt32(Data0Offset.PublishCommand, Data0Mask.PublishCommand);

        #endregion

        #region IPublishRequest

        /// <summary>
        /// <para>Trigger register offset for starting the publication.</para>
        /// <para>The reference is given by <see cref="IIdentificationResponse.RegisterLayoutId"/> .</para>
        /// </summary>
        public uint TriggerRegisterOffset => Data0.GetUInt32(Data0Offset.PublishTriggerRegister, Data0Mask.PublishTriggerRegister);

        /// <summary>
        /// <para>Stop trigger data type.</para>
        /// </summary>
        public TriggerDataType TriggerDataType => (TriggerDataType)Data2.GetUInt32(0, Data2Mask.TriggerDataType);

        /// <summary>
        /// <para>Stop trigger level.</para>
        /// </summary>
        public TamValue32 TriggerLevel => Data3;

        /// <summary>
        /// <para>The register offsets to publish.</para>
        /// </summary>
        /// <remarks>
        /// <para>The 4th response value reflects the <see cref="TriggerLevel"/> and must not be considered in the result.</para>
        /// </remarks>
        public uint[] GetPublishRegisterOffsets() => GetSubscribeRegisterOffsets();

        #endregion

        #region ISubscribeRequest

        /// <summary>
        /// <para>The offset (relative to the response packet) of the timestamp to subscribe / publish.</para>
        /// </summary>
        public uint SubscribeTimestampRegisterOffset => Data0.GetUInt32(Data0Offset.PublishTriggerRegister, Data0Mask.PublishTriggerRegister);

        #endregion

        #region IGemini2BoxControlRequest

        /// <summary>
        /// <para>Gemini 2 Box control commands.</para>
        /// </summary>
        public DriveControlCommands DriveControlCommands => (DriveControlCommands)Data0.GetUInt32(Data0Offset.StopDrive, DriveControlCommands.StopDrive | DriveControlCommands.ResetDriveFault);

        /// <summary>
        /// <para>Gemini 2 Box drive stop command.</para>
        /// </summary>
        public DriveStopCommand DriveStopCommand => (DriveStopCommand)Data1.GetUInt32(Data1Offset.DriveStopCommand, Data1Mask.DriveStopCommand);

        /// <summary>
        /// <para>FPGA bridge command.</para>
        /// </summary>
        public MotorBaseConfiguration MotorBaseConfigurationCommand => (MotorBaseConfiguration)Header.GetUInt32(HeaderOffset.MotorBaseConfiguration, HeaderMask.MotorBaseConfiguration);

        /// <summary>
        /// <para>Gemini 2 box power switch command.</para>
        /// </summary>
        public BridgePowerSwitch BridgePowerSwitch => (BridgePowerSwitch)Data1.GetUInt32(Data1Offset.BridgePowerSwitch, Data1Mask.BridgePowerSwitch);

        #endregion

        #region  IAxisControlRequest

        /// <summary>
        /// <para>Composite axis control commands.</para>
        /// </summary>
        public AxisControlCommands AxisControlCommands => (AxisControlCommands)Data0.GetUInt32(Data0Offset.StopDrive, AxisControlCommands.StopDrive | AxisControlCommands.ResetDriveFault); 

        #endregion

        #region ITamaControlRequest

        /// <summary>
        /// <see cref="ITamaControlRequest.Commands"/>
        /// </summary>
        public TamaControlCommands TamaControlCommands => (TamaControlCommands)Data0.GetUInt32(Data0Offset.StopDrive, TamaControlCommands.StopDrive | TamaControlCommands.ResetFault); 

        /// <summary>
        /// <see cref="ITamaControlRequest.IsochronousVMCommand"/>
        /// </summary>
        public TamaVMCommand IsochronousTamaVMCommand => (TamaVMCommand)Data1.GetUInt32(Data1Offset.IsochronousTamaVMCommand, Data1Mask.StartupSettingsIsochronousTamaVMCommand);

        /// <summary>
        /// <see cref="ITamaControlRequest.AsynchronousVMCommand"/>
        /// </summary>
        public TamaVMCommand AsynchronousTamaVMCommand => (TamaVMCommand)Data1.GetUInt32(Data1Offset.AsynchronousTamaVMCommand, Data1Mask.StartupSettingsAsynchronousTamaVMCommand);

        /// <summary>
        /// <see cref="ITamaControlRequest.CodeRangeLength"/>
        /// </summary>
        public ushort TamaCodeRangeLength => (ushort)Data1.GetUInt32(Data1Offset.TamaCodeRangeLength, Data1Mask.TamaCodeRangeLength);

        #endregion

        #region  IMoveRequest

        /// <summary>
        /// <para>Path planner command.</para>
        /// </summary>
        public PathPlannerCommand PathPlannerCommand => (PathPlannerCommand)Data0.GetUInt32(Data0Offset.PathPlannerCommand, Data0Mask.PathPlannerCommand);

        /// <summary>
        /// <para>Path planner direction.</para>
        /// </summary>
        public PathPlannerDirection PathPlannerDirection => (PathPlannerDirection)Data0.GetUInt32(Data0Offset.PathPlannerDirection, Data0Mask.PathPlannerDirection);

        /// <summary>
        /// <para>Limit torque in <see cref="Torque"/>.</para>
        /// </summary>
        public bool LimitTorque => Data0.GetBool(Data0Offset.PathPlannerTorqueLimited, Data0Mask.PathPlannerTorqueLimited);

        /// <summary>
        /// <para>Peak torque of motors ([A]).</para>
        /// </summary>
        public float Torque => Data1;

        /// <summary>
        /// <para>Torque ramp time ([µs]).</para>
        /// </summary>
        public float TorqueRamp => Data2;

        /// <summary>
        /// <para>Peak velocity of motors ([number/µs]).</para>
        /// </summary>
        public float Velocity => Data3;

        /// <summary>
        /// Acceleration of motor([number/µs²]).
        /// </summary>
        public float Acceleration => Data4;

        #endregion

        #region ITamRequest

        /// <summary>
        /// <para>The request.</para>
        /// </summary>
        public TamValue32 TamRequest => Data1;

        /// <summary>
        /// <para>Acceptance date.</para>
        /// </summary>
        public Timestamp AcceptanceDate => Data2;

        #endregion

        #region ITestSignalRequest

        /// <summary>
        /// <para>Test signal command.</para>
        /// </summary>
        public CurrentControllerTestSignalCommand TestSignalCommand => (CurrentControllerTestSignalCommand)Data0.GetUInt32(Data0Offset.TestSignalCommand, Data0Mask.TestSignalCommand);

        /// <summary>
        /// <para>Frequency ([1/µs])  .</para>
        /// </summary>
        public float Frequency => Data1;

        /// <summary>
        /// <para>Amplitude ([A peak]).</para>
        /// </summary>
        public float Amplitude => Data2;

        /// <summary>
        /// <para>In sine mode, this sets the number of samples per frame.</para>
        /// <para>In sampling data modes, this sets the number of samples to generate before a pause.</para>
        /// </summary>
        public ushort FrameSize => (ushort)Data3.GetUInt32(Data3Offset.FrameSize, Data3Mask.FrameSize);

        /// <summary>
        /// <para>In sine mode, this sets the number of samples per wait.</para>
        /// <para>In sampling data modes, this sets the time in samples to wait before starting a new sampling frame.</para>
        /// </summary>
        public ushort WaitSize => (ushort)Data3.GetUInt32(Data3Offset.WaitSize, Data3Mask.WaitSize);

        #endregion

        #region IRegisterRequest

        /// <summary>
        /// <para>Axis numbers from 0 to 15.</para>
        /// </summary>
        public AxisNumbers AxisNumbers => (AxisNumbers)Header.GetUInt32(HeaderOffset.AxisNumber, HeaderMask.AxisNumber);

        #endregion

        #region IRegisterRangeRequest

        /// <summary>
        /// <para>Length or register range.</para>
        /// </summary>
        public RegisterRangeLength RangeLength => (RegisterRangeLength)Header.GetUInt32(HeaderOffset.RangeLength, HeaderMask.RangeLength);

        /// <summary>
        /// <para>Register offset.</para>
        /// </summary>
        public uint RegisterRangeOffset => Data1;

        #endregion

        #region IFirmwareRequest

        /// <summary>
        /// <para>Delete the image in flash.</para>
        /// </summary>
        public bool DeleteFirmware => Header.GetBool(HeaderOffset.Command, Data0Mask.FirmwareDelete);

        /// <summary>
        /// <para>Enable the image in flash.</para>
        /// </summary>
        public bool EnableFirmware => Data0.GetBool(Data0Offset.StopDrive, Data0Mask.FirmwareEnable);

        /// <summary>
        /// <para>Verify the image in flash.</para>
        /// </summary>
        public bool VerifyFirmware => Data0.GetBool(Data0Offset.StopDrive, Data0Mask.FirmwareVerify);

        // Data0 is read here with the control selector's offset and mask, bits 3 and 4:
        // 0x10 shifted right by 3 gives 2.
        int IFirmwareStatusResponse.AddressedFirmware => (int)Data0.GetUInt32(Data0Offset.AddressedFirmwareCtrl, Data0Mask.AddressedFirmwareCtrl);

        /// <summary>
        /// <para>Image byte size.</para>
        /// </summary>
        public uint ImageByteSize => Data1;

        /// <summary>
        /// <para>The length of the <see cref="FirmwareRangeOffset"/>.</para>
        /// </summary>
        /// <value>Number of bytes to be transferred</value>
        public byte FirmwareRangeLength => (byte)Header.GetUInt32(HeaderOffset.FirmwareRangeLength, HeaderMask.FirmwareRangeLength);

        /// <summary>
        /// <para>The offset of the first byte to be transferred.</para>
        /// </summary>
        public uint FirmwareRangeOffset => Data0.GetUInt32(Data0Offset.FirmwareRegisterRange, Data0Mask.FirmwareRegisterRange);

        // Uses the top two bits of Data0; a value of 0xC000_0000 shifted right by 30 gives 3.
        int IFirmwareRangeResponse.AddressedFirmware => (int)Data0.GetUInt32(Data0Offset.AddressedFirmwareReadWrite, Data0Mask.AddressedFirmwareReadWrite);

        #endregion

        #region IIdentificationRequest

        /// <summary>
        /// <para>Hardware ID.</para>
        /// </summary>
        public uint HardwareId => Data0;

        /// <summary>
        /// <para>Hardware revision.</para>
        /// </summary>
        public ushort HardwareRevision => (ushort)Data1.GetUInt32(0, 0xFFFF);

        /// <summary>
        /// <para>Hardware serial number.</para>
        /// </summary>
        public uint HardwareSerialNumber => Data2;

        /// <summary>
        /// <para>DSP peripheral firmware ID.</para>
        /// </summary>
        public uint DspFirmwareId => Data3.GetUInt32(0, 0xFFFF);

        /// <summary>
        /// <para>Register layout ID.</para>
        /// </summary>
        public uint RegisterLayoutId => Data4;

        /// <summary>
        /// <para>TamaVM firmware ID.</para>
        /// </summary>
        public uint TamaVirtualMachineId => Data3.GetUInt32(16, 0xFFFF0000);

        #endregion

        #region IStartupControlRequest

        /// <summary>
        /// <para>Whether the range data must be deleted</para>
        /// </summary>
        public bool IsStartupRangeDeleted => Header.GetBool(HeaderOffset.RangeLength, Data0Mask.StartupSettingsDelete);

        /// <summary>
        /// <para>Whether the start-up settings must be loaded.</para>
        /// </summary>
        public bool IsStartupActive => Header.GetBool(HeaderOffset.RangeLength, Data0Mask.StartupSettingsLoad);

        /// <summary>
        /// <para>Whether the range data must be stored.</para>
        /// </summary>
        public bool IsStartupRangeLoaded => Header.GetBool(HeaderOffset.RangeLength, Data0Mask.StartupSettingsStore);

        /// <summary>
        /// <para>Selective control over the scope of the request.</para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// The flags <see cref="StartupSettingsAddressSource.StationAddress"/>,
        /// <see cref="StartupSettingsAddressSource.Group1Address"/>,
        /// <see cref="StartupSettingsAddressSource.Group2Address"/>, and
        /// <see cref="StartupSettingsAddressSource.Group3Address"/>
        /// are only used while setting new start-up settings. It is valid to combine them
        /// with an store request (that is <see cref="IStartupControlRequest.IsStartupRangeLoaded"/> set true),
        /// but it is not valid to use them in combination with a delete command (that is <see cref="IStartupControlRequest.IsStartupRangeDeleted"/> set true),
        /// nor in combination with a load command (that is <see cref="IStartupControlRequest.IsStartupActive"/> set true).
        /// </para>
        /// </remarks>
        public ResponseStartupSettings StartupSettings => (ResponseStartupSettings)Data0.GetUInt32(0, ResponseStartupSettings.IsochronousCommand | ResponseStartupSettings.AsynchronousTamaVMCommand | ResponseStartupSettings.ClockSourceBackplane | ResponseStartupSettings.AddressSourceConfiguration);

        #endregion

        #region IAddressControlRequest

        /// <summary>
        /// <para>The command.</para>
        /// </summary>
        public AddressControlCommand AddressControlCommand => (AddressControlCommand)Header.GetUInt32(HeaderOffset.AddressControlCommand, HeaderMask.AddressControlCommand);

        /// <summary>
        /// <para>The station address.</para>
        /// </summary>
        public byte Address => (byte)Data0.GetUInt32(Data0Offset.Address, Data4Mask.Address);

        /// <summary>
        /// <para>The lower part of the 48-bit unique device Id.</para>
        /// </summary>
        public UniqueDeviceId UniqueDeviceId => new(
            Data2,
            (ushort)Data3.GetUInt32(0, 0xFFFF),
            (ushort)Data4.GetUInt32(0, 0xFFFF));

        #endregion

        #region IControlStatisticsRequest

        /// <summary>
        /// <para>The command.</para>
        /// </summary>
        public StatisticSelector StatisticSelector => (StatisticSelector)Header.GetUInt32(HeaderOffset.ControlStatisticsCommand, HeaderMask.ControlStatistics);

        /// <summary>
        /// <para>Whether to reset statistics.</para>
        /// </summary>
        public bool ResetStatistics => Data0.GetBool(Data0Offset.StopDrive, Data0Mask.DeleteStatistics);

        #endregion

        #region HIDDEN methods from base

        /// <inheritdoc cref="Packets.Packet.RequestCommand"/>
        public new ServiceRequestCommand RequestCommand => (ServiceRequestCommand)base.RequestCommand;

        /// <inheritdoc cref="Packets.Packet.ResponseCommand"/>
        public new ServiceResponseCommand ResponseCommand => (ServiceResponseCommand)base.ResponseCommand;

        #endregion
        #endregion
        #endregion

        #region Static

        /// <summary>
        /// OBSOLUTE
        /// </summary>
        public static bool IsEsiAddress(uint address)
        {
            // This always throws, for any address.
            throw new NotSupportedException();
        }

        #endregion

        #region IUriReadResponse

        // Maps each of up to four URI read slots to a success bit and to a value word.
        bool IUriReadResponse.TryGetValue(int index, out TamValue32 value)
        {
            // Only four slots exist, so the success nibble and the four value words bound the
            // index to the range 0 to 3.
            if (index < 0 || index > 3)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Reads header bits 8 to 11 as a nibble, with bit n marking slot n as a successful
            // read.
            int successFlags = (int)Header.GetUInt32(
                HeaderOffset.UriReadSuccessFlags,
                     0xf00);

            // For example, a nibble of 0b0101 means slots 0 and 2 succeeded.
            bool success = (successFlags & (1 << index)) != 0;

            // The value is read even when the slot failed, so callers must check the return value
            // before using it. Slot n is at byte address 8 + 4n; slot 3 is at 20.
            value = Backplane.ReadValue32ByAddress(8 + index * 4);

            // Returns only the success flag; the value is not checked.
            return success;
        }

        #endregion

        #region IUriReadRequest

        // Unpacks four 16-bit register indices: slots 0 and 1 come from the halves of Data0, and
        // slots 2 and 3 from the halves of Data1.
        bool IUriReadRequest.TryGetIndex(int registerIndex, out uint index)
        {
            // Out-of-range slots throw instead of returning false.
            if (registerIndex < 0 || registerIndex > 3)
                throw new ArgumentOutOfRangeException(nameof(registerIndex));

            // Slots 0 and 1 take shifts 0 and 16 in Data0.
            if (registerIndex >= 0 && registerIndex < 2)
            {
                // For slot 1, the offset is 16 and the mask is 0xffff << 16, which selects the
                // high half.
                index = Data0.GetUInt32(
                    (int)(Data0Offset.RegisterAddress0 + registerIndex * 16),
                    Data0Mask.RegisterAddress0 << (registerIndex * 16));
            }
            else
            {
                // For slot 2 the offset is 0 and for slot 3 it is 16. The expression subtracts 32
                // and then adds registerIndex * 16, which gives the same result.
                index = Data1.GetUInt32(
                    (int)(Data1Offset.RegisterAddress2 - 2 * 16 + registerIndex * 16),
                    Data1Mask.RegisterAddress2 << ((registerIndex - 2) * 16));
            }

            // An index of 0 is treated as an empty slot, so a request that truly uses register 0
            // reports false.
            return index != 0;
        }

        #endregion

        #region IUriWriteCommand

        // Write indices are laid out in the order Data0 low half, Data1 low half, Data0 high half.
        // This differs from the read layout, where slot 1 is the Data0 high half.
        uint IUriWriteCommand.Index0 => Data0.GetUInt32(
            Data0Offset.RegisterAddress0,
            Data0Mask.RegisterAddress0);

        uint IUriWriteCommand.Index1 => Data1.GetUInt32(
            Data1Offset.RegisterAddress2,
            Data1Mask.RegisterAddress2);

        uint IUriWriteCommand.Index2 => Data0.GetUInt32(
            Data0Offset.RegisterAddress1,
            Data0Mask.RegisterAddress1);

        // The write values follow the indices in Data2 to Data4.
        TamValue32 IUriWriteRequest.Value0 => Data2;

        TamValue32 IUriWriteRequest.Value1 => Data3;

        TamValue32 IUriWriteRequest.Value2 => Data4;

        #endregion

        #region Check sum

        /// <summary>
        /// Gets the offset of the first register getting checksumed.
        /// </summary>
        [Obsolete("Read the desired registers and calculate an MD5 checksum.", error: true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ushort ChecksumRangeOffset => throw new NotSupportedException();

        /// <summary>
        /// Gets the length of the register range getting checksumed.
        /// </summary>
        [Obsolete("Read the desired registers and calculate an MD5 checksum.", error: true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ushort ChecksumRangeLength => throw new NotSupportedException();

        /// <summary>
        /// Gets the checksum.
        /// </summary>
        [Obsolete("Read the desired registers and calculate an MD5 checksum.", error: true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int[] GetChecksum()
        {
            // This always throws; the attributes keep it hidden and cause a compile error if it is
            // used.
            throw new NotSupportedException();
        }
        #endregion

        #region IIPTunnel

        /// <summary>
        /// Determines if a packet is an IP Tunnel packet.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <returns><see langword="true"/> if the packet is an IP Tunnel packet, otherwise <see langword="false"/>.</returns>
        public static bool IsIPTunnelPacket(TamValue32[] packet)
        {

            // Reads word 2 as a request command first, then as a response command. A match on
            // either marks the packet as a tunnel packet. The array must have at least three
            // elements, or indexing throws.
            var command = (RequestCommand)packet[2].GetInt32(HeaderOffset.Command);
            if (command == Packets.RequestCommand.IPTunnel)

            {
                return true;
            }
            // The same word is reinterpreted as a response code, because requests and responses
            // use different command enums.
            var response = (ResponseCommand)packet[2].GetInt32(HeaderOffset.Command);
            if (response == Packets.ResponseCommand.IPTunnel)
            {
                return true;
            }
            return false;
        }

        #endregion


        #region IMoveDoubleRequest

        // The double spans Data2 (low word first) and Data3; the header and Data0 keep the usual
        // command, session and path planner layout.
        double IMoveDoubleRequest.PositionOrDistance => Float64.ToDouble(Data2, Data3);

        // The velocity is read from Data1, because Data2 and Data3 are used by the double position.
        float IMoveDoubleRequest.Velocity => Data1;

        /// <summary>
        /// <see cref="IMoveFloatRequest.PositionOrDistance"/>.
        /// </summary>
        public Float40 PositionOrDistance {
            // A float move carries the 40-bit value in Data1 and Data2, the words that otherwise
            // hold torque and torque ramp.
            get => new Float40(Data1, Data2);
        }
        #endregion

    }

}
