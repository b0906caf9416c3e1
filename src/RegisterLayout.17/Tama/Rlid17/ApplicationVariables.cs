#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tama.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// A structure of type <see cref="Melbenex.Tama.Rlid17.ApplicationVariables"/>.
    /// </summary>
    public interface ApplicationVariables
    {

        /// <summary>
        /// Composite element array at offset 0 within the <see cref="ApplicationVariables"/>
        /// of length 8.
        /// </summary>
        /// <returns> Register array to read or write subelements of type
        /// <see cref="double"/>.
        /// </returns>
        ITamaArray<double> Doubles {
            // The same layout as ApplicationParameters with shorter arrays: eight doubles take
            // bytes 0 to 63.
            [TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u, Length = 8)]
            get;
        }

        /// <summary>
        /// Composite element array at offset 64 within the <see cref="ApplicationVariables"/>
        /// of length 32.
        /// </summary>
        /// <returns> Register array to read or write subelements of type
        /// <see cref="float"/>.
        /// </returns>
        ITamaArray<float> Floats {
            // 32 floats of 4 bytes take 128 bytes, so Integers begins at 64 + 128 = 192.
            [TamaRegisterComposite(Offset = 64u, ShadowOffset = 64u, Length = 32)]
            get;
        }

        /// <summary>
        /// Composite element array at offset 192 within the <see cref="ApplicationVariables"/>
        /// of length 8.
        /// </summary>
        /// <returns> Register array to read or write subelements of type
        /// <see cref="int"/>.
        /// </returns>
        ITamaArray<int> Integers {
            // Eight 4-byte ints end the structure at byte 224.
            [TamaRegisterComposite(Offset = 192u, ShadowOffset = 192u, Length = 8)]
            get;
        }

    }
}
#pragma warning restore 0618, 1591, 0169
