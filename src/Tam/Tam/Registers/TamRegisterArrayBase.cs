/*
 * Models a register array of `T` whose elements are created lazily. A non-shadow array only
 * records its length as pending. The first access to `Nodes` or `Components` runs
 * `OnChildrenRequested`, which builds the elements through `CreateElement`. Until then, `Count`
 * and `Length` report the pending number. `SetLength` grows or shrinks the element list.
 * `ReadRange` chooses between element reads, one fixed-size range read and a chunked callback
 * read. Tag lookup covers both array tags and element tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers.Configuration;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Implements an array of TAM registers having variable length. One can add or remove
    /// elements to and from this array.
    /// </summary>
    /// <typeparam name="T">The type of value this register holds.</typeparam>
    public abstract class TamRegisterArrayBase<T> : RegisterComposite, ISizableTamArray
        where T : struct, IConvertible
    {
        /// <summary>
        /// Builds the element for one index. It is used both for deferred creation and for growth
        /// in `SetLength`. Elements are added with `AddComponentLately`, so the array's size and
        /// `ComponentOffset` stay unchanged.
        /// </summary>
        protected abstract IRegisterComponent CreateElement(uint index);

        /// <summary>
        /// Each element calls this factory at most once, the first time it is asked for a converter
        /// while it has none.
        /// </summary>
        [Browsable(false)]
        public Func<ITamReadonlyRegister<T>, RegisterValueConverter> ElementConverterFactory { get; set; }
        /// <summary>
        /// These are the alignment bytes added in front of the array's offset.
        /// `RegisterComposite.AddComponent` adds them to the parent's size.
        /// </summary>
        private readonly uint _padding;
        /// <summary>
        /// This holds the number of elements not yet created. It is zero once they exist, or from
        /// the start for shadow arrays.
        /// </summary>
        private int _childrenToCreate;

        protected TamRegisterArrayBase(RegisterComposite parent, bool hasShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, TamRegisterBase<T>.Pad(offset), access, browsableState, name, unit, description, tags)
        {
            _padding = TamRegisterBase<T>.GetPadding(offset);
            // With a shadow, the given length is ignored, and the array stays empty until
            // `SetLength` adds elements.
            _childrenToCreate = hasShadow ? 0 : length;
        }

        /// <summary>
        /// This is the callback for chunked range reads. `clientData` is the array that `ReadRange`
        /// passed in. Value `i` of a chunk lands at `startIndex + i`.
        /// </summary>
        private void FillRange(object clientData, int startIndex, RegisterRangeLength rangeLength, TamValue32[] values)
        {
            var array = (T[])clientData;
            for (var i = 0; i < (int)rangeLength; i++)
                array[startIndex + i] = TamRegisterBase<T>.ConverterFactory(i, false)(values, null);
        }

        /// <inheritdoc cref="ITamRegisterArray.ReadRange(int, int)"/>
        public T[] ReadRange(uint startIndex, uint rangeLength)
        {
            var array = new T[rangeLength];
            // Values are converted from their words as the elements convert them. A register range
            // counts single words, so two-word values (double) are read element by element. Five
            // or fewer values are read in one call with a fixed range length. Longer ranges are
            // read through a callback that fills the array chunk by chunk.
            if (TamRegisterBase<T>.RegisterSingleSize > 4)
            {
                for (var i = 0; i < rangeLength; i++)
                    array[i] = ((ITamReadonlyRegister<T>)this[(int)startIndex + i]).Read();
            }
            else if (rangeLength <= 5)
            {
                var result = Device.Station.ReadRegisterRange(this, (int)startIndex, (RegisterRangeLength)(int)rangeLength);
                for (var i = 0; i < rangeLength; i++)
                    array[i] = TamRegisterBase<T>.ConverterFactory(i, false)(result, null);
            }
            else
                Device.Station.ReadRegisterRange(this, (int)startIndex, (int)rangeLength, FillRange, array);
            return array;
        }
        
        /// <summary>
        /// Reads the entire array.
        /// </summary>
        public virtual T[] Read() => ReadRange(0u, (uint)Count);

        /// <include file="TamRegister.xdoc" path="doc/member[@name='ITamRegisterArray.Length']/summary"/>
        [Category(Extensions.CharacteristicsCategory)]
        [Description("The number of elements in the register array")]
        [NonAdvanced]
        public int Length => Count;

        #region ISizableTamArray Members
        /// <summary>
        /// While creation is still pending, only the pending count changes. For example, pending 4
        /// and `SetLength(6)` later creates 6 elements. Otherwise, reading `Length` forces creation
        /// first. Growing from 3 to 5 creates indices 3 and 4. Shrinking removes from the end, so
        /// the indices that remain stay contiguous from 0.
        /// </summary>
        void ISizableTamArray.SetLength(int length)
        {
            if (_childrenToCreate > 0)
            {
                _childrenToCreate = length;
                return;
            }
            var oldLength = Length;
            if (length > oldLength)                   // we are increasing
            {
                for (uint i = (uint)oldLength; i < length; i++)
                    AddComponentLately(CreateElement(i));
            }
            else    // we are decreasing
            {
                for (var i = oldLength - 1; i >= length; i-- )
                    Remove(this[i]);
            }
        }
        #endregion ISizableTamArray Members

        /// <inheritdoc/>
        public override int Count => _childrenToCreate > 0 ? _childrenToCreate : base.Count;

        /// <summary>
        /// This yields every element only when the array itself carries the Persistent access flag.
        /// It does not check each element.
        /// </summary>
        internal override IEnumerable<ITamRegister> PersistableLeafIterator()
        {
            if (IsPersistent)
                foreach (var child in Nodes)
                    yield return child as ITamRegister;
        }

        /// <summary>
        /// This is called by the `Nodes` and `Components` getters. It creates indices 0 to n-1
        /// once, then clears the counter so later calls do nothing.
        /// </summary>
        internal override void OnChildrenRequested()
        {
            if (_childrenToCreate != 0)
            {
                for (uint i = 0; i < _childrenToCreate; i++)
                    AddComponentLately(CreateElement(i));
                _childrenToCreate = 0;
            }
        }

        /// <inheritdoc/>
        public sealed override uint Padding => _padding;

        /// <inheritdoc/>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.TamArray;

        /// <inheritdoc/>
        public override bool IsArray => true;

        /// <inheritdoc/>
        public override bool IsPersistent => Access.HasFlag(RegisterAccess.Persistent);

        /// <inheritdoc/>
        public override void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents)
        {
            if (foundComponents == null) throw new ArgumentNullException(nameof(foundComponents));

            // An array-level tag adds the array itself. If that tag is not inherited, every
            // element is added as well.
            var tag = GetTag(key, value);
            if (tag != null)
            {
                foundComponents.Add(this);
                if (tag.Inheritance == RegisterTagInheritance.None)
                {
                    foreach (var child in Nodes)
                        foundComponents.Add(child);
                }
            }

            // search all elements (regardless of tag inheritance)
            foreach (var elementTag in ElementTags)
            {
                // Each element tag with a matching name adds elements. Duplicates are possible
                // when several tags match.
                if (!(elementTag.TagName.Equals(key)))
                    continue;

                if (value != null)
                {
                    var stringValue = value.ToString();
                    // With `NumberStyles.None`, only plain digits parse. A value of "2" with
                    // `Length` 5 adds element 2. A value of "7" or "-1" adds nothing.
                    var isIndex = int.TryParse(stringValue, NumberStyles.None, CultureInfo.InvariantCulture, out var index);
                    if (isIndex && Length > index)
                        foundComponents.Add(this[index]);
                }
                else
                {
                    // search in all
                    foreach (var child in Nodes)
                        foundComponents.Add(child);
                }
            }
        }
    }
}
