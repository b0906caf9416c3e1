using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.TriaLink;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {
    /// <summary>
    /// Implements an array of registers of type <typeparamref name="T"/>.
    /// </summary>
    internal class TamArrayImpl<T> : TamRegisterArrayBaseImpl<T>, ITamRegisterArray<T>
        where T : struct, IConvertible {
        readonly ITamRegisterArray<T> _shadow;

        /// <summary>
        /// The shadow register of this write register or this if this register
        /// can serve both functions.
        /// </summary>
        ITamRegisterArray<T> Shadow {
            get {
                // When the shadow offset is an ESI address, writes go straight to this array
                // rather than to the shadow space.
                return TriaLink.Packets.ServicePacket.IsEsiAddress(_shadow.Offset)
                    ? this
                    : _shadow;
            }
        }

        internal TamArrayImpl(
            RegisterComposite parent,
            ITamRegisterArray<T> shadow,
            uint offset,
            int length,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            RegisterTagAttribute[] tags
        ) : base(parent, shadow != null, offset, length, access, browsableState, name, unit, description, tags) {
            // With no shadow the array points to itself, which makes it not committable.
            bool hasShadow = shadow != null;
            _shadow = hasShadow ? shadow : this;

            // With a shadow, elements are created now, each bound to its shadow element. Without
            // one, creation waits until the children are first requested.
            if (hasShadow) {
                for (int i = 0; i < length; i++) {
                    this.AddTamRegister(
                        shadow[i],
                        hasShadow,
                        access,
                        browsableState,
                        name + '[' + i.ToString() + ']',
                        unit,
                        description
                    );
                }
            }
            else {
                // Deferred elements still need their byte size counted now, so that later
                // registers get the right offsets. Example: 4 elements of 4 bytes count as 16.
                uint sizeInBytes = (uint)length * TamRegisterBaseImpl<T>.RegisterSingleSize;
                AddComponentSize(sizeInBytes, sizeInBytes);
            }
        }

        internal static TamArrayImpl<T> CreateTamArray(
            RegisterComposite parent,
            ITamRegisterArray<T> shadow,
            bool needsShadow,
            uint offset,
            int length,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags
        ) {
            // The shadow is placed at the requested offset and gets read access only. The main
            // array is then moved past it.
            if (shadow == null && needsShadow) {
                shadow = new TamArrayImpl<T>(
                    parent,
                    null,
                    offset,
                    length,
                    access & RegisterAccess.Read,
                    browsableState,
                    name,
                    unit,
                    description,
                    tags
                );
                // Example: 10 elements of 4 bytes move the main array up by 40 bytes.
                offset += TamRegisterBaseImpl<T>.RegisterSingleSize * (uint)length;
            }

            return new TamArrayImpl<T>(
                parent,
                shadow,
                offset,
                length,
                access,
                browsableState,
                name,
                unit,
                description,
                tags
            );
        }

        /// <summary>
        /// Offset of the shadow array.
        /// </summary>
        public override uint ShadowOffset => _shadow.Offset;

        #region IEnumerable<TRegister> Members

        IEnumerator<ITamRegister<T>> System.Collections.Generic.IEnumerable<ITamRegister<T>>.GetEnumerator() 
            => Nodes.Cast<ITamRegister<T>>().GetEnumerator();

        #endregion

        /// <summary>
        /// Gets the register at the specified <paramref name="index"/>.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public new ITamRegister<T> this[int index] => base[index] as ITamRegister<T>;

        /// <summary>
        /// Writes the values to this register.
        /// </summary>
        /// <param name="startIndex">
        /// Start index of the array.
        /// </param>
        /// <param name="values">
        /// Values to write to array.
        /// </param>
        public void Write(uint startIndex, params T[] values)
            => Device.Station.WriteRegisterRange(Shadow, (int)startIndex, values);

        /// <summary>
        /// Writes the values to this register.
        /// </summary>
        /// <param name="values">
        /// Values to be written.
        /// </param>
        public virtual void Write(params T[] values) => Write(0, values);

        protected override IRegisterComponent CreateElement(uint index) => new TamElement<T>(this, index);

        public override bool IsPersistent => (Access & RegisterAccess.Persistent)
            == RegisterAccess.Persistent;

        /// <summary>
        /// Committable only when a separate shadow array exists.
        /// </summary>
        public sealed override bool IsCommittable => _shadow != this;

        #region obsolete

        /// <summary>
        /// Reads and caches all values of the array.
        /// </summary>
        /// <returns>
        /// Value of all registers in the array.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
        public T[] ReadShadow() {
            throw new NotSupportedException(
                "This function is now obsolete. Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits."
            );
        }

        /// <summary>
        /// Writes values to the array and verifies if they have been written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
        public void Write(uint startIndex, bool verifyChecksum, params T[] values) {
            throw new NotSupportedException(
                "This function is now obsolete. Read the desired registers and calculate an MD5 checksum."
            );
        }

        /// <summary>
        /// Writes the values to this register and verifies whether they were
        /// written correctly.
        /// </summary>
        /// <param name="values">
        /// Values to be written.
        /// </param>
        /// <exception cref="DeviceException">
        /// Readback validation failed.
        /// </exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
        public void WriteAndVerify(params T[] values) {
            throw new NotSupportedException(
                "This function is now obsolete. Read the desired registers and calculate an MD5 checksum."
            );
        }

        #endregion
    }
}
