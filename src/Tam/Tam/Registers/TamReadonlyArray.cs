using System;
using System.ComponentModel;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Represents a read-only TAM array that is transferred through cyclic data.
    /// </summary>
    /// <typeparam name="T">The array element type.</typeparam>
    public sealed class TamReadonlyArray<T> : TamRegisterArrayBase<T>
        where T : struct, IConvertible
    {
        /// <summary>
        /// Points to the shadow array, or to this instance when there is no shadow. It is therefore
        /// never null, and IsCommittable and ShadowOffset rely on this self-reference to tell the
        /// two cases apart.
        /// </summary>
        private readonly TamReadonlyArray<T> _shadow;

        /// <summary>
        /// Creates a new instance of the <see cref="TamReadonlyArray{T}"/> class.
        /// </summary>
        /// <param name="parent">The owning register container of the array.</param>
        /// <param name="shadow">The shadow where the array is read from.</param>
        /// <param name="offset">The offset from the container's base address where the array is located.</param>
        /// <param name="length">The number of elements of the array.</param>
        /// <param name="access">The access of the array.</param>
        /// <param name="browsableState">The browsable state of the array.</param>
        /// <param name="name">The name of the array.</param>
        /// <param name="unit">The unit of the array.</param>
        /// <param name="description">The description of the array.</param>
        /// <param name="tags">The tags of the array.</param>
        private TamReadonlyArray(RegisterComposite parent, TamReadonlyArray<T> shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, shadow != null, offset, length, access, browsableState, name, unit, description, tags)
        {
            // With a shadow, each element becomes its own readonly register bound to the matching
            // shadow element, and those registers account for the size. Without one, the whole
            // block is sized at once. For example, 4 elements of an 8-byte single size add 32.
            var needsShadow = shadow != null;
            _shadow = needsShadow ? shadow : this;
            if (needsShadow)
            {
                for (var i = 0; i < length; i++)
                {
                    // Element names take the form name[i], for example "pos[0]". Each element
                    // register is created with needsShadow true and an existing shadow, so no
                    // further shadow is allocated.
                    this.AddTamReadonlyRegister<T>(shadow[i], needsShadow, access, browsableState, name + "[" + i + "]", unit, description);
                }
            }
            else
            {
                var registersSize = (uint)length * TamRegisterBase<T>.RegisterSingleSize;
                AddComponentSize(registersSize, registersSize);
            }
        }

        /// <summary>
        /// When a shadow is needed and none is given, the shadow is built first at the original
        /// offset with access reduced to Read, and the transfer array is placed right after it. For
        /// example, offset 100, length 3 and single size 4 put the transfer array at 112.
        /// </summary>
        internal static TamReadonlyArray<T> CreateTamReadonlyArray(RegisterComposite parent, TamReadonlyArray<T> shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow)
            {
                shadow = new TamReadonlyArray<T>(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, description, tags);
                offset += TamRegisterBase<T>.RegisterSingleSize * (uint)length;
            }
            return new TamReadonlyArray<T>(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Returns the <see cref="ITamReadonlyRegister{T}"/> on the corresponding <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The index of the register requested.</param>
        /// <returns>The register on the specified index, or <c>null</c> if the index is out of range.</returns>
        public new ITamReadonlyRegister<T> this[int index] => base[index] as ITamReadonlyRegister<T>;

        /// <summary>
        /// Creates an array element at the specified <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The index of the requested element.</param>
        /// <returns>The array element.</returns>
        protected override IRegisterComponent CreateElement(uint index) =>
            new TamElementBase<T>(this, index);

        /// <summary>
        /// Gets the total offset of the shadow of this array.
        /// </summary>
        public override uint ShadowOffset =>
            _shadow.TotalOffset;

        /// <summary>
        /// Returns whether this component can be committed.
        /// </summary>
        /// <value><c>true</c> if the component can be committed; otherwise <c>false</c>.</value>
        /// <remarks>Returning <c>true</c> applies to a shadow, while <c>false</c> applies to a transfer register.</remarks>
        public sealed override bool IsCommittable => _shadow != this;

        /// <summary>
        /// Returns whether the value of the array is persistent and can be stored to non-volatile memory.
        /// </summary>
        /// <value>Always returns <c>false</c> since it is a transfer register.</value>
        [Browsable(false)]
        public override bool IsPersistent => false;
    }
}
