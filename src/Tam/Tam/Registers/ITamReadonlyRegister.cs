/*
 * Untyped read-only register: it can read itself as an object, convert raw TamValue32 values at a
 * given value index, and be subscribed to.
 */
using System;
using System.ComponentModel;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
    public interface ITamReadonlyRegister : IRegisterComponent, ISubscribable {
        object ConvertRawValue(int valueIndex, TamValue32[] value);
        object ReadAsObject();

        /// <summary>
        /// Marked obsolete as an error, so any use fails to compile.
        /// </summary>
        [Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object ReadShadowAsObject();
    }
}
