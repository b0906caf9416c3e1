using System;
using System.ComponentModel;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Represents a TAM register that is transferred through cyclic data.
    /// </summary>
    /// <typeparam name="T">The register value type.</typeparam>
    public sealed class TamReadonlyRegister<T> : TamRegisterBase<T> where T : struct, IConvertible
    {
        /// <summary>
        /// Private so that instances are only made through CreateTamReadonlyRegister, which decides
        /// on shadow creation and offset placement.
        /// </summary>
        private TamReadonlyRegister(RegisterComposite parent, ITamReadonlyRegister<T> shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, shadow, offset, access, browsableState, name, unit, description, tags)
        {
        }

        /// <summary>
        /// When a shadow is needed and none is supplied, the read-only shadow takes the given
        /// offset and the register follows it one single size later. For example, offset 20 with
        /// single size 4 places the register at 24.
        /// </summary>
        internal static TamReadonlyRegister<T> CreateTamReadonlyRegister(RegisterComposite parent, ITamReadonlyRegister<T> shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow)
            {
                shadow = new TamReadonlyRegister<T>(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, description, tags);
                offset += RegisterSingleSize;
            }
            return new TamReadonlyRegister<T>(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Returns whether the value of the register is persistent and can be stored to non-volatile memory.
        /// </summary>
        /// <returns>Always returns <c>false</c> since it is a transfer register.</returns>
        /// <value>Always returns <c>false</c> since it is a transfer register.</value>
        [Browsable(false)]
        public override bool IsPersistent => false;

        /// <summary>
        /// Reverts changes applied on the register back to its current value.
        /// </summary>
        /// <remarks>
        /// Since this register is not committable, this call is a no-op.
        /// </remarks>
        public override void Revert()
        {
            // No op
        }
    }
}
