/*
 * Adapts an ITamVariable to ISubscribable, taking the station, offset, size and value type from
 * the variable.
 */
using System;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.Tam;

namespace Melbenex.Tam.Acquisitions {
    internal struct SubscribableWrap :ISubscribable {
        readonly ITamVariable _variable;

        public SubscribableWrap(ITamVariable variable) => _variable = variable;

        public ITamVariable Variable => _variable;
        public TamStation Station => Variable.Source.Station;
        public uint Offset => (uint)Variable.Offset;
        /// <summary>
        /// The checked cast throws OverflowException when the data type size does not fit a uint.
        /// </summary>
        public uint Size => checked((uint)Variable.TriaLinkDataType.GetSize());
        public Type ValueType => Variable.ValueType;
    }
}
