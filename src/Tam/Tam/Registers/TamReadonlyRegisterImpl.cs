/*
 * Read-only register of type T that may be paired with a shadow register placed just before it.
 * Create builds the shadow when needed and moves the register's own offset past it. The
 * constructor hands both to the base class, which pads the offset and records the shadow, making
 * the register committable. Revert does nothing and IsPersistent is false.
 */
using System;
using System.ComponentModel;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// A TAM register of type <typeparamref name="T"/> that is read-only.
    /// </summary>
    [EditorBrowsable(Never)]
    public class TamReadonlyRegisterImpl<T> : TamRegisterBaseImpl<T>
        where T : struct, IConvertible
    {
        internal static TamReadonlyRegisterImpl<T> Create(
            IRegisterComposite parent, ITamReadonlyRegister<T>? shadow, bool needsShadow,
                uint offset, RegisterAccess access,
                EditorBrowsableState browsableState, string name, string? unit,
                string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new TamReadonlyRegisterImpl<T>(
                    parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, description, tags);
                // A double register requested at offset 8 puts the shadow at 8 and this register
                // at 8 + 8 = 16.
                offset += TamRegisterBaseImpl<T>.RegisterSingleSize;
            }
                    
            return new TamReadonlyRegisterImpl<T>(
                parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        private protected TamReadonlyRegisterImpl(
            IRegisterComposite parent, ITamReadonlyRegister<T>? shadow, uint offset, RegisterAccess access,
            EditorBrowsableState browsableState, string name, string? unit, string description,
            params RegisterTagAttribute[] tags) 
            : base(parent, shadow, offset, access, browsableState, name, unit, description, tags) { }

        /// <inheritdoc/>
        [Browsable(false)]
        public override bool IsPersistent => false;

        /// <inheritdoc/>
        public override void Revert() { }
    }
}
