using System;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Describes the data type of values in a dump file.
    /// </summary>
    [Flags]
    enum DumpFileDataType {
        /// <summary>
        /// Flag bits: Signed 1, FloatingPoint 2, Wide 4. For example, Int64 = 4|1 = 5 and Double =
        /// 4|2 = 6.
        /// </summary>
        Signed = 1,
        FloatingPoint = 2,
        Wide = 4,
        /// <summary>
        /// Zero means no flags set, so the plain 32-bit unsigned type is the default value.
        /// </summary>
        UInt32 = 0,
        Int32 = Signed,
        Float = FloatingPoint,
        UInt64 = Wide,
        Int64 = Wide | Signed,
        Double = Wide | FloatingPoint
    }
}
