using System.Collections.Generic;

namespace Melbenex.IO.Srec {
    /// <summary>
    /// Defines a collection of data records which may have different addresses.
    /// </summary>
    public interface ISRecordBlock : IEnumerable<SRecord> {
        /// <summary>
        /// Gets the address-width of all data records in this block.
        /// </summary>
        int AddressWidth { get; }

        /// <summary>
        /// Adds a specified record to the end of the block.
        /// </summary>
        /// <param name="record">The record to be added.</param>
        void AddRecord(SRecord record);
    }
}
