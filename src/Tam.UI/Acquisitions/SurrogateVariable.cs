namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A surrogate for a given variable. It keeps the sample <see cref="SamplingTime"/> as
	/// well as the <see cref="StartTime"/> of the surrogated variable but may use a
	/// different <see cref="IVariableInfo"/>.
	/// </summary>
	/// <param name="variable">The surrogated variable.</param>
	/// <param name="info">The <see cref="IVariableInfo"/> of the surrogated variable.</param>
	internal sealed class SurrogateVariable<T>: IVariable<T> {
		/// <summary>
		/// Everything except Info is read through from this variable on each access, so changes to
		/// it show through.
		/// </summary>
		private readonly IVariable<T> _variable;

		public SurrogateVariable(IVariable<T> variable, IVariableInfo info) {
			this._variable = variable;
			this.Info = info;
		}

		public bool IsRegular => this._variable.IsRegular;
		public IEnumerable<IVariableSegment<T>> Segments => this._variable.Segments;
		/// <summary>
		/// Set once at construction and never taken from the surrogated variable.
		/// </summary>
		public IVariableInfo Info { get; }
		public TimeSpan SamplingTime => this._variable.SamplingTime;
		public DateTime StartTime => this._variable.StartTime;
		public int Count => this._variable.Count;

		public IEnumerator<T> GetEnumerator() => this._variable.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}
}
