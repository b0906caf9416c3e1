using System;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// An access point to create instances that implement the <see
    /// cref="ITamAcquisition"/> and <see cref="IProlongingTamAcquisition"/> interfaces.
    /// </summary>
    public static class TamAcquisition {

        /// <summary>
        /// Creates a new instance of the <see cref="ITamAcquisition"/> type.
        /// </summary>
        /// <param name="variables">The variables to record.</param>
        /// <returns>The TAM acquisition.</returns>
        /// <remarks>
        /// <para>If synchronization of acquisitions is desired then the variables of all
        /// acquisitions must originate from synchronized links.</para>
        /// <para>A station or even a device can have several links. In a system such as
        /// a TwinCAT system for instance there is one TriaLink per PCI card which is
        /// local to a PC. Hence several PCs can act as clients to a TriaLink
        /// server. The devices, however, must not be connected on more than one
        /// TriaLink.</para>
        /// </remarks>
        public static ITamAcquisition Create(params ITamVariable[] variables) {
            // All variables must have a source with a station, and their links must be
            // synchronized, or the constructor throws.
            return new SimpleTamAcquisition(variables);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="IProlongingTamAcquisition"/> type.
        /// </summary>
        /// <param name="timeLimit">The time interval that data is to be kept.</param>
        /// <remarks>
        /// <para>If synchronization of acquisitions is desired then the variables of all
        /// acquisitions must originate from synchronized links.</para>
        /// <para>A station or even a device can have several links. In a system such as
        /// a TwinCAT system for instance there is one TriaLink per PCI card which is
        /// local to a PC. Hence several PCs can act as clients to a TriaLink
        /// server. The devices, however, must not be connected on more than one
        /// TriaLink.</para>
        /// </remarks>
        public static IProlongingTamAcquisition Create(TimeSpan timeLimit, params ITamVariable[] variables) {
            // A negative time limit throws ArgumentOutOfRangeException; the same variable rules as
            // the simple acquisition apply.
            return new ProlongingTamAcquisition(timeLimit, variables);
        }

    }

}
