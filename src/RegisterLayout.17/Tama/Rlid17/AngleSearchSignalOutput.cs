#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tama.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// This is the signal output part of the angle search structure.
    /// </summary>
    public interface AngleSearchSignalOutput
    {

        /// <summary>
        /// Register at offset 0 within <see cref="Melbenex.Tama.Rlid17.AngleSearchSignalOutput"/>.
        /// </summary>
        /// <returns> Register to read the property.</returns>
        float SignalAmplitude {
            // This interface has loads only and no stores, so both signals are read-only from
            // here.
            [TamaRegisterLoad(Offset = 0u)]
            get;
        }


        /// <summary>
        /// Register at offset 4 within <see cref="Melbenex.Tama.Rlid17.AngleSearchSignalOutput"/>.
        /// </summary>
        /// <returns> Register to read the property.</returns>
        float SignalAngle {
            // SignalAngle sits 4 bytes after SignalAmplitude, giving an 8-byte structure.
            [TamaRegisterLoad(Offset = 4u)]
            get;
        }

    }
}
#pragma warning restore 0618, 1591, 0169
