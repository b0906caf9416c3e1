namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// A 32-bit unsigned integer enumeration for communication channels. 
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public enum EventAxis {
        /// <summary>
        /// Axis 0
        /// </summary>
        Axis0=0,

        /// <summary>
        /// Axis 1
        /// </summary>
        Axis1=1,
    }
}
