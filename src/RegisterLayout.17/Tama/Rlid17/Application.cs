#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tama.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// This is the application structure.
    /// </summary>
    public interface Application
    {

        /// <summary>
        /// Composite element at offset 0 within the <see cref="Application"/>.
        /// </summary>
        /// <returns> Register to read or write subelement
        /// <see cref="Tama"/>.
        /// </returns>
        Tama TamaControl {
            // The load and shadow offsets are equal for all three parts, so each part sits at the
            // same place in the register space and in its shadow copy.
            [TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u)]
            get;
        }

        /// <summary>
        /// Composite element at offset 40032 within the <see cref="Application"/>.
        /// </summary>
        /// <returns> Register to read or write subelement
        /// <see cref="ApplicationParameters"/>.
        /// </returns>
        ApplicationParameters Parameters {
            // Parameters starts at 40032, the first byte after the TamaControl block, which is at
            // most 40032 bytes long.
            [TamaRegisterComposite(Offset = 40032u, ShadowOffset = 40032u)]
            get;
        }

        /// <summary>
        /// Composite element at offset 41184 within the <see cref="Application"/>.
        /// </summary>
        /// <returns> Register to read or write subelement
        /// <see cref="ApplicationVariables"/>.
        /// </returns>
        ApplicationVariables Variables {
            // Variables starts 1152 bytes after Parameters (41184 − 40032). That equals the size
            // of ApplicationParameters: 64 + 1024 + 64.
            [TamaRegisterComposite(Offset = 41184u, ShadowOffset = 41184u)]
            get;
        }

    }
}
#pragma warning restore 0618, 1591, 0169
