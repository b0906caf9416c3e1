using System.ComponentModel;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// An array of register components.
    /// </summary>
    /// <inheritdoc cref="ITamRegisterComponent"/>
    public interface ITamRegisterArray : IRegisterComponent {

        /// <summary>
        /// Gets the length of this array.
        /// </summary>
        /// <value>The length of this array.</value>
        int Length { get; }        
    }
}
