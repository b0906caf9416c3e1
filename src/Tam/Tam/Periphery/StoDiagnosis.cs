namespace Melbenex.Tam.Periphery {
	using System;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Box for diagnostic flags of Safe Torque Off.
	/// </summary>
	/// <remarks>
	/// This struct is wrapping a <see cref="UInt32"/> with its special access. To access fields provided by the current version of the drive
	/// firmware cast an object of type <see cref="StoDiagnosis"/> to <see cref="UInt32"/>.
	/// </remarks>
	internal struct StoDiagnosis {

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private UInt32 rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal StoDiagnosis(UInt32 rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Creates a new <see cref="StoDiagnosis"/> from its <see cref="UInt32"/> fields.
		/// </summary>
		/// <param name="stoChannelTestFailure">Sto channel failing diagnostic test.</param>
		/// <param name="ramTestFailure">RAM test failed.</param>
		/// <param name="romTestFailure">ROM test failure.</param>
		/// <param name="temperatureLimit">      Drive overheated.</param>
		/// <param name="stoInconsistency">Sto channel inconsistency.</param>
		/// <param name="stoChannelPulseTestFailure">Sto channel failing diagnostic test.</param>
		/// <param name="stoPulseTestAcceleration">STO test pulse acceleration.</param>
		/// <param name="watchDogReset">Watchdog reset occurred.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public StoDiagnosis(StoChannelSelector stoChannelTestFailure, System.Boolean ramTestFailure, System.Boolean romTestFailure, System.Boolean temperatureLimit, StoInconsistency stoInconsistency, StoChannelSelector stoChannelPulseTestFailure, System.Boolean stoPulseTestAcceleration, System.Boolean watchDogReset) {
			if ((uint)stoChannelTestFailure > 3U) {
				throw new ArgumentOutOfRangeException("stoChannelTestFailure", stoChannelTestFailure, "Periphery: Value does not fit.");
			}
			if ((uint)((uint)stoInconsistency << 16) > 196608U) {
				throw new ArgumentOutOfRangeException("stoInconsistency", stoInconsistency, "Periphery: Value does not fit.");
			}
			if ((uint)((uint)stoChannelPulseTestFailure << 18) > 786432U) {
				throw new ArgumentOutOfRangeException("stoChannelPulseTestFailure", stoChannelPulseTestFailure, "Periphery: Value does not fit.");
			}
			this.rawValue = (uint)(((uint)stoChannelTestFailure) + ((ramTestFailure ? 1U : 0U) << 2) + ((romTestFailure ? 1U : 0U) << 3) + ((temperatureLimit ? 1U : 0U) << 4) + (((uint)stoInconsistency) << 16) + (((uint)stoChannelPulseTestFailure) << 18) + ((stoPulseTestAcceleration ? 1U : 0U) << 20) + ((watchDogReset ? 1U : 0U) << 21));
		}

		/// <summary>
		/// Gets or sets the value of bit field STO_CHANNEL_TEST_FAILURE (id 132623253).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public StoChannelSelector StoChannelTestFailure {
			get { return (StoChannelSelector)(this.rawValue & 3U); }
			set {
				if ((uint)value > 3U) {
					throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~3U) + (uint)value);
			}
		}

		/// <summary>
		/// Gets or sets the value of bit field RAM_TEST_FAILURE (id 134313155).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public System.Boolean RamTestFailure {
			get { return ((this.rawValue & 4U) >> 2) == 1U; }
			set { this.rawValue = (uint)((this.rawValue & ~4U) + (uint)((value ? 1 : 0) << 2)); }
		}

		/// <summary>
		/// Gets or sets the value of bit field ROM_TEST_FAILURE (id 135361732).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public System.Boolean RomTestFailure {
			get { return ((this.rawValue & 8U) >> 3) == 1U; }
			set { this.rawValue = (uint)((this.rawValue & ~8U) + (uint)((value ? 1 : 0) << 3)); }
		}

		/// <summary>
		/// Gets or sets the value of bit field TEMPERATURE_LIMIT (id 136410309).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public System.Boolean TemperatureLimit {
			get { return ((this.rawValue & 16U) >> 4) == 1U; }
			set { this.rawValue = (uint)((this.rawValue & ~16U) + (uint)((value ? 1 : 0) << 4)); }
		}

		/// <summary>
		/// Gets or sets the value of bit field STO_INCONSISTENCY (id 17378636).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public StoInconsistency StoInconsistency {
			get { return (StoInconsistency)((this.rawValue & 196608U) >> 16); }
			set {
				if ((uint)((uint)value << 16) > 196608U) {
					throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~196608U) + ((uint)value << 16));
			}
		}

		/// <summary>
		/// Gets or sets the value of bit field STO_CHANNEL_PULSE_TEST_FAILURE (id 151738072).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public StoChannelSelector StoChannelPulseTestFailure {
			get { return (StoChannelSelector)((this.rawValue & 786432U) >> 18); }
			set {
				if ((uint)((uint)value << 18) > 786432U) {
					throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~786432U) + ((uint)value << 18));
			}
		}

		/// <summary>
		/// Gets or sets the value of bit field STO_PULSE_TEST_ACCELERATION (id 153836548).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public System.Boolean StoPulseTestAcceleration {
			get { return ((this.rawValue & 1048576U) >> 20) == 1U; }
			set { this.rawValue = (uint)((this.rawValue & ~1048576U) + (uint)((value ? 1 : 0) << 20)); }
		}

		/// <summary>
		/// Gets or sets the value of bit field WATCH_DOG_RESET (id 17476997).
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public System.Boolean WatchDogReset {
			get { return ((this.rawValue & 2097152U) >> 21) == 1U; }
			set { this.rawValue = (uint)((this.rawValue & ~2097152U) + (uint)((value ? 1 : 0) << 21)); }
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="v1">v1.</param>
		/// <param name="v2">v2.</param>
		/// <returns><c>true</c> if <paramref name="v1"/> is equal to <paramref name="v2"/>; <include file="Commons.xml" path="//Returns[@name='else']/*" /></returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(StoDiagnosis v1, StoDiagnosis v2) {
			return v1.Equals(v2);
		}

		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="v1">v1.</param>
		/// <param name="v2">v2.</param>
		/// <returns><c>true</c> if <paramref name="v1"/> is unequal to <paramref name="v2"/>; <include file="Commons.xml" path="//Returns[@name='else']/*" /></returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(StoDiagnosis v1, StoDiagnosis v2) {
			return !v1.Equals(v2);
		}

		/// <summary>
		/// Implicit conversion to StoDiagnosis.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <returns>An instance of type StoDiagnosis.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator StoDiagnosis(UInt32 value) {
			return new StoDiagnosis(value);
		}

		/// <summary>
		/// Implicit conversion to UInt32.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <returns>An instance of type UInt32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator UInt32(StoDiagnosis value) {
			return value.rawValue;
		}

		/// <summary>
		/// Explicit conversion to StoDiagnosis.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <returns>An instance of type StoDiagnosis.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static StoDiagnosis ToStoDiagnosis(UInt32 value) {
			return new StoDiagnosis(value);
		}

		/// <summary>
		/// Explicit conversion to UInt32.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <returns>An instance of type UInt32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static UInt32 ToUint32(StoDiagnosis value) {
			return value.rawValue;
		}

		/// <summary>
		/// Returns true if this represents the same value as another instance.
		/// </summary>
		/// <param name="other">The other instance to compare whith this.</param>
		/// <returns>
		/// <c>true</c> if this equals <paramref name="other"/>; <include file="Commons.xml" path="//Returns[@name='else']/*" />
		/// </returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(StoDiagnosis other) {
			return rawValue == other.rawValue;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		/// <param name="obj">The object to compare with.</param>
		/// <returns>
		/// <c>true</c> if given <paramref name="obj"/> is equal to this; <include file="Commons.xml" path="//Returns[@name='else']/*" />
		/// </returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is StoDiagnosis)) {
				return false;
			}
			return rawValue == ((StoDiagnosis)obj).rawValue;
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		/// <remarks>Overridden.</remarks>
		/// <returns>A hash code for the current StoDiagnosis.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return this.rawValue.GetHashCode();
		}
	}
}
