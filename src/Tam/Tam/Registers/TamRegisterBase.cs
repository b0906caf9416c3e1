using System;
using System.ComponentModel;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Registers {
    /// <summary>
    /// The base of the TAM registers <see cref="TamRegister{T}"/> and <see cref="TamReadonlyRegister{T}"/>
    /// that a register layout creates under a <see cref="RegisterComposite"/>.
    /// </summary>
    /// <typeparam name="T">The register value type.</typeparam>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class TamRegisterBase<T> : TamRegisterBaseImpl<T> where T : struct, IConvertible {
        /// <summary>
        /// Places the register at the padded offset below its parent; the shadow, if any, takes
        /// the commits.
        /// </summary>
        protected TamRegisterBase(RegisterComposite parent, ISubscribable shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, shadow, offset, access, browsableState, name, unit, description, tags) {
        }
    }
}
