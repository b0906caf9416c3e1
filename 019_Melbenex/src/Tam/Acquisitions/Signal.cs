using System;
using System.Collections.Generic;

namespace Melbenex.Tam.Acquisitions {

	/// <summary>
	/// Represents a sequence of values.
	/// </summary>
	internal sealed class Signal<T> : ISignal<T> where T : struct, IConvertible {

		#region Not Visible

		private readonly ITamVariable<T> _variable;

		#endregion

		#region Construction

		/// <summary>
		/// Initializes a new new instance of the <see cref="Signal"/> class.
		/// </summary>
		/// <param name="variable">Backup.</param>
		public Signal(ITamVariable<T> variable) {
			// Not checked for null; every member forwards to this field, so a null variable only
			// fails on first use.
			_variable = variable;
		}

		#endregion

		#region ISignal Members

		/// <summary>
		/// Gets the values.
		/// </summary>
		IReadOnlyCollection<double> ISignal.Values {
			get {
				// Always throws; the interface member is marked obsolete as an error, so compiled
				// callers cannot reach it, and only late-bound or reflective access gets here.
				throw new NotImplementedException("The Values property has been deprecated. The variable itself now contains the acquired values.");
			}
		}

		#endregion

		#region ISegment

		DateTime Melbenex.Acquisitions.IVariableSegment.StartTime {
			get { return _variable.StartTime; }
		}

		TimeSpan Melbenex.Acquisitions.IVariableSegment.SamplingTime {
			get { return _variable.SamplingTime; }
		}

		#endregion

		#region ISegmented

		Melbenex.Acquisitions.IVariableInfo Melbenex.Acquisitions.IVariable.Info {
			get { return _variable.Info; }
		}

		bool Melbenex.Acquisitions.ISegmentedVariable<Melbenex.Acquisitions.IVariableSegment<T>>.IsRegular {
			get { return _variable.IsRegular; }
		}

		IEnumerable<Melbenex.Acquisitions.IVariableSegment<T>> Melbenex.Acquisitions.ISegmentedVariable<Melbenex.Acquisitions.IVariableSegment<T>>.Segments {
			get {
				// Yields the wrapped variable itself as the single segment; an empty variable yields
				// no segments.
				if (_variable.Count > 0) {
					yield return _variable;
				}
			}
		}

		#endregion

		#region IReadOnlyCollection<T> Members

		/// <summary>
		/// Gets the number of points in the signal.
		/// </summary>
		public int Count {
			get { return _variable.Count; }
		}

		/// <summary>
		/// Gets the <see cref="ISubscribable"/> this signal is attached to or null.
		/// </summary>
		public Subscriptions.ISubscribable Source {
			get { return _variable.Source; }
		}

		/// <summary>
		/// Gets desired sampling time for the values in this variable.
		/// </summary>
		public TimeSpan DesiredSamplingTime {
			get { return _variable.DesiredSamplingTime; }
		}

		/// <summary>
		/// No longer in use.
		/// </summary>
		public bool ShrinkFloat40 {
			// Always false regardless of the wrapped variable, since this wrapper no longer
			// supports the option.
			get { return false; }
		}

		#endregion

		#region IVariableChunk Memebers

		ISignal ITamVariable.Signal {
			// Returns this wrapper rather than the wrapped variable, so code going through the
			// retired interface keeps getting an ISignal back.
			get { return this; }
		}

		ISignal<T> ITamVariable<T>.Signal {
			get { return this; }
		}

		#endregion

		#region Enumerator

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="IEnumerator{T}"/> that can be used to iterate
		/// through the collection.
		/// </returns>
		public IEnumerator<T> GetEnumerator() {
			return _variable.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="System.Collections.IEnumerator"/> that can be used to iterate
		/// through the collection.
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			// Forwards to the generic enumerator so both enumeration paths see the same values of
			// the wrapped variable.
			return GetEnumerator();
		}
		#endregion

		#region Tam Variable Assignmnet
		/// <summary>
		/// Internal use only.
		/// </summary>
		public void AssignRawVariable(Melbenex.Acquisitions.IVariable<Melbenex.TriaLink.TamValue32[]> rawVariableLow, int valueIndex) {
			// Only passes the raw source and value index through; this wrapper keeps no state of
			// its own.
			_variable.AssignRawVariable(rawVariableLow, valueIndex);
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		public void AssignRawVariableHigh(Melbenex.Acquisitions.IVariable<Melbenex.TriaLink.TamValue32[]> rawVariableHigh) {
			_variable.AssignRawVariableHigh(rawVariableHigh);
		}
		#endregion
	}
}
