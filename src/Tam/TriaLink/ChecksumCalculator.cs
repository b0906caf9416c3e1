/*
 * Checks that the last four 32-bit words of a block are the MD5 hash of the words before them. The
 * words to hash are packed into bytes lowest byte first and hashed with MD5. The 16-byte digest is
 * unpacked the same way into four ints, which are compared with the trailing words. The public
 * TamValue32 overload only computes the expected four words and does not compare them.
 */
namespace Melbenex.TriaLink {

	using System;
	using System.Linq;
	using System.Security.Cryptography;

	/// <summary>
	/// Calculates checksums for TriaLink responses.
	/// </summary>
	public static class ChecksumCalculator {

		private static int[] GetExpectedChecksum(int startIndex, int numberOfElements, params int[] values) {
			var hashInput = GetHashInput(values, startIndex, numberOfElements);
			byte[] hashArray;
			using (var algorithm = new MD5CryptoServiceProvider()) {
				algorithm.Initialize();
				hashArray = algorithm.ComputeHash(hashInput);
			}
			var hashValues = GetHashResult(hashArray);

			return hashValues;
		}

		private static byte[] GetHashInput(int[] val, int startIndex, int numberOfElements) {
			if (numberOfElements < 1) {
				throw new ArgumentException("getChecksum request given empty array", nameof(val));
			}
			// Each int becomes four bytes, lowest byte first, so 0x01020304 yields 04 03 02 01.
			byte[] result = new byte[numberOfElements * 4];
			int arrayIndex = 0;
			for (int i = startIndex; i < startIndex + numberOfElements; i++) {
				result[arrayIndex++] = Convert.ToByte(val[i] & 0xff);
				result[arrayIndex++] = Convert.ToByte(val[i] >> 8 & 0xff);
				result[arrayIndex++] = Convert.ToByte(val[i] >> 16 & 0xff);
				result[arrayIndex++] = Convert.ToByte(val[i] >> 24 & 0xff);
			}
			return result;
		}

		private static int[] GetHashResult(byte[] val) {
			// MD5 yields 16 bytes, which map onto exactly four ints.
			if (val.Length != 16) {
				throw new ArgumentException("Unexpected hash length", nameof(val));
			}
			int[] returns = new int[4];
			int index = 0;
			for (int i = 0; i < returns.Length; i++) {
				returns[i] = 0;
				returns[i] |= val[index++];
				returns[i] |= val[index++] << 8;
				returns[i] |= val[index++] << 16;
				returns[i] |= val[index++] << 24;
			}

			return returns;
		}

		internal static bool CheckCheckSum(int startIndex, int numberOfElements, params int[] values) {
			const int checkSumSize = 4;
			// With exactly four elements, zero words remain to hash, so GetHashInput throws
			// instead.
			if (numberOfElements < checkSumSize) {
				throw new ArgumentException("Too few values to calculate a checksum for");
			}
			// Only the words before the checksum are hashed; with startIndex 0 and 10 elements,
			// words 0 to 5 are hashed and compared with words 6 to 9.
			var expcetedHash = GetExpectedChecksum(startIndex, numberOfElements - checkSumSize, values);
			var valid = true;
			var lastWordIndex = startIndex + numberOfElements - checkSumSize;
			// All four words are checked, and any mismatch makes the result false.
			for (var i = 0; i < checkSumSize; i++) {
				if (expcetedHash[i] != values[lastWordIndex + i]) {
					valid = false;
				}
			}
			return valid;
		}

		/// <summary>
		/// Treats the whole array as one block whose last four words are the checksum.
		/// </summary>
		internal static bool CheckCheckSum(params int[] values) => CheckCheckSum(0, values.Length, values);

		/// <summary>
		/// Completely weird check sum
		/// </summary>
		public static int[] GetExpectedChecksum(int startIndex, int numberOfElements, params TamValue32[] values) => GetExpectedChecksum(startIndex, numberOfElements, values.Select(value => value.AsInt32).ToArray());
	}
}
