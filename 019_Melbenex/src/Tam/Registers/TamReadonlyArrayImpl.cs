/*
 * Builds a read-only register array, optionally paired with a shadow array placed at the given
 * offset, with the main array right after the shadow's bytes. CreateTamReadonlyArray decides
 * whether a shadow is built and shifts the main offset past it. The constructor then either adds
 * one element register per index, each linked to the shadow's element, or, without a shadow, only
 * records the array's byte size. The stored shadow reference, or the array itself when there is
 * none, drives ShadowOffset and IsCommittable.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using static System.Array;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {

    internal sealed class TamReadonlyArrayImpl<T> : TamRegisterArrayBaseImpl<T>, ITamReadonlyRegisterArray<T>
        where T : struct, IConvertible
    {
        /// <summary>
        /// A shadow passed in by the caller is used as is; needsShadow only matters when none is
        /// given.
        /// </summary>
        internal static TamReadonlyArrayImpl<T> CreateTamReadonlyArray(
            RegisterComposite parent, ITamReadonlyRegisterArray<T>? shadow, bool needsShadow,
            uint offset, int length,
            RegisterAccess access, EditorBrowsableState browsableState, string name, string? unit,
            string description, params RegisterTagAttribute[] tags) {
            // The non-short-circuit & evaluates both operands but yields the same result as &&.
            if (shadow == null & needsShadow) {
                // The shadow keeps only the Read bit of access and gets no shadow of its own, so
                // its _shadow points to itself and it is not committable.
                shadow = new TamReadonlyArrayImpl<T>(parent, null, offset, length,
                    access & RegisterAccess.Read, browsableState, name, unit, description, tags);
                // For T = float, length 4 and offset 100, the shadow covers 100 to 115 and this
                // array starts at 100 + 4 × 4 = 116.
                offset += TamRegisterBaseImpl<T>.RegisterSingleSize * (uint)length;
            }
            return new TamReadonlyArrayImpl<T>(
                parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Either the separate shadow array or this array itself, so it is never null after
        /// construction.
        /// </summary>
        readonly ITamReadonlyRegisterArray<T> _shadow;

        private TamReadonlyArrayImpl
            (RegisterComposite parent, ITamReadonlyRegisterArray<T>? shadow, uint offset, int length,
                RegisterAccess access, EditorBrowsableState browsableState, string name,
                string? unit, string description, params RegisterTagAttribute[] tags) :
            base(parent, shadow != null, offset, length, access, browsableState, name, unit, description, tags) {
            var created = shadow != null;
            _shadow = shadow ?? this;
            // With a shadow, element registers are added one by one; without one, only the total
            // size is recorded, e.g. 3 int elements give 3 × 4 = 12 bytes for both arguments.
            if (created) {
                // Each element name gets its index appended, e.g. name "Pos" with length 2 gives
                // "Pos[0]" and "Pos[1]".
                for (var index = 0; index < length; index++) {
                    this.AddTamReadonlyRegister(
                        shadow![index],
                        created,
                        access,
                        browsableState,
                        name + "[" + index + "]",
                        unit,
                        description);
                }
            } else
                AddComponentSize(
                    (uint)length * TamRegisterBaseImpl<T>.RegisterSingleSize,
                    (uint)length * TamRegisterBaseImpl<T>.RegisterSingleSize);
        }

        /// <summary>
        /// Gets the element of this array at the given <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The index of the element.</param>
        /// <returns>The element.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The value of the <paramref name="index"/> parameter is outside its valid range: <c>0</c> to <c>Length - 1</c>.
        /// </exception>
        /// <seealso cref="List{T}.this"/>
        public new ITamReadonlyRegister<T> this[int index] => 
            base[index] as ITamReadonlyRegister<T>;

        /// <devdoc><inheritdoc/></devdoc>
        protected override IRegisterComponent CreateElement(uint index) =>
            new TamElementBase<T>(this, index);

        /// <devdoc><inheritdoc/></devdoc>
        public override uint ShadowOffset => _shadow.Offset;

        /// <devdoc><inheritdoc/></devdoc>
        public sealed override bool IsCommittable => _shadow != this;

        /// <devdoc><inheritdoc/></devdoc>
        [Browsable(false)]
        public override bool IsPersistent => false;
    }
}
