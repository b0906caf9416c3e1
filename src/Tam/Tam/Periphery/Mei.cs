namespace Melbenex.Tam.Periphery {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Linq;
    #region struct SafeEncoderTestConfig
    /// <summary>Periphery: Encoder Test Configuration.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct SafeEncoderTestConfig {
    /// <summary>The raw value.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] uint rawValue;
    /// <summary>Initializes a new instance of <see cref="SafeEncoderTestConfig"/> from a raw value.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]internal SafeEncoderTestConfig(uint rawValue) { this.rawValue = rawValue; }
    /// <summary>Initializes a new instance of <see cref="SafeEncoderTestConfig"/> with values.</summary>
    /// <param name="encoderConfiguration">
    /// Configure the position encoder configuration.<br />
    /// The firmware sets the position encoders accordingly when the tool is started.<br />
    /// This parameter only has an effect if there is a motor controller configured using this encoder configuration.   
    /// </param>
    /// <param name="invertDirection">
    /// Invert the direction of the selected encoder.<br />
    /// The firmware sets the position encoders accordingly when the tool is started.<br />
    /// This parameter only has an effect if there is a motor controller configured using this encoder configuration.   
    /// </param>
    /// <param name="safeEncoderModeTest1">
    /// The test mode for the radius or angle check.
    /// </param>
    /// <param name="safeEncoderModeTest2">
    /// The test mode for the incremental adder check.
    /// </param>
    /// <param name="safeEncoderModeTest3">
    /// The test mode for the time check.
    /// </param>
    /// <param name="radiusLowerLimit">
    /// Valid bit area of the safe position radius.
    /// </param>
    /// <param name="radiusUpperLimit">
    /// Valid bit area of the safe position radius.
    /// </param>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")] public SafeEncoderTestConfig(
        EncoderConfiguration encoderConfiguration,
        bool invertDirection,
        SafeEncoderTestMode safeEncoderModeTest1,
        SafeEncoderTestMode safeEncoderModeTest2,
        SafeEncoderTestMode safeEncoderModeTest3,
        uint radiusLowerLimit,
        uint radiusUpperLimit) {
        if (((uint)encoderConfiguration) > 3u) { throw new System.ArgumentOutOfRangeException("encoderConfiguration", encoderConfiguration, "Periphery: Value does not fit."); }
        if ((((uint)safeEncoderModeTest1) << 4) > 48u) { throw new System.ArgumentOutOfRangeException("safeEncoderModeTest1", safeEncoderModeTest1, "Periphery: Value does not fit."); }
        if ((((uint)safeEncoderModeTest2) << 6) > 192u) { throw new System.ArgumentOutOfRangeException("safeEncoderModeTest2", safeEncoderModeTest2, "Periphery: Value does not fit."); }
        if ((((uint)safeEncoderModeTest3) << 8) > 768u) { throw new System.ArgumentOutOfRangeException("safeEncoderModeTest3", safeEncoderModeTest3, "Periphery: Value does not fit."); }
        if (((uint)(((int)radiusLowerLimit) << 16)) > 16711680u) { throw new System.ArgumentOutOfRangeException("radiusLowerLimit", radiusLowerLimit, "Periphery: Value does not fit."); }
        if (radiusUpperLimit > 255u) { throw new System.ArgumentOutOfRangeException("radiusUpperLimit", radiusUpperLimit, "Periphery: Value does not fit."); }
        this.rawValue = (((((((uint)encoderConfiguration) + ((uint)((invertDirection ? 1 : 0) << 2))) + (((uint)safeEncoderModeTest1) << 4)) + (((uint)safeEncoderModeTest2) << 6)) + (((uint)safeEncoderModeTest3) << 8)) + ((uint)(((int)radiusLowerLimit) << 16))) + ((uint)(((int)radiusUpperLimit) << 24));
    }
    /// <summary>Configure the position encoder configuration.<br />The firmware sets the position encoders accordingly when the tool is started.<br />This parameter only has an effect if there is a motor controller configured using this encoder configuration.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public EncoderConfiguration EncoderConfiguration {
    get { return ((EncoderConfiguration)((((uint)this.rawValue)&3u))); }
    set {
    if (((uint)value) > 3u) { throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit."); }
    this.rawValue = ((uint)(((this.rawValue)&(~3u)) + ((uint)value)));
    }
    }
    /// <summary>Invert the direction of the selected encoder.<br />The firmware sets the position encoders accordingly when the tool is started.<br />This parameter only has an effect if there is a motor controller configured using this encoder configuration.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public bool InvertDirection {
    get { return ((((uint)(((this.rawValue)&4u)))) >> 2) == 1u; }
    set {
    this.rawValue = ((uint)(((this.rawValue)&(~4u)) + (((value ? 1 : 0)) << 2)));
    }
    }
    /// <summary>The test mode for the radius or angle check.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public SafeEncoderTestMode SafeEncoderModeTest1 {
    get { return ((SafeEncoderTestMode)((((uint)(((this.rawValue)&48u)))) >> 4)); }
    set {
    if ((((uint)value) << 4) > 48u) { throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit."); }
    this.rawValue = ((uint)(((this.rawValue)&(~48u)) + ((((uint)value) << 4))));
    }
    }
    /// <summary>The test mode for the incremental adder check.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public SafeEncoderTestMode SafeEncoderModeTest2 {
    get { return ((SafeEncoderTestMode)((((uint)(((this.rawValue)&192u)))) >> 6)); }
    set {
    if ((((uint)value) << 6) > 192u) { throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit."); }
    this.rawValue = ((uint)(((this.rawValue)&(~192u)) + ((((uint)value) << 6))));
    }
    }
    /// <summary>The test mode for the time check.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public SafeEncoderTestMode SafeEncoderModeTest3 {
    get { return ((SafeEncoderTestMode)((((uint)(((this.rawValue)&768u)))) >> 8)); }
    set {
    if ((((uint)value) << 8) > 768u) { throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit."); }
    this.rawValue = ((uint)(((this.rawValue)&(~768u)) + ((((uint)value) << 8))));
    }
    }
    /// <summary>Valid bit area of the safe position radius.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public uint RadiusLowerLimit {
    get { return ((uint)(((this.rawValue)&16711680u))) >> 16; }
    set {
    if (((uint)(((int)value) << 16)) > 16711680u) { throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit."); }
    this.rawValue = ((uint)(((this.rawValue)&(~16711680u)) + ((uint)(((int)value) << 16))));
    }
    }
    /// <summary>Valid bit area of the safe position radius.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public uint RadiusUpperLimit {
    get { return ((uint)(((this.rawValue)&4278190080u))) >> 24; }
    set {
    if (value > 255u) { throw new System.ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit."); }
    this.rawValue = ((uint)(((this.rawValue)&(~4278190080u)) + ((uint)(((int)value) << 24))));
    }
    }
    /// <summary>Returns whether a value is equal to this instance.</summary>
    /// <param name="v1">An object.</param>
    /// <param name="v2">Another object.</param>
    /// <returns><c>true</c> if <paramref name="v1" /> and <paramref name="v2" /> are equal; otherwise, <c>false</c>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static bool operator ==(SafeEncoderTestConfig v1, SafeEncoderTestConfig v2) {
        return v1.Equals(v2);
    }
    /// <summary>Returns whether a value is different from this instance.</summary>
    /// <param name="v1">An object.</param>
    /// <param name="v2">Another object.</param>
    /// <returns><c>true</c> if <paramref name="v1" /> and <paramref name="v2" /> are not equal; otherwise, <c>false</c>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static bool operator !=(SafeEncoderTestConfig v1, SafeEncoderTestConfig v2) {
        return !v1.Equals(v2);
    }
    /// <summary>Defines an implicit conversion of a <see cref="System.UInt32"/> to a <see cref="SafeEncoderTestConfig"/>.</summary>
    /// <param name="value">An <see cref="System.UInt32"/> number.</param>
    /// <returns>A <see cref="SafeEncoderTestConfig"/>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static implicit operator SafeEncoderTestConfig(uint value) {
        return new SafeEncoderTestConfig(value);
    }
    /// <summary>Defines an implicit conversion a <see cref="SafeEncoderTestConfig"/> to a <see cref="System.UInt32"/>.</summary>
    /// <param name="value">A <see cref="SafeEncoderTestConfig"/>.</param>
    /// <returns>An <see cref="System.UInt32"/>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static implicit operator uint(SafeEncoderTestConfig value) {
        return value.rawValue;
    }
    /// <summary>Converts an <see cref="uint"/> value <paramref name="value" /> into an <see cref="SafeEncoderTestConfig"/>.</summary>
    /// <param name="value">An <see cref="uint"/> value.</param>
    /// <returns>An <see cref="SafeEncoderTestConfig"/>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static SafeEncoderTestConfig ToSafeEncoderTestConfig(uint value) {
        return new SafeEncoderTestConfig(value);
    }
    /// <summary>Converts a <see cref="SafeEncoderTestConfig"/> value <paramref name="value" /> into an <see cref="uint"/>.</summary>
    /// <param name="value">An <see cref="SafeEncoderTestConfig"/> value.</param>
    /// <returns>An <see cref="uint"/>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static uint ToUint32(SafeEncoderTestConfig value) {
        return value.rawValue;
    }
    /// <summary>Determines whether the specified <see cref="SafeEncoderTestConfig" />, is equal to this instance.</summary>
    /// <param name="other">The <see cref="SafeEncoderTestConfig" /> to compare with this instance.</param>
    /// <returns><c>true</c> if the specified value is equal to this instance; otherwise, <c>false</c>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public bool Equals(SafeEncoderTestConfig other) {
        return this.rawValue == other.rawValue;
    }
    /// <summary>Determines whether the specified <see cref="object" />, is an equal <see cref="SafeEncoderTestConfig" /> to this instance.</summary>
    /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
    /// <returns><c>true</c> if the specified value is equal to this instance; otherwise, <c>false</c>.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public override bool Equals(object obj) {
        if (obj is SafeEncoderTestConfig) {
            return this.rawValue == ((SafeEncoderTestConfig)obj).rawValue;
        }
        return false;
    }
    /// <summary>Returns the hash code of the raw value.</summary>
    /// <returns>A hash code.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public override int GetHashCode() {
        return this.rawValue.GetHashCode();
    }
    }
    #endregion
    #region class PeripheryReadonlySafeEncoderTestConfig
    /// <summary>A PeripheryDevice&apos;s property returning a SafeEncoderTestConfig.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripheryReadonlySafeEncoderTestConfig : PeripheryUInt {
        /// <summary>Initializes a new instance of the <see cref="PeripheryReadonlySafeEncoderTestConfig" /> class.</summary>
        /// <param name="device">The device.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="access">The access.</param>
        /// <param name="address">The address.</param>
        internal PeripheryReadonlySafeEncoderTestConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
            : base(device, name, description, "-", access, address, 32) {
        }
        /// <summary>Reads the value.</summary>
        /// <returns>The value.</returns>
        public SafeEncoderTestConfig ReadValue() {
            return (SafeEncoderTestConfig)base.ReadValue();
        }
    }
    #endregion
    #region class PeripherySafeEncoderTestConfig
    /// <summary>A PeripheryDevice&apos;s property returning a SafeEncoderTestConfig.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripherySafeEncoderTestConfig : PeripheryReadonlySafeEncoderTestConfig {
        /// <summary>Initializes a new instance of the <see cref="PeripherySafeEncoderTestConfig" /> class.</summary>
        /// <param name="device">The device.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="access">The access.</param>
        /// <param name="address">The address.</param>
        internal PeripherySafeEncoderTestConfig(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
            : base(device, name, description, access, address) {
        }
        /// <summary>Writes the value.</summary>
        /// <param name="value">The value.</param>
        public void WriteValue(SafeEncoderTestConfig value) {
            base.WriteValue(value);
        }
    }
    #endregion
}
