using System;

namespace Melbenex.Tam
{
    /// <summary>
    /// Provides data for the event raised when a layout is unknown.
    /// </summary>
    public sealed class UnknownLayoutEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnknownLayoutEventArgs"/> class.
        /// </summary>
        /// <param name="layoutType">The type of the unknown layout.</param>
        /// <param name="id">The unknown layout ID.</param>
        internal UnknownLayoutEventArgs(LayoutType layoutType, UInt32 id)
        {
            // Both values come straight from the caller and are exposed unchanged; the constructor
            // is internal, so only this assembly raises the event.
            LayoutType = layoutType;
            Id = id;
        }

        /// <summary>
        /// Gets the layout type.
        /// </summary>
        /// <value>The layout type.</value>
        public LayoutType LayoutType { get; }

        /// <summary>
        /// Gets the layout ID.
        /// </summary>
        /// <value>The layout ID.</value>
        public UInt32 Id { get; }
    }
}
