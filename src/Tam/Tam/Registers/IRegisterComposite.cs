using System.Collections.Generic;
using System.ComponentModel;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {
    /// <summary>
    /// An aggregate of register components.
    /// </summary>
    /// <inheritdoc cref="ITamNodeComposite{P, C}"/>
    public interface IRegisterComposite : IRegisterComponent, IRegisterParent, ITamNodeComposite<IRegisterParent, IRegisterComponent>,
        IReadOnlyList<IRegisterComponent> {

        /// <summary>
        /// Gets a value indicating whether this is an array of register components.
        /// </summary>
        /// <value><c>true</c>, if this is an array of register components.</value>
        [EditorBrowsable(Advanced)]
        bool IsArray { get; }

        /// <summary>
        /// Gets a value indicating whether this belongs to a register record.
        /// </summary>
        /// <value><c>true</c>, if this belongs to a register record.</value>
        [EditorBrowsable(Advanced)]
        bool IsRecord { get; }

        /// <summary>
        /// Gets a value indicating whether this belongs to an axis-specific register record.
        /// </summary>
        /// <value><c>true</c>, if this belongs to an axis-specific register record.</value>
        [EditorBrowsable(Advanced)]
        bool IsAxisSpecific { get; }
    }
}
