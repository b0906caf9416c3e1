namespace Melbenex.Tam.Periphery {
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Provides a strongly typed structure for the Outputs value.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct OutputsConfig {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal OutputsConfig(uint rawValue) {
            this.rawValue = rawValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputsConfig"/> struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputsConfig(OutputOperationMode configStateOutput1, OutputOperationMode configStateOutput2, OutputOperationMode configStateOutput3, OutputOperationMode configStateOutput4, OutputOperationMode configStateOutput5, OutputOperationMode configStateOutput6, OutputOperationMode configAx0SafeOutput1, OutputOperationMode configAx0SafeOutput2, OutputOperationMode configAx1SafeOutput1, OutputOperationMode configAx1SafeOutput2) {
            if ((uint)configStateOutput1 > 3) {
                throw new System.ArgumentOutOfRangeException(nameof(configStateOutput1), configStateOutput1, "Periphery: Value does not fit.");
            }
            if ((uint)configStateOutput2 << 2 > 12) {
                throw new System.ArgumentOutOfRangeException(nameof(configStateOutput2), configStateOutput2, "Periphery: Value does not fit.");
            }
            if ((uint)configStateOutput3 << 4 > 48) {
                throw new System.ArgumentOutOfRangeException(nameof(configStateOutput3), configStateOutput3, "Periphery: Value does not fit.");
            }
            if ((uint)configStateOutput4 << 6 > 192) {
                throw new System.ArgumentOutOfRangeException(nameof(configStateOutput4), configStateOutput4, "Periphery: Value does not fit.");
            }
            if ((uint)configStateOutput5 << 8 > 768) {
                throw new System.ArgumentOutOfRangeException(nameof(configStateOutput5), configStateOutput5, "Periphery: Value does not fit.");
            }
            if ((uint)configStateOutput6 << 10 > 3072) {
                throw new System.ArgumentOutOfRangeException(nameof(configStateOutput6), configStateOutput6, "Periphery: Value does not fit.");
            }
            if ((uint)configAx0SafeOutput1 << 16 > 196608) {
                throw new System.ArgumentOutOfRangeException(nameof(configAx0SafeOutput1), configAx0SafeOutput1, "Periphery: Value does not fit.");
            }
            if ((uint)configAx0SafeOutput2 << 18 > 786432) {
                throw new System.ArgumentOutOfRangeException(nameof(configAx0SafeOutput2), configAx0SafeOutput2, "Periphery: Value does not fit.");
            }
            if ((uint)configAx1SafeOutput1 << 20 > 3145728) {
                throw new System.ArgumentOutOfRangeException(nameof(configAx1SafeOutput1), configAx1SafeOutput1, "Periphery: Value does not fit.");
            }
            if ((uint)configAx1SafeOutput2 << 22 > 12582912) {
                throw new System.ArgumentOutOfRangeException(nameof(configAx1SafeOutput2), configAx1SafeOutput2, "Periphery: Value does not fit.");
            }
            this.rawValue = (uint)configStateOutput1 + ((uint)configStateOutput2 << 2) + ((uint)configStateOutput3 << 4) + ((uint)configStateOutput4 << 6) + ((uint)configStateOutput5 << 8) + ((uint)configStateOutput6 << 10) + ((uint)configAx0SafeOutput1 << 16) + ((uint)configAx0SafeOutput2 << 18) + ((uint)configAx1SafeOutput1 << 20) + ((uint)configAx1SafeOutput2 << 22);
        }

        /// <summary>
        /// Gets or sets the config_StateOutput1.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput1 {
            get {
                return (OutputOperationMode)(rawValue & 3);
            }
            set {
                if ((uint)value > 3) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~3u) + (uint)value;
            }
        }

        /// <summary>
        /// Gets or sets the config_StateOutput2.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput2 {
            get {
                return (OutputOperationMode)((rawValue & 12) >> 2);
            }
            set {
                if ((uint)value << 2 > 12) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~12u) + ((uint)value << 2);
            }
        }

        /// <summary>
        /// Gets or sets the config_StateOutput3.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput3 {
            get {
                return (OutputOperationMode)((rawValue & 48) >> 4);
            }
            set {
                if ((uint)value << 4 > 48) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~48u) + ((uint)value << 4);
            }
        }

        /// <summary>
        /// Gets or sets the config_StateOutput4.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput4 {
            get {
                return (OutputOperationMode)((rawValue & 192) >> 6);
            }
            set {
                if ((uint)value << 6 > 192) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~192u) + ((uint)value << 6);
            }
        }

        /// <summary>
        /// Gets or sets the config_StateOutput5.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput5 {
            get {
                return (OutputOperationMode)((rawValue & 768) >> 8);
            }
            set {
                if ((uint)value << 8 > 768) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~768u) + ((uint)value << 8);
            }
        }

        /// <summary>
        /// Gets or sets the config_StateOutput6.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigStateOutput6 {
            get {
                return (OutputOperationMode)((rawValue & 3072) >> 10);
            }
            set {
                if ((uint)value << 10 > 3072) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~3072u) + ((uint)value << 10);
            }
        }

        /// <summary>
        /// Gets or sets the config_Ax0SafeOutput1.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx0SafeOutput1 {
            get {
                return (OutputOperationMode)((rawValue & 196608) >> 16);
            }
            set {
                if ((uint)value << 16 > 196608) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~196608u) + ((uint)value << 16);
            }
        }

        /// <summary>
        /// Gets or sets the config_Ax0SafeOutput2.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx0SafeOutput2 {
            get {
                return (OutputOperationMode)((rawValue & 786432) >> 18);
            }
            set {
                if ((uint)value << 18 > 786432) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~786432u) + ((uint)value << 18);
            }
        }

        /// <summary>
        /// Gets or sets the config_Ax1SafeOutput1.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx1SafeOutput1 {
            get {
                return (OutputOperationMode)((rawValue & 3145728) >> 20);
            }
            set {
                if ((uint)value << 20 > 3145728) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~3145728u) + ((uint)value << 20);
            }
        }

        /// <summary>
        /// Gets or sets the config_Ax1SafeOutput2.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public OutputOperationMode ConfigAx1SafeOutput2 {
            get {
                return (OutputOperationMode)((rawValue & 12582912) >> 22);
            }
            set {
                if ((uint)value << 22 > 12582912) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~12582912u) + ((uint)value << 22);
            }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator ==(OutputsConfig v1, OutputsConfig v2) {
            return v1.Equals(v2);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator !=(OutputsConfig v1, OutputsConfig v2) {
            return !v1.Equals(v2);
        }

        /// <summary>
        /// Lossless conversion of an uint to a strongly typed struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator OutputsConfig(uint value) {
            return new OutputsConfig(value);
        }

        /// <summary>
        /// Lossless conversion of a strongly typed struct to an uint.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(OutputsConfig value) {
            return value.rawValue;
        }

        /// <summary>
        /// Lossless conversion of an uint to a strongly typed struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static OutputsConfig ToOutputsConfig(uint value) {
            return new OutputsConfig(value);
        }

        /// <summary>
        /// Lossless conversion from a strongly typed structure to an uint.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(OutputsConfig value) {
            return value.rawValue;
        }
    
        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(OutputsConfig other) {
            return rawValue == other.rawValue;
        }

        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            return (obj is OutputsConfig) && rawValue == ((OutputsConfig)obj).rawValue;
        }

        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return rawValue.GetHashCode();
        }
    }

    /// <summary>
    /// Provides a strongly typed structure for the SafeEncoderConfiguration1 value.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct SafeEncoderConfig1 {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SafeEncoderConfig1(uint rawValue) {
            this.rawValue = rawValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeEncoderConfig1"/> struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderConfig1(uint maxPositionDiffTest2, uint maxVelocityDiffTest2, uint maxPositionDiffTest1, uint maxVelocityDiffTest1) {
            if (maxPositionDiffTest2 > 15) {
                throw new System.ArgumentOutOfRangeException(nameof(maxPositionDiffTest2), maxPositionDiffTest2, "Periphery: Value does not fit.");
            }
            if (maxVelocityDiffTest2 << 4 > 65520) {
                throw new System.ArgumentOutOfRangeException(nameof(maxVelocityDiffTest2), maxVelocityDiffTest2, "Periphery: Value does not fit.");
            }
            if (maxPositionDiffTest1 << 16 > 983040) {
                throw new System.ArgumentOutOfRangeException(nameof(maxPositionDiffTest1), maxPositionDiffTest1, "Periphery: Value does not fit.");
            }
            if (maxVelocityDiffTest1 > 4095) {
                throw new System.ArgumentOutOfRangeException(nameof(maxVelocityDiffTest1), maxVelocityDiffTest1, "Periphery: Value does not fit.");
            }
            this.rawValue = maxPositionDiffTest2 + (maxVelocityDiffTest2 << 4) + (maxPositionDiffTest1 << 16) + (maxVelocityDiffTest1 << 20);
        }

        /// <summary>
        /// Gets or sets the MaxPositionDiffTest2.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxPositionDiffTest2 {
            get {
                return rawValue & 15;
            }
            set {
                if (value > 15) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~15u) + value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxVelocityDiffTest2.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxVelocityDiffTest2 {
            get {
                return (rawValue & 65520) >> 4;
            }
            set {
                if (value << 4 > 65520) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~65520u) + (value << 4);
            }
        }

        /// <summary>
        /// Gets or sets the MaxPositionDiffTest1.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxPositionDiffTest1 {
            get {
                return (rawValue & 983040) >> 16;
            }
            set {
                if (value << 16 > 983040) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~983040u) + (value << 16);
            }
        }

        /// <summary>
        /// Gets or sets the MaxVelocityDiffTest1.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint MaxVelocityDiffTest1 {
            get {
                return (rawValue & 4293918720) >> 20;
            }
            set {
                if (value > 4095) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~4293918720u) + (value << 20);
            }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator ==(SafeEncoderConfig1 v1, SafeEncoderConfig1 v2) {
            return v1.Equals(v2);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator !=(SafeEncoderConfig1 v1, SafeEncoderConfig1 v2) {
            return !v1.Equals(v2);
        }

        /// <summary>
        /// Lossless conversion of an uint to a strongly typed struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator SafeEncoderConfig1(uint value) {
            return new SafeEncoderConfig1(value);
        }

        /// <summary>
        /// Lossless conversion of a strongly typed struct to an uint.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(SafeEncoderConfig1 value) {
            return value.rawValue;
        }

        /// <summary>
        /// Lossless conversion of an uint to a strongly typed struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static SafeEncoderConfig1 ToSafeEncoderConfig1(uint value) {
            return new SafeEncoderConfig1(value);
        }

        /// <summary>
        /// Lossless conversion from a strongly typed structure to an uint.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(SafeEncoderConfig1 value) {
            return value.rawValue;
        }
    
        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(SafeEncoderConfig1 other) {
            return rawValue == other.rawValue;
        }

        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            return (obj is SafeEncoderConfig1) && rawValue == ((SafeEncoderConfig1)obj).rawValue;
        }

        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return rawValue.GetHashCode();
        }
    }

    /// <summary>
    /// Provides a strongly typed structure for the SafeEncoderConfiguration2 value.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct SafeEncoderConfig2 {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        private uint rawValue;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal SafeEncoderConfig2(uint rawValue) {
            this.rawValue = rawValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeEncoderConfig2"/> struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderConfig2(EncoderConfiguration encoderConfiguration, bool invertDirection, SafeEncoderTestMode safeEncoderModeTest1, SafeEncoderTestMode safeEncoderModeTest2, SafeEncoderTestMode safeEncoderModeTest3, uint radiusLowerLimit, uint radiusUpperLimit) {
            if ((uint)encoderConfiguration > 3) {
                throw new System.ArgumentOutOfRangeException(nameof(encoderConfiguration), encoderConfiguration, "Periphery: Value does not fit.");
            }
            if ((uint)safeEncoderModeTest1 << 4 > 48) {
                throw new System.ArgumentOutOfRangeException(nameof(safeEncoderModeTest1), safeEncoderModeTest1, "Periphery: Value does not fit.");
            }
            if ((uint)safeEncoderModeTest2 << 6 > 192) {
                throw new System.ArgumentOutOfRangeException(nameof(safeEncoderModeTest2), safeEncoderModeTest2, "Periphery: Value does not fit.");
            }
            if ((uint)safeEncoderModeTest3 << 8 > 768) {
                throw new System.ArgumentOutOfRangeException(nameof(safeEncoderModeTest3), safeEncoderModeTest3, "Periphery: Value does not fit.");
            }
            if (radiusLowerLimit << 16 > 16711680) {
                throw new System.ArgumentOutOfRangeException(nameof(radiusLowerLimit), radiusLowerLimit, "Periphery: Value does not fit.");
            }
            if (radiusUpperLimit > 255) {
                throw new System.ArgumentOutOfRangeException(nameof(radiusUpperLimit), radiusUpperLimit, "Periphery: Value does not fit.");
            }
            this.rawValue = (uint)encoderConfiguration + ((invertDirection ? 1u : 0) << 2) + ((uint)safeEncoderModeTest1 << 4) + ((uint)safeEncoderModeTest2 << 6) + ((uint)safeEncoderModeTest3 << 8) + (radiusLowerLimit << 16) + (radiusUpperLimit << 24);
        }

        /// <summary>
        /// Gets or sets the EncoderConfiguration.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public EncoderConfiguration EncoderConfiguration {
            get {
                return (EncoderConfiguration)(rawValue & 3);
            }
            set {
                if ((uint)value > 3) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~3u) + (uint)value;
            }
        }

        /// <summary>
        /// Gets or sets the InvertDirection.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool InvertDirection {
            get {
                return (rawValue & 4) >> 2 == 1;
            }
            set {
                rawValue = (rawValue & ~4u) + ((value ? 1u : 0) << 2);
            }
        }

        /// <summary>
        /// Gets or sets the SafeEncoderModeTest1.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderTestMode SafeEncoderModeTest1 {
            get {
                return (SafeEncoderTestMode)((rawValue & 48) >> 4);
            }
            set {
                if ((uint)value << 4 > 48) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~48u) + ((uint)value << 4);
            }
        }

        /// <summary>
        /// Gets or sets the SafeEncoderModeTest2.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderTestMode SafeEncoderModeTest2 {
            get {
                return (SafeEncoderTestMode)((rawValue & 192) >> 6);
            }
            set {
                if ((uint)value << 6 > 192) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~192u) + ((uint)value << 6);
            }
        }

        /// <summary>
        /// Gets or sets the SafeEncoderModeTest3.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public SafeEncoderTestMode SafeEncoderModeTest3 {
            get {
                return (SafeEncoderTestMode)((rawValue & 768) >> 8);
            }
            set {
                if ((uint)value << 8 > 768) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~768u) + ((uint)value << 8);
            }
        }

        /// <summary>
        /// Gets or sets the RadiusLowerLimit.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint RadiusLowerLimit {
            get {
                return (rawValue & 16711680) >> 16;
            }
            set {
                if (value << 16 > 16711680) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~16711680u) + (value << 16);
            }
        }

        /// <summary>
        /// Gets or sets the RadiusUpperLimit.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public uint RadiusUpperLimit {
            get {
                return (rawValue & 4278190080) >> 24;
            }
            set {
                if (value > 255) {
                    throw new System.ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
                }
                rawValue = (rawValue & ~4278190080u) + (value << 24);
            }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator ==(SafeEncoderConfig2 v1, SafeEncoderConfig2 v2) {
            return v1.Equals(v2);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static bool operator !=(SafeEncoderConfig2 v1, SafeEncoderConfig2 v2) {
            return !v1.Equals(v2);
        }

        /// <summary>
        /// Lossless conversion of an uint to a strongly typed struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator SafeEncoderConfig2(uint value) {
            return new SafeEncoderConfig2(value);
        }

        /// <summary>
        /// Lossless conversion of a strongly typed struct to an uint.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static implicit operator uint(SafeEncoderConfig2 value) {
            return value.rawValue;
        }

        /// <summary>
        /// Lossless conversion of an uint to a strongly typed struct.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static SafeEncoderConfig2 ToSafeEncoderConfig2(uint value) {
            return new SafeEncoderConfig2(value);
        }

        /// <summary>
        /// Lossless conversion from a strongly typed structure to an uint.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public static uint ToUint32(SafeEncoderConfig2 value) {
            return value.rawValue;
        }
    
        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public bool Equals(SafeEncoderConfig2 other) {
            return rawValue == other.rawValue;
        }

        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override bool Equals(object obj) {
            return (obj is SafeEncoderConfig2) && rawValue == ((SafeEncoderConfig2)obj).rawValue;
        }

        /// <inheritdoc/>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public override int GetHashCode() {
            return rawValue.GetHashCode();
        }
    }
}
