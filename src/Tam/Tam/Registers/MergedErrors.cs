using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// A wrapper around <see cref="MutableMergedErrors"/> preserving system invariants.
    /// </summary>
    public struct MergedErrors
    {
        /// <summary>
        /// Represents no error.
        /// </summary>
        public static readonly MergedErrors NO_ERROR = (TamValue32)0;

        /// <summary>
        /// The wrapper exposes only reads of the device and axis error codes, so callers cannot
        /// change the word through it. Conversions to and from TamValue32 go through this field,
        /// and equality and hashing are delegated to it, so two wrappers of the same raw word
        /// compare equal. A default instance holds whatever MutableMergedErrors defaults to, which
        /// is not guaranteed to equal NO_ERROR.
        /// </summary>
        private readonly MutableMergedErrors _value;

        /// <summary>
        /// Creates a merged errors wrapper from an existing value. 
        /// </summary>
        /// <param name="value">The value that is wrapped.</param>
        public MergedErrors(TamValue32 value) =>
            _value = value;

        /// <summary>
        /// Returns the error that is reported by the device.
        /// </summary>
        /// <value>The device error code.</value>
        public DeviceErrorIdentification DeviceError =>
            _value.DeviceError;

        /// <summary>
        /// Returns the error that is reported by the axis.
        /// </summary>
        /// <param name="axisIndex">The index of the report is queried.</param>
        /// <returns>The axis error code.</returns>
        public AxisErrorIdentification GetAxisError(int axisIndex) =>
            _value.GetAxisError(axisIndex);

        /// <summary>
        /// Determines whether two specified merged error objects have the same value.
        /// </summary>
        /// <param name="e1">A merged error object.</param>
        /// <param name="e2">A merged error object.</param>
        /// <returns></returns>
        public static bool operator ==(MergedErrors e1, MergedErrors e2) =>
            e1._value == e2._value;

        /// <summary>
        /// Determines whether two specified merged error objects have different values.
        /// </summary>
        /// <param name="e1">A merged error object.</param>
        /// <param name="e2">A merged error object.</param>
        /// <returns></returns>
        public static bool operator !=(MergedErrors e1, MergedErrors e2) =>
            !(e1 == e2);

        /// <summary>
        /// Performs an implicit conversion from <see cref="MergedErrors"/> to <see cref="TamValue32"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value casted to the type of this.</returns>
        public static implicit operator TamValue32(MergedErrors value) =>
            (TamValue32)value._value;  // allows access to underlying struct

        /// <summary>
        /// Performs an implicit conversion from <see cref="TamValue32"/> to <see cref="MergedErrors"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value casted to the type of this.</returns>
        public static implicit operator MergedErrors(TamValue32 value) =>
            new MergedErrors(value);

        /// <summary>
        /// Returns a value that indicates whether this value is equal to a specified like.
        /// </summary>
        /// <param name="obj">A value to compare to the value of this like.</param>
        /// <returns></returns>
        public override bool Equals(object obj) =>
            obj is MergedErrors && (MergedErrors)obj == this;

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() => _value.GetHashCode();

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The text representation of the value of this instance.</returns>
        public override string ToString() => _value.ToString();
    }
}
