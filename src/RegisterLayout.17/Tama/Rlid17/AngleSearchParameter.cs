#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tama.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// This is the parameter part of the angle search structure.
    /// </summary>
    public interface AngleSearchParameter
    {

        /// <summary>
        /// Register at offset 0 within <see cref="Melbenex.Tama.Rlid17.AngleSearchParameter"/>.
        /// </summary>
        /// <returns> Register to read or write the property.</returns>
        float StartTime {
            // All six fields are 4-byte floats packed back to back, so each offset is the previous
            // one plus 4: 0, 4, 8, 12, 16, 20, and the structure spans 24 bytes.
            [TamaRegisterLoad(Offset = 0u)]
            get;
            // The store uses the same offset as the load, so a written value reads back from the
            // same register.
            [TamaRegisterStore(Offset = 0u)]
            set;
        }


        /// <summary>
        /// Register at offset 4 within <see cref="Melbenex.Tama.Rlid17.AngleSearchParameter"/>.
        /// </summary>
        /// <returns> Register to read or write the property.</returns>
        float RampRiseTime {
            // Offset 4 follows StartTime's 4-byte float at offset 0; changing one offset shifts
            // every later field.
            [TamaRegisterLoad(Offset = 4u)]
            get;
            [TamaRegisterStore(Offset = 4u)]
            set;
        }

        /// <summary>
        /// Register at offset 8 within <see cref="Melbenex.Tama.Rlid17.AngleSearchParameter"/>.
        /// </summary>
        /// <returns> Register to read or write the property.</returns>
        float RampConstTime {
            [TamaRegisterLoad(Offset = 8u)]
            get;
            [TamaRegisterStore(Offset = 8u)]
            set;
        }


        /// <summary>
        /// Register at offset 12 within <see cref="Melbenex.Tama.Rlid17.AngleSearchParameter"/>.
        /// </summary>
        /// <returns> Register to read or write the property.</returns>
        float CurrentAmplitude {
            // Offset 12 is three floats in (3 × 4 bytes).
            [TamaRegisterLoad(Offset = 12u)]
            get;
            [TamaRegisterStore(Offset = 12u)]
            set;
        }

        /// <summary>
        /// Register at offset 16 within <see cref="Melbenex.Tama.Rlid17.AngleSearchParameter"/>.
        /// </summary>
        /// <returns> Register to read or write the property.</returns>
        float SineAmplitude {
            [TamaRegisterLoad(Offset = 16u)]
            get;
            [TamaRegisterStore(Offset = 16u)]
            set;
        }

        /// <summary>
        /// Register at offset 20 within <see cref="Melbenex.Tama.Rlid17.AngleSearchParameter"/>.
        /// </summary>
        /// <returns> Register to read or write the property.</returns>
        float SineFrequency {
            // SineFrequency ends the structure at byte 24 (20 + 4); adding a field here would
            // start at 24.
            [TamaRegisterLoad(Offset = 20u)]
            get;
            [TamaRegisterStore(Offset = 20u)]
            set;
        }

    }
}
#pragma warning restore 0618, 1591, 0169
