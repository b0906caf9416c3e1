/*
 * Turns raw TamValue32[] packets recorded from a tam register into a flat sequence of typed
 * samples. The source's station discretizes the requested sampling time into an actual period and
 * a number of samples per packet. Each packet then yields that many values, one converter per
 * consecutive value index, optionally combined with a parallel high packet. TamBaseVar maps each
 * raw segment, paired with its high counterpart when present, to a new TamVarSegment, and sends
 * irregular data through a per-type regularizer. TamVar<T> converts through the typed register,
 * while TamVar converts to double from the source's value type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions
{
	/// <summary>
	/// A realtime variable for tam parameters or inputs. A single value only.
	/// </summary>
	internal abstract class TamVarSegment<T, TRawVariable>
		: IVariableSegment<T>
		where T : struct, IConvertible
		where TRawVariable : IVariableSegment<TamValue32[]>
	{
		/// <summary>
		/// Set only by the discretizing constructor. It stays zero when only the source-checking
		/// constructor runs, and then Count is zero and enumeration yields nothing.
		/// </summary>
		private readonly int _samplesPerPacket;

		public TamVarSegment(Subscriptions.ISubscribable source)
		{
			// Station and ValueType are checked up front because Discretize and the double
			// converters rely on them later.
			if (source == null) throw new ArgumentNullException(nameof(source));
			if (source.Station == null) throw new ArgumentException("Subscribable station not set.", nameof(source));
			if (source.ValueType == null) throw new ArgumentException("Subscribable type not set.", nameof(source));

			Source = source;
		}

		public TamVarSegment(Subscriptions.ISubscribable source, System.TimeSpan desiredSamplingTime, bool shrinkFloat40)
			: this(source)
		{
			// Discretize returns the actual sample period and, through the out parameter, the
			// number of samples per raw packet; e.g. if it reports 4, a raw variable of 10 packets
			// gives Count 40.
			SamplingTime = source.Station.Discretize(desiredSamplingTime, out _samplesPerPacket);
			ShrinkFloat40 = shrinkFloat40;
		}

		protected TamVarSegment(Subscriptions.ISubscribable source, System.TimeSpan desiredSamplingTime, bool shrinkFloat40, TRawVariable rawVariableLow, TRawVariable rawVariableHigh, int valueIndex)
			: this(source, desiredSamplingTime, shrinkFloat40)
		{
			AssignRawVariable(rawVariableLow, valueIndex);
			AssignRawVariableHigh(rawVariableHigh);
		}

		public Subscriptions.ISubscribable Source { get; }

		public void AssignRawVariable(TRawVariable rawVariable, int valueIndex)
		{
			RawVariableLow = rawVariable;
			ValueIndex = valueIndex;
		}

		public void AssignRawVariableHigh(TRawVariable rawVariableHigh)
		{
			RawVariableHigh = rawVariableHigh;
		}

		protected int ValueIndex { get; private set; }
		protected TRawVariable RawVariableLow { get; private set; }
		protected TRawVariable RawVariableHigh { get; private set; }

		protected int SamplesPerPacket => _samplesPerPacket;

		public System.TimeSpan SamplingTime { get; }

		/// <summary>
		/// Stays at default(DateTime) until a low raw variable is assigned.
		/// </summary>
		public DateTime StartTime => RawVariableLow?.StartTime ?? default(DateTime);

		public bool ShrinkFloat40 { get; }

		#region Capacity
		/// <summary>
		/// Assumes every packet holds exactly SamplesPerPacket values; TamBaseVar overrides this
		/// for irregular data.
		/// </summary>
		public virtual int Count => RawVariableLow == null ? 0 : RawVariableLow.Count * _samplesPerPacket;
		#endregion

		#region Sampling
		public virtual IEnumerator<T> GetEnumerator()
		{
			// The raw variables and ValueIndex are read once into locals or converters, so a
			// reassignment during iteration does not switch the source midway.
			var rawVariableLow = RawVariableLow;
			if (rawVariableLow == null)
				yield break;
			var samplesPerPacket = SamplesPerPacket;
			// With one sample per packet the high raw variable is not read, and the converter
			// receives null for it.
			if (samplesPerPacket == 1)
			{
				var converter = GetValueConverter(ValueIndex, ShrinkFloat40);
				foreach (var value in rawVariableLow)
					yield return converter(value, null);
			}
			else
			{
				// One converter per position in the packet: offset k reads value index ValueIndex
				// + k, so ValueIndex 2 with 3 samples per packet reads indexes 2, 3 and 4 from
				// every packet.
				var converters = new Func<TamValue32[], TamValue32[], T>[samplesPerPacket];
				for (var offset = 0; offset < samplesPerPacket; offset++)
					converters[offset] = GetValueConverter(ValueIndex + offset, ShrinkFloat40);
				var rawVariableHigh = RawVariableHigh;
				var enumeratorHigh = rawVariableHigh?.GetEnumerator();
				foreach (var value in rawVariableLow)
				{
					TamValue32[] highValue;
					// The high enumerator advances once per low packet, so the nth low packet is
					// paired with the nth high packet; without a high variable the converters get
					// null.
					if (enumeratorHigh != null)
					{
						enumeratorHigh.MoveNext();
						highValue = enumeratorHigh.Current;
					}
					else
						highValue = null;
					for (var offset = 0; offset < samplesPerPacket; offset++)
					{
						yield return converters[offset](value, highValue);
					}
				}
				enumeratorHigh?.Dispose();
			}
		}

		/// <summary>
		/// Returns a function that maps a low packet and its optional high packet to the value at
		/// the given index.
		/// </summary>
		protected abstract Func<TamValue32[], TamValue32[], T> GetValueConverter(int valueIndex, bool shrinkFloat40);

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		#endregion
	}

	internal sealed class TamVarSegment<T>
		: TamVarSegment<T, IVariableSegment<TamValue32[]>>
		where T : struct, IConvertible
	{
		public TamVarSegment(Subscriptions.ISubscribable source, System.TimeSpan desiredSamplingTime, bool shrinkFloat40,
			IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh, int valueIndex)
			: base(source, desiredSamplingTime, shrinkFloat40, rawVariableLow, rawVariableHigh, valueIndex)
		{
		}

		/// <summary>
		/// Source is cast to the typed register, so it must implement
		/// ITamReadonlyRegister&lt;T&gt;.
		/// </summary>
		protected override Func<TamValue32[], TamValue32[], T> GetValueConverter(int valueIndex, bool shrinkFloat40) =>
		((Registers.ITamReadonlyRegister<T>)Source).GetTamValueConverter(valueIndex, shrinkFloat40);
	}

	internal sealed class TamVarSegment
		: TamVarSegment<double, IVariableSegment<TamValue32[]>>
	{
		public TamVarSegment(Subscriptions.ISubscribable source, System.TimeSpan desiredSamplingTime, bool shrinkFloat40,
			IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh, int valueIndex)
			: base(source, desiredSamplingTime, shrinkFloat40, rawVariableLow, rawVariableHigh, valueIndex)
		{
		}

		/// <summary>
		/// Reuses the same value-type based double conversion as TamVar.
		/// </summary>
		protected override Func<TamValue32[], TamValue32[], double> GetValueConverter(int valueIndex, bool shrinkFloat40) =>
			TamVar.GetValueConverter(Source, valueIndex, shrinkFloat40);
	}

	internal abstract class TamBaseVar<T>
		: TamVarSegment<T, IVariable<TamValue32[]>>,
		ITamVariable<T>
		where T : struct, IConvertible
	{
		/// <summary>
		/// The requested sampling time is kept so that segments created later can discretize it
		/// again themselves.
		/// </summary>
		protected TamBaseVar(Registers.ITamReadonlyRegister source, System.TimeSpan desiredSamplingTime, bool shrinkFloat40)
			: base(source, desiredSamplingTime, shrinkFloat40)
		{
			DesiredSamplingTime = desiredSamplingTime;
			Info = new RegisterVariableInfo(source);
		}

		#region Properties
		public System.TimeSpan DesiredSamplingTime { get; }

		public IVariableInfo Info { get; }
		#endregion

		#region Capacity
		public bool IsRegular
		{
			get
			{
				var variableLow = RawVariableLow;
				var variableHigh = RawVariableHigh;
				// A missing raw variable counts as regular.
				return (variableLow == null || variableLow.IsRegular) && (variableHigh == null || variableHigh.IsRegular);
			}
		}

		public IEnumerable<IVariableSegment<T>> Segments
		{
			get
			{
				var variableLow = RawVariableLow;
				var variableHigh = RawVariableHigh;
				// Without a low raw variable this variable is its own single segment. Otherwise
				// raw segments are paired in order with Zip, which stops at the shorter of the low
				// and high segment sequences.
				if (variableLow == null)
					return EnumerableExtensions.Singleton<IVariableSegment<T>>(this);
				else if (variableHigh != null)
					return variableLow.Segments.Zip(variableHigh.Segments, CreateSegment);
				else
					return variableLow.Segments.Select(rawSegment => CreateSegment(rawSegment, null));
			}
		}

		/// <summary>
		/// For irregular data, LINQ Count enumerates every value through the regularizer, which
		/// costs a full pass.
		/// </summary>
		public override int Count => IsRegular ? base.Count : this.Count();

		/// <summary>
		/// Creates a polymorphic segment, based on the given raw segments.
		/// </summary>
		protected abstract IVariableSegment<T> CreateSegment(IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh);
		#endregion

		#region Sampling
		public sealed override IEnumerator<T> GetEnumerator()
		{
			// Regular data uses the packet-based enumeration; irregular data goes through
			// Regularizer applied to this variable.
			if (IsRegular)
				return base.GetEnumerator();
			else
				return Regularizer(this).GetEnumerator();
		}

		#region Regularizer
		/// <summary>
		/// Deals with irregular data, produced as the result of user reconfigurations
		/// of the hardware while recording is active.
		/// </summary>
		static readonly Func<IVariable<T>, IEnumerable<T>> Regularizer;

		/// <summary>
		/// Writes RegularizeToNaN into the float, double and Float40 closed types. If this T's
		/// field is still unset afterwards because T is none of those, it falls back to
		/// RegularizeToDefault; e.g. T = int ends with RegularizeToDefault and T = double with
		/// RegularizeToNaN.
		/// </summary>
		static TamBaseVar()
		{
			lock (typeof(TamVar<T>)) // lock type initializer
			{
				if (Regularizer == null)
				{
					TamBaseVar<float>.Regularizer = AcquisitionExtensions.RegularizeToNaN;
					TamBaseVar<double>.Regularizer = AcquisitionExtensions.RegularizeToNaN;
					TamBaseVar<Float40>.Regularizer = AcquisitionExtensions.RegularizeToNaN;
					if (Regularizer == null)
					{
						Regularizer = AcquisitionExtensions.RegularizeToDefault;
					}
				}
			}
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// A realtime variable for tam parameters or inputs. A single value only.
	/// </summary>
	/// <typeparam name="T">The value type. Its length must be equal to the inlined value, when TriaLink transports the parameter.</typeparam>
	internal sealed class TamVar<T>
		: TamBaseVar<T>
		where T : struct, IConvertible
	{
		public TamVar(Registers.ITamReadonlyRegister<T> source, System.TimeSpan samplingTime, bool shrinkFloat40)
			: base(source, samplingTime, shrinkFloat40)
		{
		}

		/// <summary>
		/// Hides the base Source with the typed register, which the constructor guarantees it is.
		/// </summary>
		internal new Registers.ITamReadonlyRegister<T> Source => (Registers.ITamReadonlyRegister<T>)base.Source;

		protected override Func<TamValue32[], TamValue32[], T> GetValueConverter(int valueIndex, bool shrinkFloat40) =>
			Source.GetTamValueConverter(valueIndex, shrinkFloat40);

		/// <summary>
		/// Passes DesiredSamplingTime rather than SamplingTime, so each segment runs the station's
		/// discretization itself, and carries over the current ValueIndex and ShrinkFloat40.
		/// </summary>
		protected override IVariableSegment<T> CreateSegment(IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh) =>
			new TamVarSegment<T>(Source, DesiredSamplingTime, ShrinkFloat40, rawVariableLow, rawVariableHigh, ValueIndex);
	}

	/// <summary>
	/// A realtime variable for tam parameters or inputs, interpreted as doubles. A single value only.
	/// </summary>
	internal sealed class TamVar
		: TamBaseVar<double>
	{
		public TamVar(Registers.ITamReadonlyRegister source, System.TimeSpan samplingTime, bool shrinkFloat40)
			: base(source, samplingTime, shrinkFloat40)
		{ }

		/// <summary>
		/// Static so that the non-generic TamVarSegment uses the same conversion; it is chosen from
		/// the source's ValueType, not from a typed register.
		/// </summary>
		internal static Func<TamValue32[], TamValue32[], double> GetValueConverter(Subscriptions.ISubscribable source, int valueIndex, bool shrinkFloat40) =>
			TamValue32.GetDoubleConverter(source.ValueType, valueIndex, shrinkFloat40);

		protected override IVariableSegment<double> CreateSegment(IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh) =>
			new TamVarSegment(Source, DesiredSamplingTime, ShrinkFloat40, rawVariableLow, rawVariableHigh, ValueIndex);

		protected override Func<TamValue32[], TamValue32[], double> GetValueConverter(int valueIndex, bool shrinkFloat40) =>
			GetValueConverter(Source, valueIndex, shrinkFloat40);
	}
}
