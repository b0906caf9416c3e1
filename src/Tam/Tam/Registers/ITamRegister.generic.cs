/*
 * Joins the typed read-only register with the untyped writable one and adds Write(T).
 */
using System;

namespace Melbenex.Tam.Registers {
    public interface ITamRegister<T> : ITamReadonlyRegister<T>, ITamRegister where T : struct, IConvertible {
        void Write(T value);
    }
}
