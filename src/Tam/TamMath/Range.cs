using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Melbenex.TamMath {

	/// <summary>
	/// Represents a range.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Ranges can be parsed from the following expression: (a;)* (a(-a)?) 
	/// (;a(-a)?)* where the ';' separates list entries and a is a number >= 1.
	/// </para>
	/// </remarks>
	[XmlType(Namespace = "urn:Melbenex.TamMath"), XmlRoot(Namespace = "urn:Melbenex.TamMath")]
	public class Range : IComparable<Range>, IComparable, ICloneable {

		/// <summary>
		/// Specifies the character to use when separating the start and the
		/// end value of a limited range.
		/// </summary>
		public const char LIMIT_SEPARATOR = '-';

		/// <summary>
		/// A 1-based first index; it is never zero.
		/// </summary>
		UInt32 _start;
		Boolean _isUnlimited;
		/// <summary>
		/// Meaningful only when the range is limited; it stays zero for unlimited ranges.
		/// </summary>
		UInt32 _length;

		/// <summary>
		/// Initializes a new instance of the <see cref="Range"/> class.
		/// </summary>
		public Range() {
			_start = 1;
			_isUnlimited = true;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Range"/> class.
		/// </summary>
		/// <param name="start">The starting one-based index of the range.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="start"/> is smaller than one.</exception>
		public Range(UInt32 start) {
			if (start == 0)
				throw new ArgumentOutOfRangeException("start", "The range start must be greater than zero");
			_start = start;
			_isUnlimited = true;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Range"/> class.
		/// </summary>
		/// <param name="start">The starting one-based index of the range.</param>
		/// <param name="length">The length of the range.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="start"/> is smaller than one.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="length"/> is smaller than one.
		/// </exception>
		public Range(UInt32 start, UInt32 length) {
			if (start == 0)
				throw new ArgumentOutOfRangeException("start", "The range start must be greater than zero");
			if (length == 0)
				throw new ArgumentOutOfRangeException("length", "The range length must be greater than zero");
			_start = start;
			_length = length;
		}

		/// <summary>
		/// Parses the specified range and returns a range object based on the
		/// specified range and format.
		/// </summary>
		/// <param name="range">The string representing the range.</param>
		/// <param name="provider">An object for formatting of the two range's values (<paramref name="range"/> must be a string).</param>
		/// <returns>A <see cref="Range"/> object based on the specified range.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="provider"/> is a null reference.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="range"/> is a null reference.</exception>		
		/// <exception cref="FormatException">Illegal range description.</exception>
		/// <exception cref="FormatException">Range end must be equal or greater than range start.</exception>
		public static Range Parse(string range, IFormatProvider provider) {					
			if (range == null)
				throw new ArgumentNullException("range");
			if (provider == null)
				throw new ArgumentNullException("provider");
			// Split never returns an empty array, so case 0 never runs. An empty string reaches
			// case 1 and fails to parse.
			string[] splitRange = range.Split(LIMIT_SEPARATOR);
			Range ret;
			switch (splitRange.Length) {
				case 0:
					ret = new Range();
					break;
				case 1:
					// A single number is a range of length one; for example, "7" covers index 7
					// only.
					ret = new Range(UInt32.Parse(splitRange[0].Trim(), provider), 1);
					break;
				case 2:
					UInt32 start = UInt32.Parse(splitRange[0].Trim(), provider);
					string endStr = splitRange[1].Trim();
					if (endStr.Length > 0) {
						UInt32 end = UInt32.Parse(endStr, provider);
						if (end >= start) {
							// The end is inclusive; for example, "5-8" gives start 5 and length 4.
							ret = new Range(start, end - start + 1);
						} else {
							throw new FormatException("Range end must be equal or greater than range start");
						}
					} else {
						// A missing end after the separator, as in "8-", means unlimited.
						ret = new Range(start);
					}
					break;
				default:
					throw new FormatException("Illegal range description");
			}
			return ret;
		}

		/// <summary>
		/// Gets the starting one-based index of the range.
		/// </summary>
		public UInt32 Start {
			get {
				return _start;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this range is illimited.
		/// </summary>
		/// <value>True, if this range is illimited; otherwise, false.</value>
		public Boolean IsUnlimited {
			get {
				return _isUnlimited;
			}
		}

		/// <summary>
		/// Gets the length of the range.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// The length of an unlimited range is not defined.
		/// </exception>
		public UInt32 Length {
			get {
				if (IsUnlimited) {
					throw new InvalidOperationException("The length of an unlimited range is not defined");
				}
				return _length;
			}
		}

		/// <summary>
		/// Returns the hashcode for current instance.
		/// </summary>		
		public override Int32 GetHashCode() {
			// Built from the same three fields that CompareTo uses, so equal ranges produce equal
			// hashes.
			return _start.GetHashCode() ^ _isUnlimited.GetHashCode() ^ _length.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="Range"/> object is equal to 
		/// the current <see cref="Range"/> object.
		/// </summary>
		/// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="Range"/> object.</param>
		/// <returns>True, if the specified <see cref="Object"/> objects are equal; otherwise, false.</returns>
		public override bool Equals(object obj) {
			var other = obj as Range;
			return (object)other != null && CompareTo(other) == 0;
		}

		/// <summary>
		/// Returns a string that represents the current Range instance.
		/// </summary>
		/// <returns>A string that represents the current Range instance.</returns>
		public override String ToString() {
			string result = Start.ToString(NumberFormatInfo.InvariantInfo);
			if (IsUnlimited) {
				result += LIMIT_SEPARATOR;
			} else if (Length > 1) {
				result += LIMIT_SEPARATOR + (Start + Length - 1).ToString(NumberFormatInfo.InvariantInfo);
			}
			return result;
		}

		/// <summary>
		/// Compares two <see cref="Range"/> objects for equality.
		/// </summary>
		/// <param name="r1">An object to compare against the <paramref name="r1"/> parameter.</param>
		/// <param name="r2">An object to compare against the <paramref name="r2"/> parameter.</param>
		/// <returns>True, if the specified range objects are equal; otherwise, false.</returns>
		public static bool operator ==(Range r1, Range r2) {
			if ((object)r1 == null)
				return (object)r2 == null;
			return r1.CompareTo(r2) == 0;
		}

		/// <summary>
		/// Compares two <see cref="Range"/> objects for inequality.
		/// </summary>
		/// <param name="r1">An object to compare against the <paramref name="r1"/> parameter.</param>
		/// <param name="r2">An object to compare against the <paramref name="r2"/> parameter.</param>
		/// <returns>True, if the specified range objects are not equal; otherwise, false.</returns>
		public static bool operator !=(Range r1, Range r2) {
			return !(r1 == r2);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Range"/> object is smaller than the specified range.
		/// </summary>
		/// <param name="r1">An object to compare against the <paramref name="r2"/> parameter.</param>
		/// <param name="r2">An object to compare against the <paramref name="r1"/> parameter.</param>
		/// <returns>True, if the range <paramref name="r1"/> is smaller than <paramref name="r2"/>; otherwise, false.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="r1"/> is a null reference.</exception>
		public static bool operator <(Range r1, Range r2) {
			if ((object)r1 == null) {
				throw new ArgumentNullException("r1");
			}
			return r1.CompareTo(r2) < 0;
		}

		/// <summary>
		/// Determines whether the specified <see cref="Range"/> object is greater than the specified range.
		/// </summary>
		/// <param name="r1">An object to compare against the <paramref name="r2"/>.</param>
		/// <param name="r2">An object to compare against the <paramref name="r1"/>.</param>
		/// <returns>True, if the range <paramref name="r1"/> is greater than <paramref name="r2"/>; otherwise, false.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="r1"/> is a null reference.</exception>
		public static bool operator >(Range r1, Range r2) {
			if ((object)r1 == null) {
				throw new ArgumentNullException("r1");
			}
			return r1.CompareTo(r2) > 0;
		}

		/// <summary>
		/// Defines an implicit conversion of a string to a range.
		/// </summary>
		/// <param name="range">A string containing a range.</param>
		/// <returns>A range based on the specified string.</returns>
		/// <seealso cref="Parse(string,IFormatProvider)"/>
		public static implicit operator Range(String range) {
			return Parse(range, NumberFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// Determines whether two ranges are adjoining or overlapping.
		/// </summary>
		/// <param name="r1">first range to compare (can not be null).</param>
		/// <param name="r2">second range to compare (can not be null).</param>
		/// <returns>True, if the ranges are adjoining or overlapping; otherwise, false.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="r1"/> is a null reference.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="r2"/> is a null reference.</exception>
		/// <see cref="Merge"/>
		public static bool CanMerge(Range r1, Range r2) {
			if ((object)r1 == null)
				throw new ArgumentNullException("r1");
			if ((object)r2 == null)
				throw new ArgumentNullException("r2");

			// Only the lower-starting range can reach the other. Start+Length is the first index
			// past its end, so touching counts; for example, 1-3 and 4-6 merge, while 1-3 and 5-6
			// do not.
			if (r1.Start < r2.Start) {
				return r1.IsUnlimited
					   || !(r1.Start + r1.Length < r2.Start);
			}
			return r2.IsUnlimited
				   || !(r2.Start + r2.Length < r1.Start);
		}

		/// <summary>
		/// Merges the two specified ranges. The ranges must be adjoining or overlapping.
		/// </summary>
		/// <param name="r1">First range to merge.</param>
		/// <param name="r2">Second range to merge.</param>
		/// <returns>A range based on the two specified ranges.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="r1"/> is a null reference.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="r2"/> is a null reference.</exception>
		/// <exception cref="ArgumentException">
		/// The specified ranges are neither adjoining nor overlapping.
		/// </exception>
		/// <see cref="CanMerge"/>
		public static Range Merge(Range r1, Range r2) {
			if ((object)r1 == null) {
				throw new ArgumentNullException("r1");
			}
			if ((object)r2 == null) {
				throw new ArgumentNullException("r2");
			}
			if (!CanMerge(r1, r2)) {
				throw new ArgumentException("The ranges to merge must be adjoining or overlapping", "r1");
			}
			var target = new Range {
				_start = Math.Min(r1.Start, r2.Start)
			};
			if (r1.IsUnlimited || r2.IsUnlimited) {
				target._isUnlimited = true;
				target._length = 0;
			} else {
				target._isUnlimited = false;
				// For example, 1-3 merged with 2-6: maxEnd is 6 and the length is 6.
				var maxEnd = Math.Max(r1.Start + r1.Length - 1, r2.Start + r2.Length - 1);
				target._length = maxEnd - target.Start + 1;
			}
			return target;
		}

		/// <summary>
		/// Returns an array representation of the range.
		/// </summary>
		/// <returns>An array representation of the range.</returns>
		/// <exception cref="InvalidOperationException">
		/// This range is unlimited.
		/// </exception>
		public UInt32[] ToIndexArray() {
			if (IsUnlimited) {
				throw new InvalidOperationException("Can't converted an unlimited range to an index array");
			}
			var result = new UInt32[Length];
			for (UInt32 i = 0; i < Length; i++) {
				result[i] = Start + i;
			}
			return result;
		}

		/// <summary>
		/// Compares the current instance with another range instance and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>		
		/// <returns>
		/// A value that indicates the relative order of the objects being compared.
		/// </returns>
		public int CompareTo(Range other) {
			// Ordered by start, then limited before unlimited, then by length. Null sorts first.
			int result;

			if ((object)other == null) {
				result = 1;
			} else {
				result = Start.CompareTo(other.Start);

				if (result == 0) {
					if (IsUnlimited) {
						result = (other.IsUnlimited ? 0 : 1);
					} else if (other._isUnlimited) {
						result = -1;
					} else {
						result = Length.CompareTo(other.Length);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Compares the current instance with another range instance and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>		
		/// <returns>
		/// A value that indicates the relative order of the objects being compared.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <paramref name="obj"/> is not a <see cref="T:Melbenex.TamMath.Range"/> object.
		/// </exception>
		int IComparable.CompareTo(Object obj) {
			var range = obj as Range;
			if ((object)range == null) {
				throw new ArgumentException("The object to compare must be a range instance.", "obj");
			}
			return CompareTo(range);
		}

		/// <summary>
		/// Creates a new <see cref="T:System.Object"/> that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new <see cref="T:System.Object"/> that is a copy of this instance.
		/// </returns>
		public object Clone() {
			return new Range {
				_start = _start,
				_isUnlimited = _isUnlimited,
				_length = _length
			};
		}
	}
}
