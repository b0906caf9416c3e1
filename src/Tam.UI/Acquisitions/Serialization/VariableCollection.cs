/*
 * Protobuf contract collection of ProtobufVar entries, built either empty on a growable list or
 * from a sequence of double variables.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ProtoBuf;

namespace Melbenex.Acquisitions.Serialization
{
    [ProtoContract]
    internal sealed class VariableCollection : Collection<ProtobufVar>
    {
        public VariableCollection()
            : base(new List<ProtobufVar>())
        {
        }

        /// <summary>
        /// This instance is backed by an array, so it is fixed-size and Add throws
        /// NotSupportedException.
        /// </summary>
        public VariableCollection(IEnumerable<IVariable<double>> variables)
            : base(variables.Select(@var => new ProtobufVar(@var)).ToArray())
        {
        }
    }
}
