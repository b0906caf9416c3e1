namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// A 32-bit unsigned integer enumeration for allocated and present data sources. 
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public enum SourceTable {
        /// <summary>
        /// deactivated
        /// </summary>
        Disabled=0,

        /// <summary>
        /// 2 chunks
        /// </summary>
        Small1=1,

        /// <summary>
        /// 4 chunks
        /// </summary>
        Small2=2,

        /// <summary>
        /// 8 chunks
        /// </summary>
        Small3=3,

        /// <summary>
        /// 16 chunks
        /// </summary>
        Small4=4,

        /// <summary>
        /// 32 chunks
        /// </summary>
        Small5=5,

        /// <summary>
        /// 48 chunks
        /// </summary>
        Small6=6,

        /// <summary>
        /// 64 chunks
        /// </summary>
        Small7=7,

        /// <summary>
        /// 96 chunks
        /// </summary>
        Small8=8,

        /// <summary>
        /// 128 chunks
        /// </summary>
        Large1=9,

        /// <summary>
        /// 256 chunks
        /// </summary>
        Large2=10,
    }

    /// <summary>
    /// A 32-bit signed integer enumeration for supported formats of ramp tables. 
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public enum TableType {
        User=0,
        CoggingCompensationV1=5,
        AxisCompensationV1=10,
    }
}
