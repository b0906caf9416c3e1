#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tama.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// A structure of type <see cref="Melbenex.Tama.Rlid17.ApplicationParameters"/>.
    /// </summary>
    public interface ApplicationParameters
    {

        /// <summary>
        /// Composite element array at offset 0 within the <see cref="ApplicationParameters"/>
        /// of length 8.
        /// </summary>
        /// <returns> Register array to read or write subelements of type
        /// <see cref="double"/>.
        /// </returns>
        ITamaArray<double> Doubles {
            // Eight 8-byte doubles take bytes 0 to 63, so Floats begins at 64.
            [TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u, Length = 8)]
            get;
        }

        /// <summary>
        /// Composite element array at offset 64 within the <see cref="ApplicationParameters"/>
        /// of length 256.
        /// </summary>
        /// <returns> Register array to read or write subelements of type
        /// <see cref="float"/>.
        /// </returns>
        ITamaArray<float> Floats {
            // 256 floats of 4 bytes take 1024 bytes, so Integers begins at 64 + 1024 = 1088.
            [TamaRegisterComposite(Offset = 64u, ShadowOffset = 64u, Length = 256)]
            get;
        }

        /// <summary>
        /// Composite element array at offset 1088 within the <see cref="ApplicationParameters"/>
        /// of length 16.
        /// </summary>
        /// <returns> Register array to read or write subelements of type
        /// <see cref="int"/>.
        /// </returns>
        ITamaArray<int> Integers {
            // 16 ints of 4 bytes end at byte 1152 (1088 + 64), which is the gap Application leaves
            // before Variables.
            [TamaRegisterComposite(Offset = 1088u, ShadowOffset = 1088u, Length = 16)]
            get;
        }

    }
}
#pragma warning restore 0618, 1591, 0169
