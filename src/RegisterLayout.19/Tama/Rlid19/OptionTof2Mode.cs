namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// A 32-bit unsigned integer enumeration for operation modes of optional time-of-flight measurement. 
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public enum OptionTof2Mode {
        /// <summary>
        /// Measurement is turned off.
        /// </summary>
        Disabled=0,

        /// <summary>
        /// Pulse duration of an external signal is time-of-flight.
        /// </summary>
        PulseTimer=1,
    }
}
