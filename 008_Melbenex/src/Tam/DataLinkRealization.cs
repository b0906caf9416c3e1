using System.ComponentModel;

namespace Melbenex.Tam {

    /// <summary>
    /// Describes how the data link is realized.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public enum DataLinkRealization {
        /// <summary>
        /// The data link is a TriaLink.
        /// </summary>
        TriaLink = 0,

        /// <summary>
        /// The data link is a Td bus.
        /// </summary>
        TdBus = 1,

        /// <summary>
        /// The data link is simulated.
        /// </summary>
        Simulation = 2
    }
}
