using System;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Specifies a register layout.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class RegisterLayoutAttribute : Attribute
    {
        /// <summary>
        /// Represents unspecified register layout.
        /// </summary>
        public const uint UNSPECIFIED_RLID = 0;

        /// <summary>
        /// Creates an instance of <see cref="RegisterLayoutAttribute"/>.
        /// </summary>
        /// <param name="rlid">The RLID.</param>
        /// <param name="size">The size of the component.</param>
        public RegisterLayoutAttribute(uint rlid, uint size)
        {
            // Zero is reserved for "unspecified", so a layout declared with it would be
            // indistinguishable from no layout. It fails when the attribute is constructed, which
            // happens when reflection reads it, not at compile time.
            if (rlid == UNSPECIFIED_RLID)
                throw new TamException("RLID must be different from " + UNSPECIFIED_RLID);

            // Size is taken as given. Zero or any other value is not validated here.
            Rlid = rlid;
            Size = size;
        }

        /// <summary>
        /// Gets the of the RLID.
        /// </summary>
        /// <value>The RLID.</value>
        public uint Rlid { get; }

        /// <summary>
        /// Gets the of the size.
        /// </summary>
        /// <value>The size.</value>
        public uint Size { get; }
    }
}
