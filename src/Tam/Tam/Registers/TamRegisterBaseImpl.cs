using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melbenex.Configuration;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;
using static System.ComponentModel.BrowsableAttribute;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// A TAM register of type <typeparamref name="T"/>.
    /// </summary>
    [EditorBrowsable(Never)]
    public abstract class TamRegisterBaseImpl<T> : RegisterComponent, ITamReadonlyRegister<T>, ISubscribable where T : struct, IConvertible {
        /// <summary>
        /// How many bytes does a type <c>T</c> occupy on the device?.
        /// </summary>
        internal static uint RegisterSingleSize {
            // The size is computed once per closed generic type and cached; zero means not yet
            // computed, so the check is repeated inside the lock to avoid racing initialisers.
            get {
                if (_singleSize == 0)
                    lock (typeof(TamRegisterBaseImpl<T>))
                        if (_singleSize == 0) {
                            // Enums take the size of their underlying type, so an enum over int
                            // occupies 4 bytes like int itself.
                            var underlying = typeof(T);
                            if (underlying.IsEnum)
                                underlying = Enum.GetUnderlyingType(underlying);
                            // A bool occupies a full 32-bit word on the device, not one byte as in
                            // .NET.
                            if (typeof(bool).Equals(underlying))
                                _singleSize = sizeof(uint);
                            else if (typeof(uint).Equals(underlying))
                                _singleSize = sizeof(uint);
                            else if (typeof(int).Equals(underlying))
                                _singleSize = sizeof(int);
                            else if (typeof(float).Equals(underlying))
                                _singleSize = sizeof(float);
                            else if (typeof(Float40).Equals(underlying))
                                _singleSize = 8;
                            else if (typeof(double).Equals(underlying))
                                _singleSize = sizeof(double);
                            else if (typeof(long).Equals(underlying))
                                _singleSize = sizeof(long);
                            else if (typeof(ulong).Equals(underlying))
                                _singleSize = sizeof(ulong);
                            else
                                throw new InvalidCastException(
                                    "A TAM register must be of type bool, uint, int, ulong, long, float, " +
                                    $"Float40, double or an enum with one of these as underlying system type.");
                        }
                // Unsupported types throw on every access, because _singleSize stays zero and the
                // computation is retried.
                return _singleSize;
            }
        }
        /// <summary>
        /// Being static in a generic class, this field exists separately for each T.
        /// </summary>
        static uint _singleSize;
        internal const string ShadowCacheDeprecation =
            "Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.";

        /// <summary>
        /// Reads the shadow value as object casted to the type specified in <see cref="ValueType"/>.
        /// </summary>
        /// <returns>The value.</returns>
        /// <remarks>May map to a shadow entry. Returns the raw bits in case the type is not supported.</remarks>
        [EditorBrowsable(Never)]
        [Obsolete(ShadowCacheDeprecation, true)]
        public object ReadShadowAsObject() =>
            throw new NotSupportedException(
                $"This function is now obsolete. {ShadowCacheDeprecation}");

        /// <summary>
        /// Kept only so existing callers fail at compile time; the error flag on Obsolete prevents
        /// any call from building.
        /// </summary>
        [EditorBrowsable(Never)]
        [Obsolete(ShadowCacheDeprecation, true)]
        public T ReadShadow() =>
           throw new NotSupportedException(
                $"This function is now obsolete. {ShadowCacheDeprecation}");

        /// <summary>
        /// Reads the current value of the register.
        /// </summary>
        /// <returns>The value.</returns>
        public virtual T Read() =>
            Conversion(0, false)(Station.ReadRegister((ISubscribable)this), null);

        /// <summary>
        /// Reads the current value as object casted to the type specified in <see cref="ValueType"/>.
        /// </summary>
        public object ReadAsObject() => Read();

        /// <summary>
        /// Gets the <see cref="TamStation"/> to which the parent object belongs.
        /// </summary>
        /// <value>The TAM station.</value>
        /// <remarks>May be <c>null</c> if this node does not belong to a TAM station.</remarks>
        [Browsable(false)]
        public TamStation Station => Device?.Station;

        /// <summary>
        /// Subscriptions transfer one element of T, never the doubled committable size reported by
        /// Size.
        /// </summary>
        uint ISubscribable.Size => RegisterSingleSize;

        /// <summary>
        /// Gets the type of the underlying register value.
        /// </summary>
        [Category("Characteristics")]
        [Description("The type of this register component.")]
        [DisplayName("Type")]
        [NonAdvanced]
        public Type ValueType => typeof(T);

        /// <devdoc><inheritdoc/></devdoc>
        public override uint SingleSize => RegisterSingleSize;

        /// <summary>
        /// Gets the register block unit's size, in bytes.
        /// </summary>
        public override uint Size => SingleSize * (IsCommittable ? 2u : 1u);

        /// <devdoc><inheritdoc/></devdoc>
        public override uint ShadowOffset => (Shadow ?? this).Offset;

        /// <devdoc><inheritdoc/></devdoc>
        public sealed override bool IsCommittable => Shadow != null;

        /// <devdoc><inheritdoc/></devdoc>
        public override bool IsEnum => typeof(T).IsEnum;

        /// <devdoc><inheritdoc/></devdoc>
        public sealed override uint Padding { get; }

        /// <summary>
        /// The base receives the padded offset, while Padding records how far the given offset was
        /// moved to reach alignment.
        /// </summary>
        protected TamRegisterBaseImpl(
            IRegisterComposite parent,
            ISubscribable shadow,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string? unit,
            string description,
            params RegisterTagAttribute[] tags)
            : base(
                parent,
                Pad(offset),
                access,
                browsableState,
                name,
                unit,
                description,
                tags) {
            // GetPadding is applied to the unpadded offset, so Padding matches the amount added in
            // Pad.
            Padding = GetPadding(offset);
            Shadow = shadow;
        }

        /// <summary>
        /// Converts the register's raw value into typed values based on the specified converter.
        /// </summary>
        /// <seealso cref="TamRegisterBaseImpl{T}.Read"/>
        public virtual Func<TamValue32[], TamValue32[], T> GetTamValueConverter(int valueIndex, bool shrinkFloat40) =>
            Conversion(valueIndex, shrinkFloat40);

        /// <summary>
        /// Converts a <see cref="TamValue32"/> to double, depending on <see cref="ValueType"/>.
        /// </summary>
        public virtual Func<TamValue32[], TamValue32[], double> GetTamValueToDoubleConverter(
            int valueIndex, bool shrinkFloat40) =>
            TamValue32.GetDoubleConverter(ValueType, valueIndex, shrinkFloat40);

        /// <summary>
        /// Converts raw values to a value matching the register type, e.g. Float40 for TriaLink registers.
        /// </summary>
        public virtual object ConvertRawValue(int valueIndex, TamValue32[] value) =>
            Conversion(valueIndex, false)(value, null)!;

        /// <summary>
        /// For float at offset 6 this yields (4 - 6 % 4) % 4 = 2; Float40 and enums always yield zero.
        /// </summary>
        internal static uint GetPadding(uint offset) {
            var t = typeof(T);
            if (t == typeof(Float40) || t.IsEnum)
                return 0;
            // Marshal.SizeOf uses the managed marshalled size, so bool gives 4 here, matching
            // RegisterSingleSize.
            var size = (uint)Marshal.SizeOf(t);
            return (size - offset % size) % size;
        }

        /// <summary>
        /// For int at offset 6 this gives 6 + 2 = 8.
        /// </summary>
        internal static uint Pad(uint offset) => offset + GetPadding(offset);

        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.TamRegister;

        /// <summary>
        /// Converters are built lazily per element index and then reused from the static caches.
        /// </summary>
        private static readonly Func<int, bool, Func<TamValue32[], TamValue32[], T>> Conversion = (index, shrinkFloat40) => {
            // The dictionary is accessed under a lock, so concurrent first use of a new index
            // does not race.
            lock (ElementConversion) {
                if (!ElementConversion.ContainsKey(index))
                    CreateElementConversion(index);
                // The shrink path exists only for Float40; for other types ElementConversionShrink is
                // null and is never read.
                return shrinkFloat40 && typeof(T) == typeof(Float40)
                    ? ElementConversionShrink![index]
                    : ElementConversion[index];
            }
        };

        /// <summary>
        /// The initial capacity of 8 is only a hint; more indices can be added.
        /// </summary>
        static readonly Dictionary<int, Func<TamValue32[], TamValue32[], T>> ElementConversion = new(8);
        /// <summary>
        /// The shrink cache is a fixed array of 8, so a Float40 index of 8 or above throws
        /// IndexOutOfRangeException.
        /// </summary>
        static readonly Func<TamValue32[], TamValue32[], T>[]? ElementConversionShrink =
            typeof(T) == typeof(Float40) ? new Func<TamValue32[], TamValue32[], T>[8] : null;

        internal static Func<int, bool, Func<TamValue32[], TamValue32[], T>> ConverterFactory => Conversion;

        /// <summary>
        /// The branches write into the cache of the concrete closed type, which is the same
        /// dictionary as this T's cache because typeof(T) matched.
        /// </summary>
        private static void CreateElementConversion(int index) {
            if (typeof(T) == typeof(bool))
                TamRegisterBaseImpl<bool>.ElementConversion[index] =
                    (value, _) => value[index].AsBoolean;
            else if (typeof(T) == typeof(int))
                TamRegisterBaseImpl<int>.ElementConversion[index] =
                    (value, _) => value[index].AsInt32;
            else if (typeof(T) == typeof(uint))
                TamRegisterBaseImpl<uint>.ElementConversion[index] =
                    (value, _) => value[index].AsUInt32;
            else if (typeof(T) == typeof(float))
                TamRegisterBaseImpl<float>.ElementConversion[index] =
                    (value, _) => value[index].AsSingle;
            else if (typeof(T) == typeof(Float40)) {
                // A two-word value takes its high word from a second array if one is given;
                // otherwise it uses the next slot, index + 1, which must exist.
                TamRegisterBaseImpl<Float40>.ElementConversion[index] =
                    (valueLow, valueHigh) =>
                        new Float40(valueLow[index], valueHigh == null ? valueLow[index + 1] : valueHigh[index]);
                // The shrink variant reads only a single 32-bit float word and widens it to
                // Float40.
                TamRegisterBaseImpl<Float40>.ElementConversionShrink![index] =
                    (value, _) => (Float40)value[index].AsSingle;
            }
            else if (typeof(T) == typeof(double))
                TamRegisterBaseImpl<double>.ElementConversion[index] = (valueLow, valueHigh) =>
                    Float64.ToDouble((uint)valueLow[index], (uint)(valueHigh == null ? valueLow[index + 1] : valueHigh[index]));
            else if (typeof(T) == typeof(ulong))
                TamRegisterBaseImpl<ulong>.ElementConversion[index] = (valueLow, valueHigh) =>
                    valueLow[index].AsUInt32 +
                    ((ulong)(valueHigh == null ? valueLow[index + 1] : valueHigh[index]).AsUInt32 << 32);
            else if (typeof(T) == typeof(long))
                TamRegisterBaseImpl<long>.ElementConversion[index] = (valueLow, valueHigh) =>
                    valueLow[index].AsUInt32 +
                    ((long)(valueHigh == null ? valueLow[index + 1] : valueHigh[index]).AsUInt32 << 32);
            else if (typeof(T).IsEnum &&
                     (Enum.GetUnderlyingType(typeof(T)) == typeof(long) || Enum.GetUnderlyingType(typeof(T)) == typeof(ulong)))
                ElementConversion[index] = (valueLow, valueHigh) => (T)Enum.ToObject(typeof(T),
                    valueLow[index].AsUInt32 +
                    ((ulong)(valueHigh == null ? valueLow[index + 1] : valueHigh[index]).AsUInt32 << 32));
            else
                ElementConversion[index] = (value, _) => (T)(object)value[index].AsInt32;
        }

        /// <summary>
        /// Gets the shadow subscribable.
        /// </summary>
        /// <value>The shadow subscribable.</value>
        protected ISubscribable? Shadow { get; }
    }
}
