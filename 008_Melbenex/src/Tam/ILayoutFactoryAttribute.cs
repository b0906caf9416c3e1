using System;

namespace Melbenex.Tam {

    /// <summary>
    /// Defines an attribute naming a layout factory.
    /// </summary>
    public interface ILayoutFactoryAttribute {
        /// <summary>
        /// Gets the type of the factory.
        /// </summary>
        Type FactoryType { get; }
    }
}
