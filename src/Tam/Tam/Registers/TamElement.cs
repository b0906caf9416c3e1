/*
 * Provides the writable element of a register array. Reads, offsets, tags and naming come from the
 * base element, and this class adds writes that go through the device's station. Strings are
 * parsed by the same routine `TamRegister<T>` uses, with the invariant culture unless a provider
 * is given. An element is persistent exactly when its parent array is.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers.Configuration;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Represents an element in a <see cref="TamArrayBase{T}"/>
    /// </summary>
    sealed class TamElement<T>
        : TamElementBase<T>, ITamRegister<T>, IRegisterComponent, ITamRegister
        where T : struct, IConvertible
    {
        /// <summary>
        /// The base constructor rejects a null parent and keeps the index. The index makes the
        /// element's name, for example "Values[3]", and its default offset, which is index times
        /// the register single size.
        /// </summary>
        internal TamElement(TamArray<T> parent, uint index)
            : base(parent, index)
        {
        }

        #region ITamRegister<T> Members
        /// <inheritdoc/>
        public void Write(T value) => Device.Station.WriteRegister(this, value);

        /// <inheritdoc/>
        public void WriteFromObject(object value)
            => TamRegister<T>.WriteFromObject(this, value);

        /// <inheritdoc/>
        public void Write(string value)
            => Write(TamRegister<T>.ParseValue(value, CultureInfo.InvariantCulture));
#endregion ITamRegister<T> Members

        #region IRegisterComponent
        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IConvertible Parse(string value, IFormatProvider provider)
            => (IConvertible)TamRegister<T>.ParseValue(value, provider);

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IConvertible Parse(string value)
            => (IConvertible)TamRegister<T>.ParseValue(value, CultureInfo.InvariantCulture);
        #endregion

        /// <inheritdoc/>
        public override bool IsPersistent => Parent.IsPersistent;
    }
}
