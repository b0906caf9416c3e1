using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace Melbenex.TamMath {
	/// <summary>
	/// Represents the range list.	
	/// </summary>
	/// <see cref="Range"/>
	[XmlType(Namespace = "urn:Melbenex.TamMath"), XmlRoot(Namespace = "urn:Melbenex.TamMath")]
	public class RangeList : IList<Range> {

		/// <summary>
		/// Specifies the separator to use when separating range list entries.
		/// </summary>
		public const char RangeSeparator = ';';

		/// <summary>
		/// Specifies the separator to use when separating range list entries.
		/// </summary>
		[Obsolete("Use the RangeSeparator constant instead", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const char RANGE_SEPARATOR = ';';

		/// <summary>
		/// The separator as a string, for string.Join.
		/// </summary>
		private static readonly String RangeSeparatorString = ';'.ToString(CultureInfo.InvariantCulture);

		readonly List<Range> _rangeList;
		/// <summary>
		/// The count of open BeginUpdate calls; change events are deferred while it is above zero.
		/// </summary>
		uint _updaterCount;
		bool _raiseRangeListChangedEvent;

		/// <summary>
		/// Occurs when the current range list changed.
		/// </summary>
		public event EventHandler RangeListChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="RangeList"/> class.
		/// </summary>		
		public RangeList() {
			_rangeList = new List<Range>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RangeList"/> class.
		/// </summary>		
		public RangeList(IEnumerable<Range> collection) {
			_rangeList = new List<Range>(collection);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RangeList"/> class 
		/// with the specified initial capacity.
		/// </summary>
		/// <param name="capacity">Number of ranges that the new list can initially store.</param>
		public RangeList(int capacity) {
			_rangeList = new List<Range>(capacity);
		}

		/// <summary>
		/// Parses the menbers of the specified ranges and returns a range list object based on 
		/// the parsed list and the specified format.
		/// </summary>
		/// <param name="ranges">The ranges (separated by ';').</param>
		/// <param name="provider">An object for formatting the range's values.</param>
		/// <returns>A <see cref="Range"/> object based on the specified range.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="ranges"/> is a null reference.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="provider"/> is a null reference.</exception>
		/// <exception cref="FormatException"><paramref name="ranges"/> does not contain a valid string representation of a number.</exception>
		/// <exception cref="OverflowException"><paramref name="ranges"/> represents a number greater than <see cref="UInt32.MaxValue"/> or less than <see cref="UInt32.MinValue"/>, see <see cref="Range.Parse(String,IFormatProvider)"/> for more information.</exception>
		public static RangeList Parse(string ranges, IFormatProvider provider) {
			if (ranges == null) {
				throw new ArgumentNullException("ranges");
			}
			if (provider == null) {
				throw new ArgumentNullException("provider");
			}
			var result = new RangeList();
			// Empty entries are skipped, so "3;;5" and a trailing ";" are accepted, and "" yields
			// an empty list.
			foreach (string range in ranges.Split(RangeSeparator)) {
				if (!String.IsNullOrEmpty(range)) {
					result.Add(Range.Parse(range, provider));
				}
			}
			return result;
		}

		/// <summary>
		/// Parses the menbers of the specified range and returns a range list object based on 
		/// the parsed list and <see cref="CultureInfo.InvariantCulture"/>.
		/// </summary>
		/// <param name="ranges">The ranges (separated by ';').</param>
		/// <returns>A <see cref="Range"/> object based on the specified range.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="ranges"/> is a null reference.</exception>
		/// <exception cref="FormatException"><paramref name="ranges"/> does not contain a valid string representation of a number.</exception>
		/// <exception cref="OverflowException"><paramref name="ranges"/> represents a number greater than <see cref="UInt32.MaxValue"/> or less than <see cref="UInt32.MinValue"/>, see <see cref="Range.Parse(String,IFormatProvider)"/> for more information.</exception>		
		public static RangeList FromString(string ranges) {
			return Parse(ranges, NumberFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// Returns the number of valid indices in this list.
		/// </summary>		
		public uint ElementCount {
			get {
				uint count = 0;
				foreach (Range range in this) {
					// Throws on an unlimited range, which has no element count.
					count += range.Length;
				}
				return count;
			}
		}

		/// <summary>
		/// Returns a string that represents the current RangeList instance.
		/// </summary>
		/// <returns>A string that represents the current RangeList instance.</returns>
		public override string ToString() {
			var stringRanges = new String[Count];
			for (var i = 0; i < stringRanges.Length; i++) {
				stringRanges[i] = this[i].ToString();
			}
			return string.Join(RangeSeparatorString, stringRanges);
		}

		/// <summary>
		/// Defines an implicit conversion of a string to a range list.
		/// </summary>
		/// <param name="ranges">The ranges (separated by ';').</param>
		/// <returns>A <see cref="Range"/> object based on the specified string.</returns>		
		/// <exception cref="ArgumentNullException"><paramref name="ranges"/> is a null reference.</exception>
		/// <exception cref="FormatException"><paramref name="ranges"/> does not contain a valid string representation of a number.</exception>
		/// <exception cref="OverflowException"><paramref name="ranges"/> represents a number greater than <see cref="UInt32.MaxValue"/> or less than <see cref="UInt32.MinValue"/>, see <see cref="Range.Parse(String,IFormatProvider)"/> for more information.</exception>		
		public static implicit operator RangeList(String ranges) {
			return Parse(ranges, NumberFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// Increments the count of active updaters and ensures the 
		/// <see cref="RangeListChanged"/> event is not raised until all updaters have completed.
		/// </summary>
		/// <remarks>
		/// Call <see cref="BeginUpdate"/> before making several changes to the <see cref="RangeList"/>, and
		/// <see cref="EndUpdate"/> after all changes are made. These methods ensure
		/// that the <see cref="RangeListChanged"/> event is raised at most once.
		/// </remarks>
		protected void BeginUpdate() {
			// Incremented without the lock that EndUpdate takes.
			_updaterCount++;
		}

		/// <summary>
		/// Provides notification that all changes have been made in the range list
		/// started by a previous call to <see cref="BeginUpdate"/> and raises the
		/// <see cref="RangeListChanged"/> event.
		/// </summary>
		/// <seealso cref="BeginUpdate"/>
		protected void EndUpdate() {
			var raiseRangeListChangedEvent = false;
			lock (this) {
				if (_updaterCount == 0) {
					// An EndUpdate without a matching BeginUpdate throws.
					throw new InvalidOperationException("");
				}
				// Only the outermost EndUpdate raises the event, and only if a change was recorded
				// in the meantime.
				if ((--_updaterCount == 0) && _raiseRangeListChangedEvent) {
					raiseRangeListChangedEvent = true;
					_raiseRangeListChangedEvent = false;
				}
			}
			// Raised outside the lock, so handlers can access the list without deadlocking.
			if (raiseRangeListChangedEvent)
				RangeListChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="RangeListChanged"/> event. 
		/// </summary>
		/// <remarks>
		/// If no active updaters are registered, the event is raised immediately.
		/// Otherwise, raising the event is delayed until all active updaters complete.
		/// </remarks>
		protected void OnRangeListChanged() {
			if (_updaterCount == 0) {
				RangeListChanged?.Invoke(this, EventArgs.Empty);
			} else {
				_raiseRangeListChangedEvent = true;
			}
		}

		/// <summary>
		/// Adds all of the ranges in a specified list to the current instance.
		/// </summary>
		/// <param name="list">A RangeList of ranges to add.</param>
		/// <exception cref="ArgumentNullException"><paramref name="list"/> is a null reference.</exception>
		public void Add(RangeList list) {
			if (list == null) {
				throw new ArgumentNullException("list");
			}
			BeginUpdate();
			foreach (var range in list) {
				_rangeList.Add(range);
				OnRangeListChanged();
			}
			EndUpdate();
		}

		/// <summary>
		/// Clears the RangeList and replaces all ranges with the specified new ranges.
		/// </summary>
		/// <param name="ranges">A string containing a RangeList.</param>
		/// <param name="provider">An object for formatting of the range's values.</param>
		/// <seealso cref="Parse(string,IFormatProvider)"/>
		public void ReplaceParsed(string ranges, IFormatProvider provider) {
			// Parsing happens before the list is cleared, so a bad string leaves the current
			// contents unchanged.
			var parsedRanges = Parse(ranges, provider);
			BeginUpdate();
			_rangeList.Clear();			
			foreach (Range range in parsedRanges) {
				_rangeList.Add(range);
			}
			OnRangeListChanged();
			EndUpdate();
		}

		/// <summary>
		/// Adds ranges of the parsed string to the current instance.
		/// </summary>
		/// <param name="ranges">A string containing a RangeList.</param>
		/// <param name="provider">An object for formatting of the range's values.</param>
		/// <seealso cref="Parse(string,IFormatProvider)"/>
		public void AddParsed(string ranges, IFormatProvider provider) {
			var parsedRanges = Parse(ranges, provider);
			BeginUpdate();
			foreach (Range range in parsedRanges) {
				_rangeList.Add(range);
			}
			OnRangeListChanged();
			EndUpdate();
		}

		/// <summary>
		/// Merges two or more overlapping or adjoining ranges of the current instance.
		/// </summary>
		/// <remarks>
		/// This method tries to Minimize the RangeList. Overlapping or 
		/// adjoining ranges are merged.
		/// </remarks>
		public void Minimize() {
			BeginUpdate();
			// Sorting by start lets merging need a single forward pass over neighbours.
			_rangeList.Sort();

			var i = 0;
			var j = i + 1;
			while (j < _rangeList.Count) {
				// After a merge, i stays in place, so the widened range is tested against the next
				// one too; for example, "1-2;3-4;5" collapses to "1-5".
				if (Range.CanMerge(_rangeList[i], _rangeList[j])) {
					_rangeList[i] = Range.Merge(_rangeList[i], _rangeList[j]);
					_rangeList.RemoveAt(j);
				} else {
					i = j++;
				}
			}
			OnRangeListChanged();
			EndUpdate();
		}

		/// <summary>
		/// Returns an array representation of this range list.
		/// </summary>
		/// <returns>
		/// An array representation of this range list.
		/// </returns>
		public UInt32[] ToIndexArray() {
			var result = new List<UInt32>();
			foreach (var range in this) {
				// This throws if any range is unlimited.
				result.AddRange(range.ToIndexArray());
			}
			return result.ToArray();
		}

		#region IList<Range> Members

		public int IndexOf(Range item) {
			return _rangeList.IndexOf(item);
		}

		public void Insert(int index, Range item) {
			_rangeList.Insert(index, item);
			// These IList members bypass BeginUpdate and raise the event directly, even during an
			// update.
			RangeListChanged?.Invoke(this, EventArgs.Empty);
		}

		public void RemoveAt(int index) {
			_rangeList.RemoveAt(index);
			RangeListChanged?.Invoke(this, EventArgs.Empty);
		}

		public Range this[int index] {
			get {
				return _rangeList[index];
			}
			set {
				_rangeList[index] = value;
				RangeListChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		#endregion

		#region ICollection<Range> Members

		public void Add(Range item) {
			_rangeList.Add(item);
			RangeListChanged?.Invoke(this, EventArgs.Empty);
		}

		public void Clear() {
			_rangeList.Clear();
			RangeListChanged?.Invoke(this, EventArgs.Empty);
		}

		public bool Contains(Range item) {
			return _rangeList.Contains(item);
		}

		public void CopyTo(Range[] array, int arrayIndex) {
			_rangeList.CopyTo(array, arrayIndex);
		}

		public int Count {
			get {
				return _rangeList.Count;
			}
		}


		public bool IsReadOnly {
			get {
				return ((ICollection<Range>)_rangeList).IsReadOnly;
			}
		}

		public bool Remove(Range item) {
			var retVal = _rangeList.Remove(item);
			if (retVal) {
				RangeListChanged?.Invoke(this, EventArgs.Empty);
			}
			return retVal;
		}

		#endregion

		#region IEnumerable<Range> Members

		public IEnumerator<Range> GetEnumerator() {
			return _rangeList.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		#endregion
	}
}
