using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using Melbenex.Collections;

namespace Melbenex.TriaLink.Groups {
#pragma warning disable 1591

    /// <summary>
    /// Represents a key for mapping a group.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal struct AddresseeKey
    {
        readonly GroupOwnership _ownership;
        readonly byte _address;
        readonly IReadonlyBitSet _memberSet;

        public AddresseeKey(GroupOwnership ownership, byte address, IReadonlyBitSet memberSet) {
            Contract.Assert(memberSet != null);
            _ownership = ownership;
            _address = address;
            _memberSet = memberSet;
        }

        /// <summary>
        /// Predefined keys carry a new empty set, so two of them with the same address compare
        /// equal.
        /// </summary>
        public AddresseeKey(byte address) : this(GroupOwnership.Predefined, address, new BitSet()) { }

        public byte Address {
            get { return _address; }
        }

        public IReadonlyBitSet MemberSet {
            get {
                return _memberSet;
            }
        }

        /// <summary>
        /// The member set is left out of the hash, so keys that differ only in members share a
        /// bucket; Equals still tells them apart.
        /// </summary>
        public override int GetHashCode() => _address * 0x100 // To cope with the fact that all sets are potentially empty. We should make this more clever.
                    + (int)_ownership;

        public override bool Equals(object obj) {
            if (!(obj is AddresseeKey)) {
                return false;
            }
            var k2 = (AddresseeKey)obj;
            // Member sets are compared by value; two keys with equal but separate sets are the
            // same key.
            return this._ownership == k2._ownership && this._address == k2._address && this._memberSet.Equals(k2._memberSet);
        }

        public static Boolean operator ==(AddresseeKey k1, AddresseeKey k2) => k1.Equals(k2);

        public static Boolean operator !=(AddresseeKey k1, AddresseeKey k2) {
            return !k1.Equals(k2);
        }


        /// <summary>
        /// Gets the ownership of the group.
        /// </summary>
        /// <value>
        /// The group's ownership.
        /// </value>
        public GroupOwnership Ownership {
            get { return _ownership; }
        }

        public override string ToString() {
            return _address.ToString();
        }
    }
#pragma warning restore 1591
}
