/*
 * Writable register of type T whose writes usually go through a shadow register. Create builds a
 * shadow with read-only access when needed and moves the register's own offset past it. Write then
 * targets the shadow, or the register itself when there is no shadow or its offset is an ESI
 * address. Strings and boxed objects are turned into T by ParseValue and WriteFromObject before
 * taking the same Write path.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;
using Melbenex.Tam.Subscriptions;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {

    internal sealed class TamRegisterImpl<T> : TamRegisterBaseImpl<T>, ITamRegister<T>
        where T : struct, IConvertible {

        internal static ITamRegister<T> Create(
            RegisterComposite parent,
            ITamRegister<T>? shadow, bool needsShadow, uint offset, RegisterAccess access,
            EditorBrowsableState browsableState, string name, string? unit,
            string description, params RegisterTagAttribute[] tags) {
            // A given shadow is reused; a new one is made only when none is given and needsShadow
            // is set.
            if (shadow == null & needsShadow) {
                // The shadow keeps only the Read bit of access, so the Persistent flag is dropped
                // and its IsPersistent is false.
                shadow = new TamRegisterImpl<T>(parent, null, offset, access & RegisterAccess.Read,
                    browsableState, name, unit, description, tags);
                // For T = uint at offset 0x40, the shadow sits at 0x40 and this register at 0x44.
                offset += TamRegisterBaseImpl<T>.RegisterSingleSize;
            }
            return new TamRegisterImpl<T>(
                parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        private TamRegisterImpl(
            RegisterComposite parent, ITamRegister<T>? shadow, uint offset, RegisterAccess access,
            EditorBrowsableState browsableState, string name, string? unit, string description, params RegisterTagAttribute[] tags) 
            : base(parent, shadow, offset, access, browsableState, name, unit, description, tags) { }

        /// <inheritdoc cref="TamRegisterBaseImpl{T}.IsPersistent"/>
        [Browsable(false)]
        public override bool IsPersistent =>
            (Access & RegisterAccess.Persistent) == RegisterAccess.Persistent;

        /// <summary>
        /// Writes the specified value to the register.
        /// </summary>
        /// <param name="value">The value.</param>
        public void Write(T value) =>
            Station.WriteRegister(
                ServicePacket.IsEsiAddress(Offset) ? (ISubscribable)this : (Shadow ?? this),
                value);

        /// <devdoc><inheritdoc/></devdoc>
        public override void Revert() {
            // Read fetches this register's live value and Write sends it to the shadow unless the
            // offset is an ESI address, so any staged value is overwritten with the current one;
            // without a shadow there is nothing to revert.
            if (IsCommittable)
                Write(Read());
        }

        /// <summary>
        /// Enum names are matched case-sensitively, e.g. "Locked" parses to
        /// PersistentParamsState.Locked, while "locked" throws ArgumentException; Float40 has its
        /// own parser, and every other type goes through Convert.ChangeType.
        /// </summary>
        internal static T ParseValue(string value, IFormatProvider provider) =>
            typeof(T).IsEnum
                ? (T)Enum.Parse(typeof(T), value, false)
                : typeof(T) == typeof(Float40)
                    ? (T)(object)Float40.Parse(value, NumberStyles.Float, provider)
                : (T)Convert.ChangeType(value, typeof(T), provider.DisallowGroupSeparator());

        /// <summary>
        /// Writes an object in the register with checking for the correct type.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="ArgumentNullException">
        /// <list type="bullet">
        /// <item><paramref name="value"/> is <c>null</c>.</item>
        /// <item><paramref name="register"/> is <c>null</c>.</item>
        /// </list>
        /// </exception>
        /// <exception cref="InvalidCastException"><paramref name="value"/> cannot be cast.</exception>
        internal static void WriteFromObject(ITamRegister<T> register, object value) {
            if (value is null)
                throw new ArgumentNullException(nameof(value));
            var valueType = value.GetType();
            var registerType = register.ValueType;
            // A direct unboxing cast is used when the types match, or when an enum register gets
            // an enum value or a value of its underlying type, e.g. a boxed int for an int-based
            // enum.
            if (valueType == registerType || (
                registerType.IsEnum && (valueType.IsEnum || Enum.GetUnderlyingType(registerType) == valueType) )) {
                register.Write((T)value);
            } else {
                // Any other value is converted with the invariant culture, e.g. int 3 for a float
                // register becomes 3.0f, and the string "1.5" becomes 1.5f.
                register.Write((T)Convert.ChangeType(value, registerType, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Writes the object.
        /// </summary>
        /// <param name="value">The value.</param>
        public void WriteFromObject(object value) =>
            WriteFromObject(this, value);

        /// <devdoc><inheritdoc/></devdoc>
        public void Write(string value) => Write(ParseValue(value, CultureInfo.InvariantCulture));

        /// <devdoc><inheritdoc/></devdoc>
        [EditorBrowsable(Advanced)]
        public IConvertible Parse(string value, IFormatProvider provider) => ParseValue(value, provider);

        /// <devdoc><inheritdoc/></devdoc>
        [EditorBrowsable(Advanced)]
        public IConvertible Parse(string value) => ParseValue(value, CultureInfo.InvariantCulture);
    }
}
