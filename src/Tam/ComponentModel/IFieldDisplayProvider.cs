using System.ComponentModel;

namespace Melbenex.ComponentModel {

    /// <summary>
    /// Lets a type choose whether its fields are labelled by DisplayNameAttribute or by the member
    /// name.
    /// </summary>
    interface IFieldDisplayProvider {
        /// <summary>
        /// Determines whether the <see cref="DisplayNameAttribute"/> should be used as a display name
        /// instead of the property's name.
        /// </summary>
        bool UseDisplayNameAttribute { get; }
    }
}
