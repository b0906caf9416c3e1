using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Melbenex.Tam.Acquisitions {
    /// <summary>
    /// A <see cref="ITamAcquisition"/> transports data samples from one or more TAM devices
    /// to the host computer and lets the host access them.
    /// </summary>
    /// <example>
    /// <code source="..\..\TamLanguageSnippets\AcquisitionCode.cs" region="CreateAcquisition"/>
    /// </example>
    /// <seealso cref="TamProgrammerExtensions.CreateAcquisition(TamProgrammer, ITamVariable[])"/>
    public static class TamAcquisition {

        /// <summary>
        /// Creates a new <see cref="ITamAcquisition"/> object using the given variables as sources.
        /// </summary>
        /// <param name="variables">Source variables. Must not be empty, null, or null elements.</param>
        /// <returns>A new <see cref="ITamAcquisition"/> instance using the given variables as sources.</returns>
        /// <example>
        /// <code source="..\..\TamLanguageSnippets\AcquisitionCode.cs" region="CreateAcquisition"/>
        /// </example>
        /// <seealso cref="TamProgrammerExtensions.CreateAcquisition(TamProgrammer, ITamVariable[])"/>
        /// <exception cref="ArgumentNullException"/>.
        /// <exception cref="ArgumentException"/>.
        public static ITamAcquisition Create(params ITamVariable[] variables) =>
            new Acquisition(variables ?? throw new ArgumentNullException(nameof(variables)), TimeSpan.Zero);

        /// <summary>
        /// Creates a new <see cref="IProlongingTamAcquisition"/> object using the given variables as sources.
        /// </summary>
        /// <param name="timeLimit">Time span after the packet set trigger when acquisition shall be force to stop.</param>
        /// <param name="variables">Source variables. Must not be empty, null, or null elements.</param>
        /// <returns>A new <see cref="IProlongingTamAcquisition"/> object using the given variables as sources.</returns>
        /// <example>
        /// <code source="..\..\TamLanguageSnippets\AcquisitionCode.cs" region="CreateProlongingAcquisition"/>
        /// </example>
        /// <seealso cref="TamProgrammerExtensions.CreateAcquisition(TamProgrammer, ITamVariable[])"/>
        /// <exception cref="ArgumentNullException"/>.
        /// <exception cref="ArgumentException"/>.
        public static IProlongingTamAcquisition Create(TimeSpan timeLimit, params ITamVariable[] variables) =>
            new Acquisition(variables ?? throw new ArgumentNullException(nameof(variables)), timeLimit);
    }

}
