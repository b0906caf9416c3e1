namespace Melbenex.IO {
    /// <summary>
    /// Defines the endianness of a wide number.
    /// </summary>
    public enum Endianness {
        /// <summary>
        /// Little endian has the least significant byte first.
        /// </summary>
        Little = 0,
        /// <summary>
        /// Big endian has the least significant byte last.
        /// </summary>
        Big = 1
    }
}
