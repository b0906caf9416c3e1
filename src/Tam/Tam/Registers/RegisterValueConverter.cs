using System.ComponentModel;
using System;

namespace Melbenex.Tam.Registers {
    /// <summary>The interface for converters to enrich concrete register access with additional semantics.</summary>
    public abstract class RegisterValueConverter {
        /// <summary>Gets the type of the converted value.</summary>
        public abstract Type ValueType { get; }

        /// <summary>Reads the converted value.</summary>
        /// <returns>The read value.</returns>
        public abstract Object Read();

        /// <summary>Writes the converted value.</summary>
        /// <param name="value">The <see cref="Object"/> to be written.</param>
        public abstract void Write(Object value);

        /// <summary>Checks the converted value.</summary>
        /// <param name="value">The <see cref="Object"/> to be checked.</param>
        public abstract void CheckValue(Object value);

        /// <summary>Formats the converted value.</summary>
        /// <param name="value">The <see cref="Object"/> to be formatted.</param>
        /// <returns>The final <see cref="Object"/>.</returns>
        public abstract Object Format(Object value);

        /// <summary>Tells whether this converter provides textual representations for its values.</summary>
        public virtual bool ProvidesTextualValues => false;

        /// <summary>Tells whether this converter provides tabular values.</summary>
        public virtual bool ProvidesTabularValues => false;

        /// <summary>Obsolete, the shadow register space is supposed to provide only atomic commits, while long-term caching is not supported.</summary>
        /// <returns><see cref="Object"/>.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
        public virtual Object ReadShadow() {
            // The body only runs through reflection, since the Obsolete attribute with error set
            // blocks compiled calls.
            throw new NotSupportedException("This function is now obsolete. Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.");
        }
    }
}
