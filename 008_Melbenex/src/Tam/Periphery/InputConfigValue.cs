using System;

namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Represents the config register value of a digital input. You can instantiate and init
    /// </summary>
    public struct InputConfigValue
    {
        /// <summary>Mask of the Unprocessed input.</summary>
        private const uint UnprocessedMask = 1u << 0;
        /// <summary>Mask of the Processed input.</summary>
        private const uint ProcessedMask = 1u << 1;
        /// <summary>Mask of the active low bit.</summary>
        private const uint ActiveLowMask = 1u << 4;
        /// <summary>Mask of the enabled bit.</summary>
        private const uint EnabledMask = 1u << 5;
        /// <summary>Mask for the simulated bit.</summary>
        private const uint SimulatedMask = 1u << 6;
        /// <summary>Mask for the value of the simulated input.</summary>
        private const uint SimulatedValueMask = 1u << 7;
        /// <summary>Timebase for ten microseconds</summary>
        private const float TenMicroSeconds = 10e-6f; // µs
        /// <summary>Timebase for ten nanoseconds</summary>          
        private const float TenNanoSeconds = 10e-9f;  // ns
        // <summary>
        // TAM112 and earlier
        // </summary>
        /// <summary>Mask for the debounce time.</summary>
        private const uint DebounceTimeMask = 0x00FFFF00u;
        /// <summary>Offset for the debounce time.</summary>
        private const ushort DebounceOffset = 8;
        /// <summary>The maximum debounce time in seconds.</summary>
        public const float DebounceTimeDigitalInMax = ushort.MaxValue * TenMicroSeconds;
        /// <summary>The maximum debounce time in seconds.</summary>

        public const float DebounceTimeEncoderDicitalInMax = ushort.MaxValue * TenNanoSeconds;

        // If there was a way to describe a field constant for the the rawValue bit map...
        readonly bool _isEncoderDigIn;

        /// <summary>The raw value of the register.</summary>
        private uint rawValue;

        /// <summary>
        /// The flag selects the debounce timebase: true for 10 ns, false for 10 µs.
        /// </summary>
        internal InputConfigValue(uint rawValue, bool isEncoderDigIn)
        {
            this.rawValue = rawValue;
            this._isEncoderDigIn = isEncoderDigIn;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InputConfigValue"/> struct.
        /// </summary>
        /// <param name="enabledInput"> if set to <c>true</c> [enabled input].</param>
        /// <param name="activeLow"> if set to <c>true</c> [active low].</param>
        /// <param name="simulated"> if set to <c>true</c> [simulated].</param>
        /// <param name="simulatedValue"> if set to <c>true</c> [simulated value].</param>
        /// <param name="debounceTime">for the Encoder sets the over-travel time in seconds.</param>  
        /// <param name="isEncoderDigIn">type of input true for the Encoder over-travel switch</param>  
        public InputConfigValue(bool enabledInput, bool activeLow, bool simulated, bool simulatedValue, float debounceTime, bool isEncoderDigIn)
        {
            // Debounce is applied after the encoder flag is set so the right timebase is used.
            this.rawValue = 0;
            try
            {
                _isEncoderDigIn = isEncoderDigIn;
                EnabledInput = enabledInput;
                this.ActiveLow = activeLow;
                this.Simulated = simulated;
                this.SimulatedValue = simulatedValue;
                this.DebounceTime = debounceTime;
            }
            catch (Exception ex)
            {
                // Any setter failure is reported as an incomplete configuration.
                throw new InvalidOperationException("IR3 input configuration is not filled correctly.", ex);
            }
        }

        internal uint RawValue => this.rawValue;

        #region DataAccess
        /// <summary>
        /// Gets or sets a value indicating whether the digital input is enabled or not.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool EnabledInput
        {
            get
            {
                return (this.rawValue & EnabledMask) != 0;
            }

            set
            {
                if (value)
                {
                    this.rawValue |= EnabledMask;
                }
                else
                {
                    this.rawValue &= ~EnabledMask;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the digital input is low-active or not.
        /// </summary>
        /// <value><c>true</c> if low-active; otherwise, <c>false</c>.</value>
        public bool ActiveLow
        {
            get
            {
                return (this.rawValue & ActiveLowMask) != 0;
            }

            set
            {
                if (value)
                {
                    this.rawValue |= ActiveLowMask;
                }
                else
                {
                    this.rawValue &= ~ActiveLowMask;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the input is simulated or physical.
        /// </summary>
        /// <value><c>true</c> if simulated; otherwise, <c>false</c>.</value>
        public bool Simulated
        {
            get
            {
                return (this.rawValue & SimulatedMask) != 0;
            }

            set
            {
                if (value)
                {
                    this.rawValue |= SimulatedMask;
                }
                else
                {
                    this.rawValue &= ~SimulatedMask;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the simulated input is low or high.
        /// </summary>
        /// <value><c>true</c> if high; otherwise, <c>false</c>.</value>
        public bool SimulatedValue
        {
            get
            {
                return (this.rawValue & SimulatedValueMask) != 0;
            }

            set
            {
                if (value)
                {
                    this.rawValue |= SimulatedValueMask;
                }
                else
                {
                    this.rawValue &= ~SimulatedValueMask;
                }
            }
        }

        /// <summary>
        /// Gets or sets the debounce time in seconds. A debounce time of 0 seconds is equal to a debounce filter disabled.
        /// </summary>
        /// <value>The debounce time in seconds.</value>
        /// <exception cref="ArgumentException">Debounce time big exceeds device capabilities</exception>
        public float DebounceTime
        {
            get
            {
                if (this._isEncoderDigIn)
                {
                    // Debounce counts sit in bits 8 to 23; 100 counts read as 1 µs here.
                    return (((this.rawValue & DebounceTimeMask) >> DebounceOffset) * TenNanoSeconds);
                }
                else
                {
                    // 100 counts read as 1 ms with the 10 µs timebase.
                    return (((this.rawValue & DebounceTimeMask) >> DebounceOffset) * TenMicroSeconds);
                }
            }

            set
            {
                try
                {
                    // 0.001 s on a digital input gives 100 counts.
                    var tictocs = (uint)checked((ushort)(this._isEncoderDigIn ? value / TenNanoSeconds : value / TenMicroSeconds));
                    this.rawValue &= ~DebounceTimeMask;
                    // Values over 16 bits are rejected by the checked conversion above.
                    this.rawValue |= tictocs << DebounceOffset & DebounceTimeMask;
                }
                catch (OverflowException ex)
                {
                    throw new ArgumentException("Input debounce time is not generic across generations" + ex);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the raw-input value is low or high.
        /// </summary>
        /// <value><c>true</c> if high; otherwise, <c>false</c>.</value>
        public bool UnprocessedInput
        {
            // Read-only status bit; no setter exists.
            get
            {
                return (this.rawValue & UnprocessedMask) != 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the filtered input value is low or high.
        /// </summary>
        /// <value><c>true</c> if high; otherwise, <c>false</c>.</value>
        public bool ProcessedInput
        {
            // Read-only status bit reporting the filtered input.
            get
            {
                return (this.rawValue & ProcessedMask) != 0;
            }
        }
        #endregion DataAccess
    }
}
