/*
 * Writable untyped register: it writes from an object or a string, and Parse turns a string,
 * optionally with a format provider, into an IConvertible.
 */
using System;
using System.ComponentModel;
using Melbenex.Tam.Registers.Configuration.Resolving;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
    public interface ITamRegister : ITamReadonlyRegister {
        void WriteFromObject(object value);
        void Write(string value);

        /// <summary>
        /// Both Parse overloads are shown only in advanced editor views.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IConvertible Parse(string value);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IConvertible Parse(string value, IFormatProvider provider);
    }
}
