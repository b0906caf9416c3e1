using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents the the serial EnDat encoder device in TAM peripheral layout.<br/>
	/// Independent from the TAM register layout, as derived from the manufacturer device description.
	/// </summary>
	public sealed class SerialEncoderDevice : PeripheryDevice {

		#region Private Fields

		private const PeripheryDeviceIdentification Identification = PeripheryDeviceIdentification.SerialEncoder;
		private const string Description = "The EnDat interface is a digital, bidirectional interface for encoders";

		private const uint SendAddress = 0x00;
		private const uint Receive0Address = 0x04;
		private const uint Receive1Address = 0x05;
		private const uint Receive2Address = 0x06;
		private const uint Receive3Address = 0x07;
		private const uint Control0Address = 0x08;
		private const uint Control1Address = 0x09;
		private const uint Control2Address = 0x0a;
		private const uint Status0Address = 0x0c;
		private const uint Status1Address = 0x0d;

		private const int CableDelayMeasurementCount = 10;
		private const int TransferDurationMeasurementCount = 10;
		private const float Endat21ClockPeriod = 0.5f * 1e-6f;
		private const float Endat21StartTiming = 2.0f * 1e-6f;
		private const float Endat22ClockPeriod = 0.14f * 1e-6f;
		private const float Endat22StartTiming = 2.0f * 1e-6f;
		private const float DefaultPeriod = 5f * 1e-6f;		//5µs clock period
		private const byte DefaultDownsampling = 5;		//default down sampling
		private const float ControllerSampleRate = 50_000;	//set rate of the controller in Hz
		private const uint ControllerFixpointPosition = 18;
		private const uint EndatErrorsMask = 0x0000_0073;   // 115 === 0b1110011 all errors of status register 1 ORed

		#region Registers

		private readonly PeripheryUInt _sendRegister;
		private readonly PeripheryReadonlyUInt _receiveRegister0;
		private readonly PeripheryReadonlyUInt _receiveRegister1;
		private readonly PeripheryReadonlyUInt _receiveRegister2;
		private readonly PeripheryReadonlyUInt _receiveRegister3;
		private readonly PeripheryUInt _controlRegister0;
		private readonly PeripheryUInt _controlRegister1;
		private readonly PeripheryUInt _controlRegister2;
		private readonly PeripheryReadonlyUInt _statusRegister0;
		private readonly PeripheryReadonlyUInt _statusRegister1;

		#endregion Registers

		#region EndAt Encoder Properties

		/// <summary>
		/// Reads the EnDat version from the manufacturer parameters.
		/// </summary>
		public EndatVersion EndatVersion => ManufacturerParameter.ReadEndatVersion();

		/// <summary>
		/// Reads the encoder type from the manufacturer parameter 1.
		/// </summary>
		public EndatEncoderType EncoderType => ManufacturerParameter.ReadEncoderType();

		#endregion EndAt Encoder Properties

		private readonly Dictionary<EndatOemMemoryRange, EndatOemMemory> _memories =
			new Dictionary<EndatOemMemoryRange, EndatOemMemory>();

		#endregion Private Fields

		#region Internal Constructors

		internal SerialEncoderDevice(PeripheryLayout layout, int index)
			: base(
				layout,
				Identification,
				index,
				null, Description
			) {
			_sendRegister = new PeripheryUInt(
				this, "Send register", "The send register", "-",
				PeripheryAccess.ReadWrite, SendAddress, 30
			);
			_receiveRegister0 = new PeripheryReadonlyUInt(
				this, "Receive register 0", "The receive register 0", "-",
				PeripheryAccess.Read, Receive0Address, 32
			);
			_receiveRegister1 = new PeripheryReadonlyUInt(
				this, "Receive register 1", "The receive register 1", "-",
				PeripheryAccess.Read, Receive1Address, 25
			);
			_receiveRegister2 = new PeripheryReadonlyUInt(
				this, "Receive register 2", "The receive register 2", "-",
				PeripheryAccess.Read, Receive2Address, 25
			);
			_receiveRegister3 = new PeripheryReadonlyUInt(
				this, "Receive register 3", "The receive register 3", "-",
				PeripheryAccess.Read, Receive3Address, 25
			);
			_controlRegister0 = new PeripheryUInt(
				this, "Control register 0", "The control register 0", "-",
				PeripheryAccess.ReadWrite, Control0Address, 32
			);
			_controlRegister1 = new PeripheryUInt(
				this, "Control register 1", "The control register 1", "-",
				PeripheryAccess.ReadWrite, Control1Address, 32
			);
			_controlRegister2 = new PeripheryUInt(
				this, "Control register 2", "The control register 2", "-",
				PeripheryAccess.ReadWrite, Control2Address, 11
			);
			_statusRegister0 = new PeripheryReadonlyUInt(
				this, "Status register 0", "The status register 0", "-",
				PeripheryAccess.Read, Status0Address, 32
			);
			_statusRegister1 = new PeripheryReadonlyUInt(
				this, "Status register 1", "The status register 1", "-",
				PeripheryAccess.Read, Status1Address, 7
			);

			ManufacturerParameter = new EndatManufacturerParameter(this);
			OperatingParameter = new EndatOperatingParameter(this);
			OperatingCondition = new EndatOperatingCondition(this);
			ManufacturerParameterEndat22 = new Endat22ManufacturerParameter(this);
		}

		#endregion Internal Constructors

		#region Public Properties

		/// <summary>
		/// Returns an object that contains properties to access all function and operating specific
		/// encoder information.
		/// </summary>
		public EndatManufacturerParameter ManufacturerParameter { get; }

		/// <summary>
		/// Returns an object that contains properties to access all function and operating specific
		/// encoder information.
		/// </summary>
		public EndatOperatingParameter OperatingParameter { get; }

		/// <summary>
		/// Returns an object that contains properties to access all status and operating condition
		/// encoder operations.
		/// </summary>
		public EndatOperatingCondition OperatingCondition { get; }

		/// <summary>
		/// Returns an object that contains properties to access all encoder information from EnDat 2.2
		/// manufacturer information.
		/// </summary>
		public Endat22ManufacturerParameter ManufacturerParameterEndat22 { get; }

		/// <summary>
		/// Returns an object that contains properties to access all EnDat encoder OEM Memory Range0
		/// parameters.
		/// </summary>
		public EndatOemMemory OemMemory0 => this.GetOemMemoryRange(EndatOemMemoryRange.Range0);

		/// <summary>
		/// Returns an object that contains properties to access all EnDat encoder OEM Memory Range1
		/// parameters.
		/// </summary>
		public EndatOemMemory OemMemory1 => this.GetOemMemoryRange(EndatOemMemoryRange.Range1);

		/// <summary>
		/// Returns an object that contains properties to access all EnDat encoder OEM Memory Range2
		/// parameters.
		/// </summary>
		public EndatOemMemory OemMemory2 => this.GetOemMemoryRange(EndatOemMemoryRange.Range2);

		/// <summary>
		/// Returns an object that contains properties to access all EnDat encoder OEM Memory Range3
		/// parameters.
		/// </summary>
		public EndatOemMemory OemMemory3 => this.GetOemMemoryRange(EndatOemMemoryRange.Range3);

		#endregion Public Properties

		#region Private Methods

		/// <summary>
		/// Writes one command and then polls the receive registers up to 10 times at 10 ms
		/// intervals, so a failure costs about 100 ms. The loop stops early on a match or when the
		/// reply echoes the bit-inverted check value, which is reported as error II. It cannot be
		/// used while cyclic reading is on, because that mode drives the same link.
		/// </summary>
		private EndatReceiveValue AccessData(EndatSendValue endatSendValue, bool checkAddress, byte addressCheckValue, bool checkData, ushort dataCheckValue) {
			if (ReadEnableCyclicState()) {
				throw new TamException($"EnDat access failure; Access to EnDat is not allowed in cyclic mode");
			}

			_sendRegister.WriteValue(endatSendValue.RawValue);

			int attempts = 10;
			bool status = false;
			bool errorState = false;
			EndatReceiveValue receivedValue = EndatReceiveValue.None;
			// The decrement happens after the test, so at most 10 polls run. receivedValue keeps
			// the last reply if none of them matched.
			while (!(status || errorState) && attempts-- > 0) {
				Thread.Sleep(10);

				receivedValue = ReadReceiveRegisters();
				status = !receivedValue.HasCrcError;
				status = status && (receivedValue.Mode == endatSendValue.Mode);
				if (checkAddress) {
					status = status && (receivedValue.Address == addressCheckValue);
					// A reply whose address is the bitwise complement of the requested one means
					// the encoder rejected the access. This is kept apart from a plain mismatch,
					// which is simply retried.
					byte negativeAddressCheckWord = (byte)(addressCheckValue ^ 0xFF);
					errorState = (receivedValue.Address == negativeAddressCheckWord);
				}
				if (checkData) {
					status = status && (receivedValue.Data == dataCheckValue);
					ushort negativeDataCheckWord = (ushort)(dataCheckValue ^ 0xFFFF);
					// When both address and data are checked, this assignment overwrites the
					// address result, so only the data complement decides the error state.
					errorState = (receivedValue.Data == negativeDataCheckWord);
				}
			}

			if (errorState) {
				throw new TamException($"EnDat data access error II");
			}

			if (!status) {
				throw new TamException($"EnDat data access error");
			}

			return receivedValue;
		}

		private EndatReceiveValue AccessDataNoAdrAndDataCheck(EndatSendValue endatSendValue) {
			return AccessData(endatSendValue, false, 0, false, 0);
		}

		private EndatReceiveValue AccessDataAdrCheck(EndatSendValue endatSendValue, byte addressCheckValue) {
			return AccessData(endatSendValue, true, addressCheckValue, false, 0);
		}

		private EndatReceiveValue AccessDataWithAdrAndDataCheck(EndatSendValue endatSendValue, byte addressCheckValue, ushort dataCheckValue) {
			return AccessData(endatSendValue, true, addressCheckValue, true, dataCheckValue);
		}

		internal void SetMemoryRangeSelectCode(EndatMemoryRangeSelectCode memoryRangeSelectCode) {
			// The memory-range select command echoes the range code in the address field, so the
			// echo is checked against the code itself.
			AccessDataAdrCheck(new EndatSendValue(EndatMode.SelectMemoryArea21, (byte)memoryRangeSelectCode, 0), (byte)memoryRangeSelectCode);
		}

		internal void WriteEndatRegisterValue(byte address, ushort data) {
			// A parameter write counts as confirmed only when the encoder echoes both the address
			// and the data.
			AccessDataWithAdrAndDataCheck(new EndatSendValue(EndatMode.ReceiveParameters21, address, data), address, data);
		}

		internal ushort ReadEndatRegisterValue(byte address) {
			return AccessDataAdrCheck(new EndatSendValue(EndatMode.SendParameters21, address, 0), address).Data;
		}

		/// <summary>
		/// Returns the 64bit data container for the last transfer of the position value.
		/// </summary>
		/// <returns>transfer container values send by encoder</returns>
		public EndatReceiveValue ReadReceiveRegisters() {
			return new EndatReceiveValue(_receiveRegister0.ReadValue(), _receiveRegister1.ReadValue());
		}

		/// <summary>
		/// Returns the 64bit additional information container for the last transfer of the position
		/// value.
		/// </summary>
		/// <returns>transfer container values send by encoder</returns>
		public EndatAdditionalReceiveValue ReadAdditionalReceiveRegisters() {
			return new EndatAdditionalReceiveValue(_receiveRegister2.ReadValue(), _receiveRegister3.ReadValue());
		}

		/// <summary>
		/// Reads the clock period from <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control0Address"/> <see cref="EndatControlRegister0Value"/>.
		/// </summary>
		/// <returns>clock period in seconds</returns>
		public EndatControlRegister0Value ReadClockSetting() {
			return new EndatControlRegister0Value(_controlRegister0.ReadValue());
		}

		/// <summary>
		/// Writes the clock period and start timing to <see cref="Control0Address"/> using
		/// <see cref="EndatControlRegister0Value"/>.
		/// </summary>
		/// <param name="clockPeriod">clock period in seconds</param>
		/// <param name="startTiming">start timing in seconds</param>
		private void WriteClockSetting(float clockPeriod, float startTiming) {
			EndatControlRegister0Value endatControlRegister0Value = new EndatControlRegister0Value(clockPeriod, startTiming);
			_controlRegister0.WriteValue(endatControlRegister0Value.RawValue);
		}

		/// <summary>
		/// Reads the strobe delay from <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control1Address"/>.
		/// </summary>
		/// <returns>strobe delay in seconds</returns>
		public float ReadStrobeDelay() {
			EndatControlRegister1Value endatControlRegister1Value = new EndatControlRegister1Value(_controlRegister1.ReadValue());
			return endatControlRegister1Value.StrobeDelay;
		}

		/// <summary>
		/// Writes the strobe delay to <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control1Address"/> in <see cref="EndatControlRegister1Value"/>.
		/// </summary>
		/// <param name="strobeDelay">strobe delay in seconds</param>
		private void WriteStrobeDelay(float strobeDelay) {
			// Control register 1 is shared by cable delay, strobe delay and length position. Each
			// writer therefore reads the register, changes one field and writes it back, which
			// preserves the other fields.
			EndatControlRegister1Value endatControlRegister1Value = new EndatControlRegister1Value(
				_controlRegister1.ReadValue()) {
				StrobeDelay = strobeDelay
			};
			_controlRegister1.WriteValue(endatControlRegister1Value.RawValue);
		}

		/// <summary>
		/// Reads the cable delay from <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control1Address"/>.
		/// </summary>
		/// <returns>cable delay in seconds</returns>
		public float ReadCableDelay() {
			EndatControlRegister1Value endatControlRegister1Value = new EndatControlRegister1Value(_controlRegister1.ReadValue());
			return endatControlRegister1Value.CableDelay;
		}

		/// <summary>
		/// Writes the cable delay to <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control1Address"/> in <see cref="EndatControlRegister1Value"/>.
		/// </summary>
		/// <param name="cableDelay">cable delay in seconds</param>
		private void WriteCableDelay(float cableDelay) {
			EndatControlRegister1Value endatControlRegister1Value = new EndatControlRegister1Value(
				_controlRegister1.ReadValue()) {
				CableDelay = cableDelay
			};
			_controlRegister1.WriteValue(endatControlRegister1Value.RawValue);
		}

		/// <summary>
		/// Reads the number of clock pulses to use for the next transfer of the position value from
		/// <see cref="PeripheryLayout.BerAddress"/> + <see cref="Control1Address"/>.
		/// </summary>
		/// <returns>Number of clock pulses</returns>
		public byte ReadLengthPosition() {
			EndatControlRegister1Value endatControlRegister1Value = new EndatControlRegister1Value(_controlRegister1.ReadValue());
			return (byte)endatControlRegister1Value.LengthPosition;
		}

		/// <summary>
		/// Writes the number of clock pulses to use for the next transfer of the position value from
		/// <see cref="PeripheryLayout.BerAddress"/> + <see cref="Control1Address"/> in
		/// <see cref="EndatControlRegister1Value"/>.
		/// </summary>
		/// <param name="lengthPosition">number of clock cycles for the next transfer of the position value</param>
		private void WriteLengthPosition(byte lengthPosition) {
			EndatControlRegister1Value endatControlRegister1Value = new EndatControlRegister1Value(
				_controlRegister1.ReadValue()) {
				LengthPosition = (byte)lengthPosition
			};
			_controlRegister1.WriteValue(endatControlRegister1Value.RawValue);
		}

		private EndatControlRegister2Value ReadControlRegister2() {
			return new EndatControlRegister2Value(_controlRegister2.ReadValue());
		}

		/// <summary>
		/// Clears stored errors of the interface due to transmission or encoder errors.
		/// </summary>
		public void ClearStoredErrors() {
			// Control register 2 also holds downsampling and the enable bits. A read-modify-write
			// keeps them while the clear bit is changed.
			EndatControlRegister2Value endatControlRegister2Value = ReadControlRegister2();
			endatControlRegister2Value.ClearErrors = true;
			_controlRegister2.WriteValue(endatControlRegister2Value.RawValue);
			// The clear bit is held high for about 10 ms and then dropped. If it were left set,
			// errors would stay cleared continuously.
			Thread.Sleep(10);
			endatControlRegister2Value.ClearErrors = false;
			_controlRegister2.WriteValue(endatControlRegister2Value.RawValue);
		}

		/// <summary>
		/// Reads the down sampling factor from <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control2Address"/> in <see cref="EndatControlRegister2Value"/>.
		/// </summary>
		/// <returns>sampling rate between encoder transfers in multiples of the clock period</returns>
		public byte ReadDownsampling() {
			return ReadControlRegister2().Downsampling;
		}

		/// <summary>
		/// Writes the down sampling factor to <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control2Address"/> using <see cref="EndatControlRegister2Value"/>.
		/// </summary>
		/// <param name="downsampling">sampling rate between encoder transfers in multiples of the clock period</param>
		private void WriteDownsampling(byte downsampling) {
			EndatControlRegister2Value endatControlRegister2Value = ReadControlRegister2();
			endatControlRegister2Value.Downsampling = downsampling;
			_controlRegister2.WriteValue(endatControlRegister2Value.RawValue);
		}

		/// <summary>
		/// Returns the enable state of the interface from <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control2Address"/>. The state can be either enabled or disabled, depending
		/// whether the interface is enabled for communication with an encoder.
		/// </summary>
		/// <returns>true if the interface is enabled, false if it is disabled</returns>
		public bool ReadEnableState() {
			return ReadControlRegister2().EnableEndat;
		}

		/// <summary>
		/// Sets the enable state of the interface to only be enabled for communication with an encoder.
		/// </summary>
		/// <param name="enableEndat">
		/// true to enable the interface for communication, false to disable it
		/// </param>
		private void WriteEnableState(bool enableEndat) {
			var endatControlRegister2Value = ReadControlRegister2();
			endatControlRegister2Value.EnableEndat = enableEndat;
			this._controlRegister2.WriteValue(endatControlRegister2Value.RawValue);
		}

		/// <summary>
		/// Returns whether the interface is enabled for cyclic communication with an encoder.
		/// </summary>
		/// <returns>
		/// true if the interface is enabled for cyclic communication, false if it is disabled
		/// </returns>
		public bool ReadEnableCyclicState() {
			return ReadControlRegister2().EnableCycle;
		}

		/// <summary>
		/// Writes the cyclic communication mode of the interface to <see cref="PeripheryLayout.BerAddress"/> +
		/// <see cref="Control2Address"/> using <see cref="EndatControlRegister2Value"/>.
		/// </summary>
		/// <param name="enableCyclic">
		/// true to enable the interface for cyclic communication with the encoder, false to disable
		/// it.
		/// </param>
		private void WriteEnableCyclicState(bool enableCyclic) {
			EndatControlRegister2Value endatControlRegister2Value = ReadControlRegister2();
			endatControlRegister2Value.EnableCycle = enableCyclic;
			_controlRegister2.WriteValue(endatControlRegister2Value.RawValue);
		}

		/// <summary>
		/// Reads the cable delay of the processed outputs measured in
		/// <see cref="PeripheryLayout.BerAddress"/> + <see cref="Status0Address"/> using
		/// <see cref="EndatStatusRegister0Value"/>.
		/// </summary>
		/// <returns>measured cable delay in seconds</returns>
		public float ReadMeasuredCableDelay() {
			var status = new EndatStatusRegister0Value(_statusRegister0.ReadValue());
			return status.MeasuredCableDelay;
		}

		/// <summary>
		/// Reads the oscillation periods of the clock signals measured in
		/// <see cref="PeripheryLayout.BerAddress"/> + <see cref="Status0Address"/> using
		/// <see cref="EndatStatusRegister0Value"/>.
		/// </summary>
		/// <returns>measured packet period in seconds</returns>
		public float ReadMeasuredPacketTime() {
			var status = new EndatStatusRegister0Value(_statusRegister0.ReadValue());
			return status.MeasuredPacketTime;
		}

		/// <summary>
		/// Reads errors occurred during the transmission or with the encoder from
		/// <see cref="PeripheryLayout.BerAddress"/> + <see cref="Status1Address"/>.
		/// </summary>
		/// <returns>error condition <see cref="EndatErrors"/></returns>
		public EndatErrors ReadErrors() {
			// Only the error bits selected by mask 0x73 are passed on to EndatErrors. Bits 2 and 3
			// are ignored.
			return (EndatErrors)(int)(_statusRegister1.ReadValue() & EndatErrorsMask);
		}

		/// <summary>
		/// Reads all EnDat encoder parameter in the given Memory Range (Range0-3).
		/// </summary>
		/// <param name="range">Range0-3</param>
		/// <returns>returns the selected Memory Range</returns>
		public EndatOemMemory GetOemMemoryRange(EndatOemMemoryRange range) {
			// Creating a memory object talks to the encoder, which is forbidden in cyclic mode.
			// Cyclic mode is therefore switched off here and restored only if it was on before.
			bool oldCyclicState = ReadEnableCyclicState();
			SwitchOffPositionReadMode();

			// Each range is created once and cached. Later calls return the same object without
			// reading the encoder again.
			if (!_memories.ContainsKey(range)) {
				_memories[range] = EndatOemMemory.Create(this, range);
			}

			if (oldCyclicState) {
				SwitchToPositionReadMode();
			}

			return _memories[range];
		}

		/// <summary>
		/// Returns the first available Memory Range.
		/// </summary>
		/// <returns>EndatOemMemory object or null when no Memory Range is available.</returns>
		public EndatOemMemory GetFirstAvailableOemMemory() {
			EndatOemMemory endatMemory = null;
			// Creates and caches each range in enum order and stops at the first one that is
			// available. If none is available, the check below sees the last range tried and
			// returns null. If the enum had no values, endatMemory would stay null.
			foreach (EndatOemMemoryRange range in Enum.GetValues(typeof(EndatOemMemoryRange))) {
				endatMemory = GetOemMemoryRange(range);
				if (endatMemory.IsAvailable) {
					break;
				}
			}

			if (!endatMemory.IsAvailable) {
				return null;
			}

			return endatMemory;
		}

		/// <summary>
		/// Resets the encoder with an EnDat Receive Reset-Command.
		/// </summary>
		public void ResetEncoder() {
			try {
				// No address or data check is made, because a reset has no echo to compare
				// against.
				this.AccessDataNoAdrAndDataCheck(new EndatSendValue(EndatMode.ReceiveReset21, 0, 0));	//send Receive Reset-Command
			} catch (TamException) {
				//if while startup no encoder is connected we get an exception. (endat
				//data access error II) Ignore it.
			}
		}

		/// <summary>
		/// Calibrates the cable delay which is measured <see cref="CableDelayMeasurementCount"/> times
		/// and averaged.
		/// </summary>
		private void CalibrateCableDelay() {
			// One command is sent before the loop so that the first measurement already reflects a
			// completed transfer.
			var endatSendValue = new EndatSendValue(EndatMode.SelectMemoryArea21, 0, 0);
			_sendRegister.WriteValue(endatSendValue.RawValue);
			// take the average of 10 samples to get the cable delay
			float cableDelay = 0f;
			for (int i = 0; i < CableDelayMeasurementCount; i++) {
				_sendRegister.WriteValue(endatSendValue.RawValue);
				Thread.Sleep(10); // wait until processed
				cableDelay += ReadMeasuredCableDelay();
			}
			// The divisor 10 equals CableDelayMeasurementCount only as long as that constant stays
			// 10.
			cableDelay = cableDelay / 10f;
			WriteCableDelay(cableDelay);
		}

		/// <summary>
		/// Calibrates the down sampling and strobe delay. Measures the times of the encoder clock signal
		/// packets which are then used to calculate the down sampling and strobe delay rates.
		/// </summary>
		private void CalibrateDownsamplingAndStrobeDelay() {
			//calculate downsampling by consecutive packet periods
			var endatSendMode = EndatMode.SendPosition21;
			if (EndatVersion == EndatVersion.Endat22) {
				endatSendMode = EndatMode.SendPosition22;
			}
			var endatSendValue = new EndatSendValue(endatSendMode, 0, 0);
			// This initial transfer is not measured. It makes sure the timing status belongs to a
			// transfer in the current mode.
			AccessDataNoAdrAndDataCheck(endatSendValue);

			float measuredPacketTime;
			float sumMeasuredPacketTime = 0f;
			float maxMeasuredPacketTime = 0f;

			//evaluate max and mean value of packet time
			for (int i = 0; i < TransferDurationMeasurementCount; i++) {
				AccessDataNoAdrAndDataCheck(endatSendValue);
				measuredPacketTime = ReadMeasuredPacketTime();
				if (measuredPacketTime > maxMeasuredPacketTime)
					maxMeasuredPacketTime = measuredPacketTime;
				sumMeasuredPacketTime += measuredPacketTime;
			}

			//catch jitter case
			measuredPacketTime = sumMeasuredPacketTime / TransferDurationMeasurementCount;
			// The calibration is rejected if the longest packet is more than 10% above the mean,
			// because the downsampling is sized from the maximum.
			if (maxMeasuredPacketTime / measuredPacketTime > 1.10f)
				throw new TamException($"EnDat downsamling calibration error; time measurement not accurate");

			// The number of 20 µs controller periods that one packet uses, inflated so the link
			// stays below 80% busy. For example, a 30 µs packet gives 30e-6 × 50000 / 0.8 = 1.875.
			float downsamplingFactor = maxMeasuredPacketTime * ControllerSampleRate;
			float workloadFactor = 0.8f; // not over 80 % usage of available time
			downsamplingFactor /= workloadFactor;
			// The factor is rounded up to an exponent of two. With 1.875, log2 is about 0.91, so
			// power is 1 and the transfer runs every 2 controller samples. A factor below 0.5
			// gives a negative power, which is clamped to 0.
			int power = (int)(Math.Log(downsamplingFactor) / Math.Log(2) + 1);
			if (power < 0) //correct for no downsampling
				power = 0;
			WriteDownsampling((byte)power);

			// calculate strobe delay from packet time and down sampling rate
			float samplePeriod = (1f / ControllerSampleRate) * (float)Math.Pow(2, ReadDownsampling());
			float safetyFactor = 0.025f * samplePeriod; // 2.5% distance to next sample instant
			float strobeDelay = samplePeriod - maxMeasuredPacketTime - safetyFactor;

			// If the packet fills the whole sample period, the delay is clamped to 0 instead of
			// becoming negative.
			if (strobeDelay <= 0)
				strobeDelay = 0;
			WriteStrobeDelay(strobeDelay);
		}

		private byte GetAndUpdateEncoderCounterWidth() {
			// The position frame length comes from the encoder's manufacturer parameter. It must
			// be written before positions are read, because it sets the number of clock pulses per
			// transfer.
			byte lengthPosition = ManufacturerParameter.ReadNumberOfClockPulsesForTransferOfThePositionValue();
			WriteLengthPosition(lengthPosition);
			return lengthPosition;
		}

		/// <summary>
		/// Reads the actual encoder counter value.
		/// </summary>
		/// <returns>The actual encoder counter value in units of the encoder.</returns>
		public ulong ReadEncoderCounter() {
			var endatSendMode = EndatMode.SendPosition21;
			if (EndatVersion == EndatVersion.Endat22) {
				endatSendMode = EndatMode.SendPosition22;
			}
			var endatSendValue = new EndatSendValue(endatSendMode, 0, 0);
			EndatReceiveValue endatReceiveValue = AccessDataNoAdrAndDataCheck(endatSendValue);
			return endatReceiveValue.Position;
		}

		/// <summary>
		/// Recalculates the encoder counter value to the encoder scale.
		/// </summary>
		/// <returns>Encoder position in units of meters or radians.</returns>
		public double ReadEncoderPosition() {
			switch (EncoderType) {
				case EndatEncoderType.LinearEncoder: {
						double resolutionLinear = ManufacturerParameter.ReadMeasuringStepOfLinearEncoder();
						return ReadEncoderCounter() * resolutionLinear;
					}
				case EndatEncoderType.RotaryEncoder: {
						uint resolutionRotary = ManufacturerParameter.ReadMeasuringStepsOfRotaryEncoder();
						// The counter is scaled to one full revolution. For example, with 8192
						// steps, a count of 2048 gives π/2 rad.
						return 2.0 * Math.PI * ReadEncoderCounter() / resolutionRotary;
					}
				default:
					throw new TamException("Internal error: unknown encoder type ");
			}
		}

		/// <summary>
		/// Recalculates the position shift for the controller from the encoder.
		/// </summary>
		/// <param name="encoderPitch">Increment of the motor encoder.</param>
		/// <returns>Left shift for the controller to convert the motor position.</returns>
		public ushort GetPositionShiftForControllerPosition(double encoderPitch) {
			uint power;
			double encoderCounterPitch;
			double encoderCounterPitchInt, encoderCounterPitchTemp;
			switch (EncoderType) {
				case EndatEncoderType.LinearEncoder: {
						//convert encoder increment from meter to encoder counter increment
						double resolutionLinear = ManufacturerParameter.ReadMeasuringStepOfLinearEncoder();
						encoderCounterPitch = resolutionLinear;
						break;
					}
				case EndatEncoderType.RotaryEncoder: {
						//convert encoder increment from radians to encoder counter increment
						uint resolutionRotary = ManufacturerParameter.ReadMeasuringStepsOfRotaryEncoder();
						encoderCounterPitch = 2.0 * Math.PI / resolutionRotary;
						break;
					}
				default:
					throw new TamException("Internal error: unknown encoder type ");
			}

			//convert encoder counter increment to integer counter increment
			encoderCounterPitchInt = encoderPitch / encoderCounterPitch;
			//round to nearest integer
			encoderCounterPitchTemp = (uint)(encoderCounterPitchInt + 0.5);
			//calculate power with integer counter increment
			power = (uint)(Math.Log(encoderCounterPitchTemp) / Math.Log(2));
			ushort positionShift = (ushort)(ControllerFixpointPosition - power);
			// When power exceeds 18, the unsigned subtraction wraps around. Any result above 31 is
			// treated as no shift.
			if (positionShift > 31) positionShift = 0;
			return positionShift;
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Initializes the EnDat encoder. First EnDat is disabled. The EnDat registers 6 and 7 will
		/// then be initialized. Then the EnDat low level communication is needed in a power down state:
		/// <code>
		/// WriteEnableState(false);
		/// WriteEnableCyclicState(false);
		/// WriteClockSetting(DefaultPeriod, 2.5e-6f);
		/// WriteStrobeDelay(0);
		/// WriteCableDelay(0);
		/// WriteDownsampling(DefaultDownsampling);
		/// WriteLengthPosition(0);
		/// WriteEnableState(true);
		/// </code>
		/// Then we need some EnDat reads. First we send EnDat reset command, which consists of a
		/// mechanical pulse, a reset time (time to reset) and as reaction a clock signal. When no
		/// encoder is connected, the EnDat access fails in ResetEncoder, which ignores the TamException,
		/// <see cref="ResetEncoder"/>. Then we clear encoder error states
		/// <see cref="ClearEncoderErrors"/> and encoder warning states
		/// <see cref="ClearEncoderWarnings"/>. Then the cable delay has to be measured
		/// and written (only possible with a connected encoder).
		/// <see cref="CalibrateCableDelay"/> Clear stored errors <see cref="ClearStoredErrors"/>.
		/// Afterwards we get and update the encoder counter width
		/// <see cref="GetAndUpdateEncoderCounterWidth"/>. For Endat21, we set clock period to
		/// <see cref="Endat21ClockPeriod"/>, for Endat22 we set clock period to
		/// <see cref="Endat22ClockPeriod"/>. We set the recovery time and the EnDat 2.2 commands
		/// <see cref="WriteEndat22RecoveryTime"/>. Finally we send position data from the encoder,
		/// measure the transfer duration to calculate the correct strobe delay and down sampling rate
		/// with <see cref="CalibrateDownsamplingAndStrobeDelay"/>.
		/// </summary>
		public void InitializeEndat() {
			// Everything is disabled first so that the timing registers are reprogrammed while the
			// link is idle. These defaults apply until calibration replaces them.
			WriteEnableState(false);
			WriteEnableCyclicState(false);
			WriteClockSetting(DefaultPeriod, 2.5e-6f);
			WriteStrobeDelay(0);
			WriteCableDelay(0);
			WriteDownsampling(DefaultDownsampling);
			// A length of 0 is set until the encoder reports its real frame length in
			// GetAndUpdateEncoderCounterWidth.
			WriteLengthPosition(0);
			WriteEnableState(true);

			// A reset with no encoder connected fails inside ResetEncoder and is swallowed. The
			// steps that follow do raise errors.
			ResetEncoder();

			ClearEncoderErrors();
			ClearEncoderWarnings();
			// Cable delay is calibrated at the slow default clock, before the version-specific
			// clock is set.
			CalibrateCableDelay();

			// Errors latched by the interface during the reset and calibration are cleared before
			// normal operation.
			ClearStoredErrors();
			GetAndUpdateEncoderCounterWidth();

			// Switching to the version's clock and recovery mode must come before the packet
			// timing calibration, because that calibration measures transfers at the final clock.
			switch (EndatVersion) {
				case EndatVersion.Endat21:
					WriteClockSetting(Endat21ClockPeriod, Endat21StartTiming);
					WriteEndat22RecoveryTime(false);
					break;
				case EndatVersion.Endat22:
					WriteClockSetting(Endat22ClockPeriod, Endat22StartTiming);
					WriteEndat22RecoveryTime(true);
					break;
				default:
					throw new TamException($"Internal error: unknown EnDat version {EndatVersion}");
			}

			CalibrateDownsamplingAndStrobeDelay();
		}

		///<summary>Activates the cyclic read of the EnDat encoder.</summary>
		public void SwitchToPositionReadMode() {
			// One position is read while cyclic mode is still off, so access errors surface here
			// as exceptions before cyclic reading starts.
			ReadEncoderCounter();
			WriteEnableCyclicState(true);
		}

		/// <summary>Stops the cyclic read of the EnDat encoder.</summary>
		public void SwitchOffPositionReadMode() {
			WriteEnableCyclicState(false);
		}

		/// <summary>
		/// Clears the errors of the serial encoder
		/// </summary>
		public void ClearEncoderErrors() {
			OperatingCondition.ResetErrorState();
		}

		/// <summary>
		/// Clears the warnings of serial encoder
		/// </summary>
		public void ClearEncoderWarnings() {
			OperatingCondition.ResetWarningsState();
		}

		private void WriteEndat22RecoveryTime(bool setEndat22RecoveryTime) {
			EndatInitializingFunctions functions = OperatingCondition.ReadInitializingFunctions();

			if (setEndat22RecoveryTime) {
				functions |= EndatInitializingFunctions.RecoveryTime1p25usTo3p75usActivated;
				functions &= ~EndatInitializingFunctions.RecoveryTime10usTo30usActivated;
				functions |= EndatInitializingFunctions.Endat22CommandsActivated;
				functions &= ~EndatInitializingFunctions.ContinousTransmissionEndat22Activated;
			} else {
				functions |= EndatInitializingFunctions.RecoveryTime10usTo30usActivated;
				functions &= ~EndatInitializingFunctions.RecoveryTime1p25usTo3p75usActivated;
				functions |= EndatInitializingFunctions.Endat22CommandsDeactivated;
				functions &= ~EndatInitializingFunctions.Endat22CommandsActivated;
			}

			OperatingCondition.WriteInitializingFunctions(functions);
			// The encoder is reset so that the new initializing functions take effect.
			ResetEncoder();
		}

		#endregion Public Methods
	}
}
