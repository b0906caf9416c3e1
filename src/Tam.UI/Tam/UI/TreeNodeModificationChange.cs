namespace Melbenex.Tam.UI
{
    /// <summary>
    /// Defines the possible values of a tree node modification change.
    /// </summary>
    public enum TreeNodeModificationChange
    {
        /// <summary>
        /// Changes the property of the current node only.
        /// </summary>
        Itself,

        /// <summary>
        /// Changes the property of the node completely off by also disabling all other properties.
        /// </summary>
        CompletelyOff,

        /// <summary>
        /// Changes the property of the node recursively turned off.
        /// </summary>
        OffRecursiveDown,

        /// <summary>
        /// Changes the property of the node according to their children.
        /// </summary>
        FromChild
    }
}
