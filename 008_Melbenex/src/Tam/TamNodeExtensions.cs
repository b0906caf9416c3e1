using System;

namespace Melbenex.Tam
{
    /// <summary>
    /// This class declares extension methods applicable to the <see cref="ITamNode"/> interface.
    /// </summary>
    public static class TamNodeExtensions
    {
        /// <summary>
        /// Navigates from the <paramref name="root"/> to a <see cref="ITamNode"/> under a <paramref name="relativeAddress"/>.
        /// </summary>
        public static ITamNode FindNode(this ITamNodeComposite root, Uri relativeAddress)
        {
            // The root is cast to ITamNode, so this throws InvalidCastException if the composite
            // does not implement it.
            return ((ITamNode)root).Navigate(relativeAddress);
        }
    }
}
