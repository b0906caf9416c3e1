/*
 * Identifies an addressee by its ownership, its address and a 256-bit member set, so that the same
 * address can be told apart by ownership and membership. Equality and hashing combine all three
 * parts. The one-argument constructor builds an observed key whose member set holds only that
 * address.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Melbenex.Collections;
using Melbenex.Tam;

namespace Melbenex.TriaLink.Groups {
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal struct AddresseeKey {
        readonly GroupOwnership _ownership;

        public AddresseeKey(GroupOwnership ownership, byte address, IReadonlyBitSet memberSet) {
            if (memberSet == null) {
                throw new ArgumentNullException(nameof(memberSet));
            }
            // One bit per possible byte address, 0 to 255.
            if (memberSet.Length != 256) {
                throw new ArgumentException("The member set must be of length " + 256.ToString(CultureInfo.InvariantCulture) + ".", nameof(memberSet));
            }
            _ownership = ownership;
            Address = address;
            MemberSet = memberSet;
        }

        /// <summary>
        /// Address 5 gives the set {5}. Address 255 leaves the set empty, so keys for 255 hold no
        /// members.
        /// </summary>
        public AddresseeKey(byte address) {
            _ownership = GroupOwnership.Observed;
            Address = address;
            BitSet aMemberSet = new BitSet(256);
            if (address != 255) {
                aMemberSet[address] = true;
            }

            MemberSet = aMemberSet;
        }

        public byte Address { get; }
        public IReadonlyBitSet MemberSet { get; }

        /// <summary>
        /// XOR mixes the same three parts that Equals compares.
        /// </summary>
        public override int GetHashCode() {
            return _ownership.GetHashCode() ^ Address ^ MemberSet.GetHashCode();
        }

        public override bool Equals(object? obj) {
            if (!(obj is AddresseeKey)) {
                return false;
            }

            AddresseeKey aOther = (AddresseeKey)obj;
            return _ownership == aOther._ownership && Address == aOther.Address && MemberSet.Equals(aOther.MemberSet);
        }

        public static bool operator ==(AddresseeKey k1, AddresseeKey k2) {
            return k1.Equals(k2);
        }

        public static bool operator !=(AddresseeKey k1, AddresseeKey k2) {
            return !(k1 == k2);
        }

        public GroupOwnership Ownership => _ownership;

        public override string ToString() {
            // Address 10 prints as "0a", followed by the member-set hash as eight hex digits.
            return string.Format(CultureInfo.InvariantCulture, "{0:1}.{1:x2}{2:x8}", (int)Ownership, Address, MemberSet.GetHashCode());
        }
    }
}
