using System;

namespace Melbenex.IO.Srec {
    /// <summary>
    /// Describes the possible types of SRecords the framework supports reading.
    /// </summary>
    [Flags]
    public enum SRecordTypes {
        /// <summary>
        /// Represents no records at all.
        /// </summary>
        None = 0,

        /// <summary>
        /// Indentifies the record as header.
        /// </summary>
        Header = 1,

        /// <summary>
        /// Indentifies the record as the actual data that are to be instructed.
        /// </summary>
        Data = 1 << 2,

        /// <summary>
        /// Indentifies the record as data count.
        /// </summary>
        Count = 1 << 3,

        /// <summary>
        /// Indentifies the record as the termination decree.
        /// </summary>
        Termination = 1 << 4
    }
}
