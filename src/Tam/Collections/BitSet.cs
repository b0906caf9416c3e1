namespace Melbenex.Collections {
	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a set of bits of a fixed length. As a collection it holds the indices of the bits
	/// that are set: <see cref="Count"/> is the number of set bits and enumerating yields their
	/// indices in ascending order. Two bit sets are equal when they have the same length and the
	/// same bits set.
	/// </summary>
	internal sealed class BitSet : IReadonlyBitSet, IEnumerable<int> {

		private const int BitsPerWord = 32;

		private readonly uint[] _words;

		/// <summary>
		/// Creates an empty bit set of length 256, the number of Tria-Link addresses.
		/// </summary>
		public BitSet() : this(256) {
		}

		/// <summary>
		/// Creates a bit set of the given length with all bits cleared.
		/// </summary>
		/// <param name="length">The number of bits.</param>
		public BitSet(int length) {
			if (length < 0)
				throw new ArgumentOutOfRangeException(nameof(length), length, "The length must not be negative.");
			Length = length;
			_words = new uint[(length + BitsPerWord - 1) / BitsPerWord];
		}

		private BitSet(BitSet other) {
			Length = other.Length;
			_words = (uint[])other._words.Clone();
		}

		/// <summary>Gets the number of bits.</summary>
		public int Length { get; }

		/// <summary>Gets or sets the bit at the specified index.</summary>
		public bool this[int index] {
			get {
				CheckIndex(index);
				return (_words[index / BitsPerWord] & (1u << (index % BitsPerWord))) != 0;
			}
			set {
				CheckIndex(index);
				if (value)
					_words[index / BitsPerWord] |= 1u << (index % BitsPerWord);
				else
					_words[index / BitsPerWord] &= ~(1u << (index % BitsPerWord));
			}
		}

		/// <summary>Sets the bit at the specified index and returns this instance.</summary>
		public BitSet Set(int index, bool value) {
			this[index] = value;
			return this;
		}

		/// <summary>Gets the number of set bits.</summary>
		public int Count {
			get {
				var count = 0;
				foreach (var word in _words) {
					// Clears the lowest set bit until none remains.
					for (var w = word; w != 0; w &= w - 1)
						count++;
				}
				return count;
			}
		}

		/// <summary>Gets a value indicating whether no bit is set.</summary>
		public bool IsEmpty {
			get {
				foreach (var word in _words) {
					if (word != 0)
						return false;
				}
				return true;
			}
		}

		/// <summary>Clears all bits.</summary>
		public void Clear() {
			Array.Clear(_words, 0, _words.Length);
		}

		/// <summary>Inverts all bits.</summary>
		public void Complement() {
			for (var i = 0; i < _words.Length; i++)
				_words[i] = ~_words[i];
			ClearUnusedBits();
		}

		/// <summary>Bits beyond the length stay cleared so that counting and comparing ignore them.</summary>
		private void ClearUnusedBits() {
			var used = Length % BitsPerWord;
			if (used != 0)
				_words[_words.Length - 1] &= (1u << used) - 1;
		}

		private void CheckIndex(int index) {
			if (index < 0 || index >= Length)
				throw new ArgumentOutOfRangeException(nameof(index), index, "The index must be within the length of the bit set.");
		}

		/// <summary>Enumerates the indices of the set bits in ascending order.</summary>
		public IEnumerator<int> GetEnumerator() {
			for (var i = 0; i < Length; i++) {
				if ((_words[i / BitsPerWord] & (1u << (i % BitsPerWord))) != 0)
					yield return i;
			}
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>Copies the indices of the set bits into an array.</summary>
		public void CopyTo(Array array, int index) {
			if (array == null)
				throw new ArgumentNullException(nameof(array));
			foreach (var bit in this)
				array.SetValue(bit, index++);
		}

		bool ICollection.IsSynchronized => false;

		object ICollection.SyncRoot => this;

		/// <summary>Creates a copy of this bit set.</summary>
		public object Clone() => new BitSet(this);

		/// <summary>
		/// Compares by length first, then by the bits from the highest index down, so that a bit
		/// set read as a binary number compares like that number.
		/// </summary>
		public int CompareTo(object obj) {
			if (obj == null)
				return 1;
			if (!(obj is IReadonlyBitSet other))
				throw new ArgumentException("The object must be a bit set.", nameof(obj));
			var result = Length.CompareTo(other.Length);
			for (var i = Length - 1; result == 0 && i >= 0; i--)
				result = this[i].CompareTo(other[i]);
			return result;
		}

		/// <inheritdoc/>
		public override bool Equals(object obj) {
			if (ReferenceEquals(this, obj))
				return true;
			if (obj is BitSet other) {
				if (other.Length != Length)
					return false;
				for (var i = 0; i < _words.Length; i++) {
					if (_words[i] != other._words[i])
						return false;
				}
				return true;
			}
			return obj is IReadonlyBitSet readonlyBitSet && CompareTo(readonlyBitSet) == 0;
		}

		/// <inheritdoc/>
		public override int GetHashCode() {
			var hash = Length;
			foreach (var word in _words)
				hash = hash * 31 ^ (int)word;
			return hash;
		}

		/// <inheritdoc/>
		public override string ToString() => string.Join(",", this);
	}
}
