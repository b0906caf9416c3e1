/*
 * Models a read-only 32-bit register split into named bit fields, each a read-only register that
 * reports its parent's offset and decodes its bits from the same word. Subclasses add fields in
 * order through AddTamReadonlyRegister and AddTamReadonlyArray, and each call takes the next bits
 * after _width. Field positions therefore depend on call order, and a total over 32 bits throws.
 * The class also serves as a composite over _fields, answering lookups by index or name. The
 * nested register types hold a mask: a shifted multi-bit mask for uint and enum fields, and a
 * single bit for bool fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// A register containing several fields as bit field.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class TamReadonlyBitField : TamReadonlyRegisterImpl<uint>, IRegisterComposite {
        
        // Controls the offset of the following bit fields
        private int _width;
        /// <summary>
        /// Fields are kept in the order they were added, which matches their bit positions from low
        /// to high.
        /// </summary>
        private readonly List<IRegisterComponent> _fields =
            new List<IRegisterComponent>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TamReadonlyBitField"/> class.
        /// </summary>
        /// <param name="parent">
        /// Parent of the register.
        /// </param>
        protected TamReadonlyBitField(
            RegisterComposite parent,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags
        ) : base(parent, null, offset, access, browsableState, name, unit, description, tags) { }

        /// <summary>
        /// The check runs after the field has already been appended to _fields, so a field that
        /// overflows is still in the list when the exception is thrown.
        /// </summary>
        void IncreaseWidth(int bitWidth) {
            _width += bitWidth;
            if (_width > 32)
                throw new InvalidOperationException(FormattableString.Invariant(
                    $"Bit field {Name} doesn't fit in a 32-bit word."
                ));
        }

        /// <summary>
        /// Adds a bit read register to the bit field.
        /// </summary>
        protected ITamReadonlyRegister<T> AddTamReadonlyRegister<T>(
            ITamReadonlyRegister<T> shadow,
            bool needsShadow,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags
        ) where T : struct, IConvertible {
            // The bit takes the current _width as its position, before the width is increased.
            var register = new TamBitFieldReadonlyBitRegister(
                this,
                _width,
                browsableState,
                name,
                description
            );
            _fields.Add(register);
            IncreaseWidth(1);
            // The bit register is ITamReadonlyRegister<bool>, so any other T throws here after the
            // bit has already been added and the width increased.
            if (register is ITamReadonlyRegister<T> result) return result;
            throw new ArgumentException("Bits must be of type bool.");
        }

        /// <summary>
        /// Adds a bit read array to the bit field.
        /// </summary>
        protected ITamReadonlyRegister<T> AddTamReadonlyArray<T>(
            ITamReadonlyRegister<T> shadow,
            bool needsShadow,
            int bitWidth,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags
        ) where T : struct, IConvertible {
            // An enum T gets an enum field; for any other T the uint field is cast with as, which
            // yields null unless T is uint.
            ITamReadonlyRegister<T> result;
            if (typeof(T).IsEnum)
                result = new TamBitFieldReadonlyEnumRegister<T>(
                    this,
                    _width,
                    bitWidth,
                    browsableState,
                    name,
                    description
                );
            else
                result = new TamBitFieldReadonlyUIntRegister(
                    this,
                    _width,
                    bitWidth,
                    browsableState,
                    name,
                    description
                ) as ITamReadonlyRegister<T>;

            // For example, with _width 3 and bitWidth 4 the field covers bits 3 to 6, and _width
            // becomes 7.
            _fields.Add(result);
            IncreaseWidth(bitWidth);

            return result;

        }

        #region IRegisterComposite Members

        bool IRegisterComposite.IsArray => false;

        bool IRegisterComposite.IsRecord => false;

        bool IRegisterComposite.IsAxisSpecific => false;

        #endregion

        #region ITamNodeComposite Members

        /// <summary>
        /// Returns the first field whose Name matches and throws when none does; TryGetNode uses
        /// the same search but returns false instead.
        /// </summary>
        private IRegisterComponent FindBit(string name)
            => _fields
                .FirstOrDefault(bit => bit.Name == name)
                    ?? throw new ArgumentException(
                        FormattableString.Invariant($"There is no field {name} in {Name}."),
                        nameof(name)
                    );

        IRegisterComponent IReadOnlyList<IRegisterComponent>.this[int index] => _fields[index];

        int IReadOnlyCollection<IRegisterComponent>.Count => _fields.Count;

        IRegisterComponent ITamNodeComposite<IRegisterParent, IRegisterComponent>.this[string name] => FindBit(name);

        ITamNode ITamNodeComposite.this[string name] => FindBit(name);

        System.Collections.ObjectModel.ReadOnlyCollection<IRegisterComponent> ITamNodeComposite<IRegisterParent, IRegisterComponent>.Nodes => _fields.AsReadOnly();

        IRegisterComponent ITamNodeComposite<IRegisterParent, IRegisterComponent>.this[int index] => _fields[index];

        ITamNode ITamNodeComposite.this[int index] => _fields[index];

        bool ITamNodeComposite<IRegisterParent, IRegisterComponent>.TryGetNode(string name, out IRegisterComponent node)
            => (node = _fields.FirstOrDefault(bit => bit.Name == name)) != null;

        bool ITamNodeComposite.TryGetNode(string name, out ITamNode node)
            => (node = _fields.FirstOrDefault(bit => bit.Name == name)) != null;

        System.Collections.IList ITamNodeComposite.Nodes => _fields;

        string ITamNodeComposite.ChildrenBaseAddress => AddressString + "/";

        IEnumerator<IRegisterComponent> IEnumerable<IRegisterComponent>.GetEnumerator() => _fields.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _fields.GetEnumerator();

        /// <summary>
        /// Subscribing or unsubscribing to these events has no effect, and no handler is ever
        /// called.
        /// </summary>
        event EventHandler<NodesChangingEventArgs> ITamNodeComposite.NodesChanging {
            add { } 
            remove { } 
        }

        event EventHandler<NodesChangedEventArgs> ITamNodeComposite.NodesChanged {
            add { } 
            remove { } 
        }
        #endregion
        public override TamNodeImage PredefinedImage => TamNodeImage.TamArray;

        /// <summary>
        /// Base for multi-bit fields; the mask selects the field's bits in the parent word, and the
        /// offset shifts them down to bit 0.
        /// </summary>
        abstract class TamBitFieldReadonlyRegister<T> : TamReadonlyRegisterImpl<T>
            where T : struct, IConvertible {
            readonly int _offset;
            readonly uint _mask;

            protected abstract T Extract(uint value);

            protected TamBitFieldReadonlyRegister(
                IRegisterComposite parent,
                int bitOffset,
                int bitWidth,
                EditorBrowsableState browsableState,
                string name,
                string description
            ) : base(
                parent,
                null,
                0,
                RegisterAccess.Read,
                browsableState,
                name,
                string.Empty,
                description
            ) {
                _offset = bitOffset;
                // For example, bitWidth 4 and bitOffset 3 give (0xF) << 3 = 0x78.
                _mask = ((1U << bitWidth) - 1) << bitOffset;
            }

            /// <summary>
            /// With mask 0x78 and offset 3, the value 0x5A becomes 0x58 after masking and 11 after
            /// the shift.
            /// </summary>
            protected uint ExtractRaw(uint value) => (value & _mask) >> _offset;

            /// <summary>
            /// Every field reports the parent's offset instead of the 0 passed to the base
            /// constructor, so all fields address the same device word.
            /// </summary>
            public override uint Offset => ((IRegisterComponent)ParentNode).Offset;

            /// <summary>
            /// Each call reads the whole word from the device and keeps only this field's bits.
            /// </summary>
            public override T Read() => Extract(Station.ReadRegister(this)[0].AsUInt32);

            /// <summary>
            /// Decodes values that were already read, so one read of the word can serve several
            /// fields.
            /// </summary>
            public override object ConvertRawValue(int valueIndex, Melbenex.TriaLink.TamValue32[] value)
                => Extract((uint)value[valueIndex]);                

            /// <summary>
            /// Uses the raw extracted number even for enum fields, so plotted or numeric values are
            /// integers.
            /// </summary>
            public override Func<Melbenex.TriaLink.TamValue32[], Melbenex.TriaLink.TamValue32[], double> GetTamValueToDoubleConverter(
                int valueIndex, bool shrinkFloat40)
                    => (v, _) => Convert.ToDouble(ExtractRaw((uint)v[valueIndex]));

            public override Func<Melbenex.TriaLink.TamValue32[], Melbenex.TriaLink.TamValue32[], T> GetTamValueConverter(
                int valueIndex, bool shrinkFloat40)
                    => (v, _) => Extract((uint)v[valueIndex]);
        }

        sealed class TamBitFieldReadonlyUIntRegister : TamBitFieldReadonlyRegister<uint> {
            public TamBitFieldReadonlyUIntRegister(
                IRegisterComposite parent,
                int bitOffset,
                int bitWidth,
                EditorBrowsableState browsableState,
                string name,
                string description
            ) : base(parent, bitOffset, bitWidth, browsableState, name, description) { }

            protected override uint Extract(uint value) => ExtractRaw(value);
        }

        sealed class TamBitFieldReadonlyEnumRegister<TEnum> : TamBitFieldReadonlyRegister<TEnum>
            where TEnum : struct, IConvertible {
            public TamBitFieldReadonlyEnumRegister(
                IRegisterComposite parent,
                int bitOffset,
                int bitWidth,
                EditorBrowsableState browsableState,
                string name,
                string description
            ) : base(parent, bitOffset, bitWidth, browsableState, name, description) { }

            /// <summary>
            /// Unboxing a boxed int into TEnum works only when the enum's underlying type is int;
            /// any other underlying type fails with InvalidCastException.
            /// </summary>
            protected override TEnum Extract(uint value) => (TEnum)(IConvertible)(int)ExtractRaw(value);
        }

        /// <summary>
        /// Single-bit field, produced by AddTamReadonlyRegister, that reports true when its bit in
        /// the parent word is set.
        /// </summary>
        sealed class TamBitFieldReadonlyBitRegister : TamReadonlyRegisterImpl<bool> {
            readonly uint _mask;

            public TamBitFieldReadonlyBitRegister(
                IRegisterComposite parent,
                int bitOffset,
                EditorBrowsableState browsableState,
                string name,
                string description
            ) : base(
                parent,
                null,
                0,
                RegisterAccess.Read,
                browsableState,
                name,
                string.Empty,
                description
            ) => _mask = 1U << bitOffset;

            bool IsSet(uint value) => (value & _mask) != 0;

            public override uint Offset => ((IRegisterComponent)ParentNode).Offset;

            /// <summary>
            /// Like the multi-bit fields, this reads the whole parent word and tests one bit.
            /// </summary>
            public override bool Read() => IsSet(Station.ReadRegister(this)[0].AsUInt32);

            public override object ConvertRawValue(int valueIndex, Melbenex.TriaLink.TamValue32[] value)
                => IsSet((uint)value[valueIndex]);

            /// <summary>
            /// A set bit converts to 1.0 and a clear bit to 0.0.
            /// </summary>
            public override Func<Melbenex.TriaLink.TamValue32[], Melbenex.TriaLink.TamValue32[], double> GetTamValueToDoubleConverter(
                int valueIndex, bool shrinkFloat40)
                    => (v, _) => Convert.ToDouble(IsSet((uint)v[valueIndex]));

            public override Func<Melbenex.TriaLink.TamValue32[], Melbenex.TriaLink.TamValue32[], bool> GetTamValueConverter(
                int valueIndex, bool shrinkFloat40)
                    => (v, _) => IsSet((uint)v[valueIndex]);
        }
    }
}
