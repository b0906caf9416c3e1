using System;
using System.ComponentModel;
using System.Globalization;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Packets;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Represents a read/write TAM register.
    /// </summary>
    /// <typeparam name="T">The register value type.</typeparam>
    public sealed class TamRegister<T>
        : TamRegisterBase<T>, ITamRegister<T>
        where T : struct, IConvertible
    {
        /// <summary>
        /// Private so that all instances come from CreateTamRegister, which decides on shadow
        /// creation and offset placement.
        /// </summary>
        private TamRegister(RegisterComposite parent, ITamRegister<T> shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, shadow, offset, access, browsableState, name, unit, description, tags) { }

        /// <summary>
        /// The shadow is created without a shadow of its own and with access masked to Read. The
        /// returned register therefore always sits one RegisterSingleSize after the shadow when the
        /// shadow was created here.
        /// </summary>
        internal static TamRegister<T> CreateTamRegister(RegisterComposite parent, ITamRegister<T> shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow)
            {
                shadow = new TamRegister<T>(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, description, tags);
                offset += RegisterSingleSize;
            }
            return new TamRegister<T>(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Enum names are matched case-sensitively. Float40 uses float number styles, and other
        /// types go through Convert with group separators disallowed, so "1,000" is rejected rather
        /// than read as 1000. Invalid input throws from the parser used.
        /// </summary>
        internal static T ParseValue(string value, IFormatProvider provider)
        {
            if (typeof(T).IsEnum == true)
                return (T)Enum.Parse(typeof(T), value, false);
            else if (typeof(T) == typeof(Float40))
                return (T)(object)Float40.Parse(value, NumberStyles.Float, provider);
            else
                return (T)Convert.ChangeType(value, typeof(T), provider.DisallowGroupSeparator());
        }

        /// <summary>
        /// Writes to a transfer register using a shadow register.
        /// </summary>
        /// <param name="register">The transfer register to be written to.</param>
        /// <param name="value">The value to be written.</param>
        internal static void WriteFromObject(ITamRegister<T> register, object value)
        {
            // A null value is rejected before its type is inspected.
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            // The cast is used directly when the types match, or when an enum register receives an
            // enum or its underlying integral type. Anything else is converted with the invariant
            // culture, so strings and other numeric types are parsed culture-independently.
            var sourceType = value.GetType();
            var destinationType = register.ValueType;
            if (sourceType == destinationType || (destinationType.IsEnum && (sourceType.IsEnum || Enum.GetUnderlyingType(destinationType) == sourceType)))
                register.Write((T)value);
            else
                register.Write((T)Convert.ChangeType(value, destinationType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes a value to the register.
        /// </summary>
        /// <param name="value">The value to be written.</param>
        /// <remarks>If this register has a shadow register the value is transfered to it.</remarks>
        public void Write(T value) =>
            Station.WriteRegister(ServicePacket.IsEsiAddress(Offset) ? (Subscriptions.ISubscribable)this : (Shadow ?? (Subscriptions.ISubscribable)this), value);

        /// <summary>
        /// Writes a value to the register.
        /// </summary>
        /// <param name="value">The value to be written.</param>
        /// <remarks>If this register has a shadow register the value is transfered to it.</remarks>
        public void WriteFromObject(object value) =>
            WriteFromObject(this, value);

        /// <summary>
        /// Writes a string encoded value to the register.
        /// </summary>
        /// <param name="value">The string encoded value to be written.</param>
        /// <remarks>If this register has a shadow register the value is transfered to it.</remarks>
        public void Write(string value) => Write(ParseValue(value, CultureInfo.InvariantCulture));

        /// <summary>
        /// Parses a value from a string.
        /// </summary>
        /// <param name="value">The string value to be parsed.</param>
        /// <param name="provider">An object that provides culture-specific formatting information about value.</param>
        /// <returns>The parsed value.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IConvertible Parse(string value, IFormatProvider provider) =>
            ParseValue(value, provider);

        /// <summary>
        /// Parses a value from a string.
        /// </summary>
        /// <param name="value">The string value to be parsed.</param>
        /// <returns>The parsed value.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IConvertible Parse(string value) =>
            ParseValue(value, CultureInfo.InvariantCulture);

        /// <summary>
        /// Returns whether the value of the register is persistent and can be stored to non-volatile memory.
        /// </summary>
        /// <value><c>true</c> if the register is persistent; <c>false</c> otherwise.</value>
        [Browsable(false)]
        public override bool IsPersistent => (Access & RegisterAccess.Persistent) == RegisterAccess.Persistent;

        /// <summary>
        /// Reverts changes applied on the register back to its current value.
        /// </summary>
        public override void Revert()
        {
            // Rewriting the current value discards pending changes. Non-committable registers are
            // left untouched.
            if (IsCommittable)
                Write(Read());
        }
    }
}
