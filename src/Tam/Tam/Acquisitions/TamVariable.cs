/*
 * Public types marked obsolete as errors, so any code naming them fails to compile with a message
 * pointing to ITamVariable<T> or the CreateVariable extension on a register. Both still implement
 * the variable interfaces, but every constructor and member throws NotImplementedException except
 * ShrinkFloat40, which returns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions
{
	/// <summary>
	/// A realtime variable for tam parameters or inputs.
	/// </summary>
	[Obsolete("Replace this type with ITamVariable<double>.", true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamVariable : ITamVariable<double>
	{
		/// <summary>
		/// Cannot produce an instance: the body only throws, naming the replacement factory method.
		/// </summary>
		[Obsolete("Use the extension method CreateVariable on an instance of ITamReadonlyRegister.", true)]
		public TamVariable(ITamReadonlyRegister source, TimeSpan samplingTime) =>
			throw new NotImplementedException("Use the extension method CreateVariable on an instance of ITamReadonlyRegister.");

		[Obsolete("Use the extension method CreateVariable on an instance of ITamReadonlyRegister.", true)]
		public TamVariable(ITamReadonlyRegister source) =>
			throw new NotImplementedException("Use the extension method CreateVariable on an instance of ITamReadonlyRegister.");

		/// <summary>
		/// Because both constructors throw, no instance exists in normal use; these members only
		/// satisfy ITamVariable&lt;double&gt; and throw when called.
		/// </summary>
		public ISubscribable Source => throw new NotImplementedException();

		public TimeSpan DesiredSamplingTime => throw new NotImplementedException();

		/// <summary>
		/// The only member with a real value, and it is always false.
		/// </summary>
		public bool ShrinkFloat40 => false;

		public void AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) => throw new NotImplementedException();

		public void AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) => throw new NotImplementedException();

		public TimeSpan SamplingTime => throw new NotImplementedException();

		public DateTime StartTime => throw new NotImplementedException();

		public int Count => throw new NotImplementedException();

		/// <summary>
		/// Implemented explicitly, so Info is reachable only through an IVariable reference.
		/// </summary>
		IVariableInfo IVariable.Info => throw new NotImplementedException();

		public bool IsRegular => throw new NotImplementedException();

		public IEnumerable<IVariableSegment<double>> Segments => throw new NotImplementedException();

		public IEnumerator<double> GetEnumerator() => throw new NotImplementedException();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => throw new NotImplementedException();
	}

	/// <summary>
	/// A realtime variable for tam parameters or inputs.
	/// </summary>
	/// <typeparam name="T">The value type. Its length must be equal to the inlined value, when TriaLink transports the parameter.</typeparam>
	[Obsolete("Replace this type with ITamVariable<T>.", true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamVariable<T> : ITamVariable<T>
		where T : struct, IConvertible
	{

		/// <summary>
		/// The typed variant follows the same pattern: the attribute blocks compilation and the
		/// body throws at run time.
		/// </summary>
		[Obsolete("Use the extension method CreateVariable on the register.", true)]
		public TamVariable(ITamReadonlyRegister<T> source, TimeSpan samplingTime) =>
			throw new NotImplementedException("Use the extension method CreateVariable on an instance of ITamReadonlyRegister.");

		[Obsolete("Use the extension method CreateVariable on the register.", true)]
		public TamVariable(ITamReadonlyRegister<T> source) =>
			throw new NotImplementedException("Use the extension method CreateVariable on an instance of ITamReadonlyRegister.");

		/// <summary>
		/// As in the non-generic type, these members satisfy ITamVariable&lt;T&gt; and throw when
		/// called.
		/// </summary>
		public ISubscribable Source => throw new NotImplementedException();

		public TimeSpan DesiredSamplingTime => throw new NotImplementedException();

		/// <summary>
		/// Returns false without throwing, unlike every other member of this type.
		/// </summary>
		public bool ShrinkFloat40 => false;

		public void AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) => throw new NotImplementedException();

		public void AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) => throw new NotImplementedException();

		public TimeSpan SamplingTime => throw new NotImplementedException();

		public DateTime StartTime => throw new NotImplementedException();

		public int Count => throw new NotImplementedException();

		/// <summary>
		/// Explicit implementation of IVariable.Info, visible only through the interface.
		/// </summary>
		IVariableInfo IVariable.Info => throw new NotImplementedException();

		public bool IsRegular => throw new NotImplementedException();

		public IEnumerable<IVariableSegment<T>> Segments => throw new NotImplementedException();

		public IEnumerator<T> GetEnumerator() => throw new NotImplementedException();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => throw new NotImplementedException();
	}
}
