/*
 * Provides the shared behaviour of typed register arrays: creating elements lazily, reading values
 * from the device, resizing, and tag lookup across the array and its elements. The constructor
 * pads the offset and records the padding. It also resolves an enum T to its underlying integer
 * type, so raw 32-bit device values can be converted with Convert.ChangeType and then cast to T.
 * _childrenToCreate holds a pending element count, and Count reports it until OnChildrenRequested
 * builds the elements through the subclass's CreateElement. From then on Count is the real child
 * count, and SetLength adds or removes elements instead of changing the pending number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
    /// <summary>
    /// Base class for register arrays.
    /// </summary>
    /// <remarks>Marked as abstract because it doesn't implement CreateElement.</remarks>
    abstract class TamRegisterArrayBaseImpl<T> : RegisterComposite, ISizableTamArray
        where T : struct, IConvertible {
        readonly uint _padding;
        readonly Type _conversionType;
        /// <summary>
        /// Number of elements still to be built; it is zero once OnChildrenRequested has run, or
        /// from the start when the array has a shadow, in which case the subclass adds the elements
        /// itself.
        /// </summary>
        int _childrenToCreate;

        protected TamRegisterArrayBaseImpl(
            RegisterComposite parent,
            bool hasShadow,
            uint offset,
            int length,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags
        ) : base(parent, TamRegisterBaseImpl<T>.Pad(offset), access, browsableState, name, unit, description, tags) {
            _padding = TamRegisterBaseImpl<T>.GetPadding(offset);
            _conversionType = typeof(T);
            // Convert.ChangeType cannot produce an enum type directly, so enums convert to their
            // underlying type, and the boxed result is then cast to T.
            if (_conversionType.IsEnum)
                _conversionType = Enum.GetUnderlyingType(_conversionType);
            _childrenToCreate = hasShadow ? 0 : length;
        }

        protected abstract IRegisterComponent CreateElement(uint index);

        [Browsable(false)]
        public Func<ITamReadonlyRegister<T>, RegisterValueConverter> ElementConverterFactory { get; set; }

        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.TamArray;

        /// <summary>
        /// Gets the padding of the register.
        /// </summary>
        public sealed override uint Padding => _padding;

        #region Read Methods

        /// <summary>
        /// Callback handed to the station for long ranges; clientData is the T[] created in
        /// ReadRange, and startIndex + i must index into that array.
        /// </summary>
        void FillRange(object clientData, int startIndex, RegisterRangeLength rangeLength, TamValue32[] values) {
            var array = (T[])clientData;
            for (int i = 0; i < (int)rangeLength; i++) {
                array[startIndex + i] = (T)Convert.ChangeType(
                    values[i].AsInt32,
                    _conversionType,
                    CultureInfo.InvariantCulture
                );
            }
        }

        /// <summary>
        /// Reads the specified number of values from the array directly from
        /// the device.
        /// </summary>
        /// <param name="startIndex">
        /// Start index of reading operation.
        /// </param>
        /// <param name="rangeLength">
        /// Number of elements to read.
        /// </param>
        /// <returns>
        /// Values in array.
        /// </returns>
        public T[] ReadRange(uint startIndex, uint rangeLength) {
            // A rangeLength of zero yields an empty array.
            var values = new T[rangeLength];
            // Up to five elements are read in one call whose length is passed as a
            // RegisterRangeLength; longer ranges use the callback overload, which fills values
            // through FillRange.
            if (rangeLength <= 5) {
                var readValues = Device.Station.ReadRegisterRange<T>(this, (int)startIndex, (RegisterRangeLength)(int)rangeLength);
                for (int i = 0; i < rangeLength; i++) {
                    values[i] = (T)Convert.ChangeType(
                        readValues[i].AsInt32,
                        _conversionType,
                        CultureInfo.InvariantCulture
                    );
                }
            }
            else {
                Device.Station.ReadRegisterRange<T>(this, (int)startIndex, (int)rangeLength, FillRange, values);
            }

            return values;
        }

        /// <summary>
        /// Reads all values from this  array from device.
        /// </summary>
        /// <returns>
        /// Values in array.
        /// </returns>
        public virtual T[] Read() => ReadRange(0, (uint)Count);

        #endregion
        #region ISizableTamArray Members

        /// <summary>
        /// Gets the number of elements in the register array.
        /// </summary>
        [Category("Characteristics"), Description("The number of elements in the register array")]
        [Melbenex.Configuration.NonAdvanced]
        public int Length => Count;

        /// <summary>
        /// While creation is still pending, only the count changes; for example, pending 8 and
        /// SetLength(3) later creates three elements. Otherwise new elements are created from the
        /// old length upward, or removed from the last index down to length.
        /// </summary>
        void ISizableTamArray.SetLength(int length) {
            if (_childrenToCreate > 0)
                _childrenToCreate = length;
            else {
                var oldLength = Length;
                if (length > oldLength) {
                    for (uint i = (uint)oldLength; i < length; i++)
                        AddComponentLately(CreateElement(i));
                }
                else {
                    for (int i = oldLength - 1; i >= length; i--)
                        Remove(this[i]);
                }
            }
        }

        #endregion
        /// <summary>
        /// Until elements exist, this reports the pending count, so Length and Read see the
        /// intended size before any element is built.
        /// </summary>
        public override int Count {
            get {
                if (_childrenToCreate > 0)
                    return _childrenToCreate;
                return base.Count;
            }
        }

        internal override IEnumerable<ITamRegister> PersistableLeafIterator() {
                if (IsPersistent)
                    foreach (var reg in Nodes)
                        yield return reg as ITamRegister;
        }

        /// <summary>
        /// The lock keeps two concurrent requests from both creating the elements; resetting to
        /// zero makes later calls do nothing.
        /// </summary>
        internal override void OnChildrenRequested() {
            lock (SyncObject) {
                if (_childrenToCreate != 0) {
                    for (uint i = 0; i < _childrenToCreate; i++)
                        AddComponentLately(CreateElement(i));
                    _childrenToCreate = 0;
                }
            }
        }

        public override bool IsArray => true;

        public override bool IsPersistent => (Access & RegisterAccess.Persistent)
            == RegisterAccess.Persistent;

        public override void FindTaggedComponents(
            object key,
            object value,
            ICollection<IRegisterComponent> foundComponents
        ) {
            if (foundComponents == null)
                throw new ArgumentNullException(nameof(foundComponents));

            // If the array itself carries the tag it is added, and an inheritable tag also adds
            // every element.
            RegisterTagAttribute att = GetTag(key, value);
            if (att != null) {
                foundComponents.Add(this);
                if (att.Inheritance == RegisterTagInheritance.Inheritable)
                    foreach (var child in Nodes)
                        foundComponents.Add(child);
            }
            // For element tags, a value such as "2" adds this[2] when Length is greater than 2;
            // NumberStyles.None rejects signs and whitespace, so "-1" or " 2" add nothing, and a
            // null value adds every element.
            foreach (RegisterTagAttribute childTag in ElementTags) {
                if (childTag.TagName.Equals(key)) {
                    if (value != null) {
                        string stringValue = value.ToString();
                        bool isIndex = Int32.TryParse(
                            stringValue,
                            NumberStyles.None,
                            CultureInfo.InvariantCulture,
                            out int index
                        );
                        if (isIndex && Length > index)
                            foundComponents.Add(this[index]);
                    }
                    else {
                        foreach (var child in Nodes)
                            foundComponents.Add(child);
                    }
                }
            }
        }
    }
}
