namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A simple wrapper around an <see cref="IVariable{T}"/> exposing the inner variable.
	/// </summary>
	/// <param name="template">A variable to wrap.</param>
	internal sealed class WrapperVariable<T>: IVariable<T> {
		/// <summary>
		/// Never null: starts as an empty placeholder and the setter rejects null.
		/// </summary>
		private IVariable<T> _variable;

		public WrapperVariable(IVariable<T> template) {
			// Until a real variable is assigned, the wrapper reports the template's timing and
			// info but no samples.
			this._variable = Melbenex.Acquisitions.Variable.Empty(template);
		}

		public IVariable<T> Variable {
			get => this._variable;
			// All members read the current inner variable, so replacing it changes what the
			// wrapper reports at once.
			set => this._variable = value ?? throw new ArgumentNullException(nameof(value));
		}

		public bool IsRegular => this._variable.IsRegular;
		public IEnumerable<IVariableSegment<T>> Segments => this._variable.Segments;
		public IVariableInfo Info => this._variable.Info;
		public TimeSpan SamplingTime => this._variable.SamplingTime;
		public DateTime StartTime => this._variable.StartTime;
		public int Count => this._variable.Count;

		public IEnumerator<T> GetEnumerator() => this._variable.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}
}
