using Melbenex.TriaLink;
using System;
using System.Globalization;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// 32 bit register to configure the behavior of digital inputs.
	/// This register can both be used to configure the behavior of external digital inputs as well as
	/// digital encoder inputs. The register is implemented in RAM and saved in <see cref="TriaLink.PeripheryLayout.BerAddress"/>,
	/// <see cref="TriaLink.PeripheryLayout.BerAddress + 0x04"/> and <see cref = "TriaLink.PeripheryLayout.BerAddress + 0x08"/>
	/// Variable DebounceTime is only to be used when behavior of input value changes are being debounced,
	/// otherwise (input value is forwarded directly) it has to be 0.
	/// </summary>
	public struct InputConfigValue {

		#region Private Fields

		/// <summary>
		/// These are status bits that the device reports. No setter changes them, so they are only
		/// carried through RawValue.
		/// </summary>
		private const uint UnprocessedMask = 0x0000_0001;
		private const uint ProcessedMask = 0x0000_0002;
		private const uint ActiveLowMask = 0x0000_0010;
		private const uint EnabledMask = 0x0000_0020;
		private const uint SimulatedMask = 0x0000_0040;
		private const uint SimulatedValueMask = 0x0000_0080;
		/// <summary>
		/// Tick sizes of the debounce counter. Which one applies depends on _isEncoderDigIn, and
		/// that is fixed at construction.
		/// </summary>
		private const float TenMicroSeconds = 10f / 1_000_000;
		private const float TenNanoSeconds = 10f / 1_000_000_000;
		/// <summary>
		/// The 16-bit debounce count occupies bits 8..23, between the flag bits and the top byte.
		/// </summary>
		private const uint DebounceTimeMask = 0x00FF_FF00;
		private const ushort DebounceOffset = 8;
		public const float DebounceTimeDigitalInMax = 0xffff * TenMicroSeconds;     // DebounceTime max. for digital inputs is 655.35ms
		public const float DebounceTimeEncoderDicitalInMax = 0xffff * TenNanoSeconds;   // DebounceTime max. for encoder digital inputs is 0.655ms
		private readonly bool _isEncoderDigIn;

		#endregion Private Fields

		#region Internal Constructors

		/// <summary>
		/// Wraps a register word read back from the device. The debounce getter scales the raw
		/// value by the tick that isEncoderDigIn selects.
		/// </summary>
		internal InputConfigValue(uint rawValue, bool isEncoderDigIn) {
			_isEncoderDigIn = isEncoderDigIn;
			RawValue = rawValue;
		}

		#endregion Internal Constructors

		#region Public Constructors

		/// <summary>
		/// Creates an instance of the digital input configuration register
		/// </summary>
		/// <param name="enabledInput">Activate/deactivate inputs</param>
		/// <param name="activeLow">The value for exactly when this input is active.</param>
		/// <param name="simulated">Input value is simulated instead of received from peripherie.</param>
		/// <param name="simulatedValue">
		/// Input value that should be supplied to controller. Has to be set together with
		/// <see cref="InputConfigValue.Simulated"/>.
		/// </param>
		/// <param name="debounceTime">
		/// Debounce time for input. Analysis of the input starts when the input was modified. The
		/// digital input changed only to the new logic level after the debounce time. Hence pulses,
		/// which are shorter than the debounce time are not detected. The analog filter is therefor
		/// disabled automatically when the debounce time greater than not 0. The unit for the debounce
		/// time is either ms (max frequency 1kHz) or μs (max frequency 10kHz).
		/// </param>
		/// <param name="isEncoderDigIn">
		/// True for encoder digital inputs (EXTIN, EXTIN0, EXTIN1, EXTIN2), false for normal digital
		/// inputs (EIN0, EIN1, EIN2, EIN3).
		/// </param>
		public InputConfigValue(
			bool enabledInput, bool activeLow, bool simulated,
			bool simulatedValue, float debounceTime, bool isEncoderDigIn) {

			// _isEncoderDigIn must be set before DebounceTime, because the setter picks the unit
			// and the upper limit from it.
			_isEncoderDigIn = isEncoderDigIn;
			// A struct constructor must assign RawValue before the property setters below can
			// modify it bit by bit.
			RawValue = 0;
			EnabledInput = enabledInput;
			ActiveLow = activeLow;
			Simulated = simulated;
			SimulatedValue = simulatedValue;
			// This throws ArgumentOutOfRangeException when debounceTime is above the limit for the
			// chosen input kind.
			DebounceTime = debounceTime;
		}

		#endregion Public Constructors

		#region Public Properties

		/// <summary>
		/// This is the raw word that is exchanged with the device register. Each property below
		/// only reads or toggles its own bits in it.
		/// </summary>
		internal uint RawValue { get; private set; }

		/// <summary>
		/// Activate/deactivate inputs
		/// </summary>
		public bool EnabledInput {
			get => (RawValue & EnabledMask) == EnabledMask;
			set {
				if (value) {
					RawValue |= EnabledMask;
				} else {
					RawValue &= ~EnabledMask;
				}
			}
		}

		/// <summary>
		/// The value for exactly when this input is active.
		/// </summary>
		public bool ActiveLow {
			get => (RawValue & ActiveLowMask) == ActiveLowMask;
			set {
				if (value) {
					RawValue |= ActiveLowMask;
				} else {
					RawValue &= ~ActiveLowMask;
				}
			}
		}

		/// <summary>
		/// Input value is simulated instead of received from peripherie.
		/// </summary>
		public bool Simulated {
			get => (RawValue & SimulatedMask) == SimulatedMask;
			set {
				if (value) {
					RawValue |= SimulatedMask;
				} else {
					RawValue &= ~SimulatedMask;
				}
			}
		}

		/// <summary>
		/// Input value that should be supplied to controller. Has to be set together with the
		/// property "Simulated".
		/// </summary>
		public bool SimulatedValue {
			get => (RawValue & SimulatedValueMask) == SimulatedValueMask;
			set {
				if (value) {
					RawValue |= SimulatedValueMask;
				} else {
					RawValue &= ~SimulatedValueMask;
				}
			}
		}

		/// <summary>
		/// Debounce time for input. Analysis of the input starts when the input was modified. The
		/// digital input is changed only to the new logic level after the debounce time. Hence pulses,
		/// which are shorter than the debounce time are not detected. The analog filter is therefor
		/// disabled automatically when the debounce time greater than not 0. The unit for the debounce
		/// time is either ms or μs.
		/// </summary>
		public float DebounceTime {
			get {
				if (_isEncoderDigIn) {
					// Bits 8..23 hold the debounce count. The tick is 10 ns for encoder inputs, so
					// the largest count, 0xFFFF, is about 0.655 ms.
					return TenNanoSeconds * ((RawValue & DebounceTimeMask) >> DebounceOffset);
				} else {
					// For normal digital inputs the tick is 10 µs, so the largest count, 0xFFFF,
					// is 655.35 ms.
					return TenMicroSeconds * ((RawValue & DebounceTimeMask) >> DebounceOffset);
				}
			}
			set {
				if (_isEncoderDigIn) {
					// Only the upper bound is checked. A negative value passes this test and is
					// then converted to uint.
					if (value > DebounceTimeEncoderDicitalInMax) {
						throw new ArgumentOutOfRangeException(nameof(value), string.Format(
							CultureInfo.InvariantCulture,
							"The debounce time value must be between 0 and {0}",
							DebounceTimeEncoderDicitalInMax));
					}
					// The old debounce field must be cleared first, because the OR below cannot
					// reset bits that are already set.
					RawValue &= ~DebounceTimeMask;
					// Rounds to the nearest 10 ns step by adding half a step before truncating.
					// For example, 1.234e-6 s gives (1.234e-6 + 5e-9) / 1e-8 = 123.9, which
					// truncates to 123, so bits 8..23 hold 123.
					RawValue |= (uint)((value + (TenNanoSeconds / 2f)) / TenNanoSeconds) << DebounceOffset & DebounceTimeMask;
				} else {
					if (value > DebounceTimeDigitalInMax) {
						throw new ArgumentOutOfRangeException(nameof(value), string.Format(
							CultureInfo.InvariantCulture,
							"The debounce time value must be between 0 and {0}",
							DebounceTimeDigitalInMax));
					}
					RawValue &= ~DebounceTimeMask;
					// Rounds to the nearest 10 µs step. For example, 0.001234 s gives (0.001234 +
					// 5e-6) / 1e-5 = 123.9, which truncates to 123. The mask keeps the shifted
					// count inside bits 8..23 and leaves the flag bits untouched.
					RawValue |= (uint)((value + (TenMicroSeconds / 2f)) / TenMicroSeconds) << DebounceOffset & DebounceTimeMask;
				}
			}
		}

		/// <summary>
		/// State of input before any additional processing of the input can happen.
		/// </summary>
		public bool UnprocessedInput => (RawValue & UnprocessedMask) == UnprocessedMask;

		/// <summary>
		/// State of input after additional processing (Simulation, Debounce).
		/// </summary>
		public bool ProcessedInput => (RawValue & ProcessedMask) == ProcessedMask;

		#endregion Public Properties
	}
}
