using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Melbenex.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {
	/// <summary>
	/// Represents a variable generating double precision floating point 
	/// values from a dump file.
	/// </summary>
	public class DumpVariable : IVariable<double>, ISegmentedVariable<IVariableSegment<double>> {

		private readonly DumpSignal _signal;
		private readonly IReadOnlyCollection<Melbenex.TriaLink.TamValue32[]> _rows;
		private readonly Func<Melbenex.TriaLink.TamValue32[], Melbenex.TriaLink.TamValue32[], double> _converter;

		/// <summary>
		/// Serves every value type except double. The base still supplies info, timing and the
		/// double converter, and this class adds enumeration of T values.
		/// </summary>
		private sealed class Variable<T>: DumpVariable, IVariable<T> where T: struct, IConvertible {
			private readonly Func<Melbenex.TriaLink.TamValue32[], Melbenex.TriaLink.TamValue32[], T> _converter;

			public Variable(ITamReadonlyRegister register, DumpSignal signal)
				: base(register, signal) {
				_converter = TamRegisterBase<T>.ConverterFactory(signal.Index, false);
			}

			/// <summary>
			/// Only the current row is passed; the second row argument is always null.
			/// </summary>
			private T Convert(TriaLink.TamValue32[] row) => _converter(row, null);

			[SuppressMessage("Performance", "Ex0101:Allocate internal delegates lazily.")]
			IEnumerable<IVariableSegment<T>> ISegmentedVariable<IVariableSegment<T>>.Segments {
				get {
					// A dump holds one regular block, so the variable is its own only segment.
					yield return this;
				}
			}

			IEnumerator<T> IEnumerable<T>.GetEnumerator() => _rows.Select(Convert).GetEnumerator();
		}

		/// <summary>
		/// Without a register, the converter type and the name come from the signal itself, and
		/// Info carries no register metadata.
		/// </summary>
		private DumpVariable(ITamReadonlyRegister register, DumpSignal signal) {
			_signal = signal ?? throw new ArgumentNullException(nameof(signal));
			var dump = signal.Dump;
			_rows = dump.Rows;
			TypeCode dataTypeCode;
			if (register is object) {
				dataTypeCode = Type.GetTypeCode(register.ValueType);
				Info = new RegisterVariableInfo(register);
			} else {
				dataTypeCode = _signal.DataType;
				// The source is padded to six hex digits, e.g. source 0x1A2B gives the name
				// "0x001A2B".
				var name = FormattableString.Invariant($"0x{_signal.Source:X6}");
				Info = new VariableInfo(name, null, null);
			}
			_converter = TamValue32.GetDoubleConverter(dataTypeCode, _signal.Index);
			TriggerTime = dump.TriggerTime;
			// The dump's start time is an offset from the trigger, so StartTime is absolute.
			StartTime = TriggerTime + dump.StartTime;
			SamplingTime = dump.SamplingTime;
		}

		/// <summary>
		/// Double uses the base class directly. Every other T goes through Variable&lt;T&gt; so
		/// that its enumerator yields T.
		/// </summary>
		internal static IVariable<T> Create<T>(ITamReadonlyRegister<T> register, DumpSignal signal)
			where T: struct, IConvertible =>
			typeof(T) == typeof(double) ? (IVariable<T>)new DumpVariable(register, signal) : new Variable<T>(register, signal);

		/// <summary>
		/// Creates a variable for each signal in a dump file.
		/// </summary>
		/// <param name="dump">The dump file for the given variables.</param>
		/// <param name="registerRoot">
		/// Optional root of a register tree for more verbose variable meta information.
		/// The variables are named after the registers.
		/// </param>
		/// <returns>A list of <see cref="DumpVariable"/>s matching the signals.</returns>
		/// <seealso cref="DumpFile.Signals"/>
		public static IReadOnlyList<DumpVariable> CreateAll(DumpFile dump, RegisterComposite registerRoot = null) {
			if (dump == null) {
				throw new ArgumentNullException(nameof(dump));
			}
			var signals = dump.Signals;
			var signalCount = signals.Count;
			// Each source is paired with its column index so that the index survives removals from
			// this list.
			var signalSources = signals.Select((s, i) => Tuple.Create(s.Source, i)).ToList();
			var registers = new ITamReadonlyRegister[signalCount];
			if (registerRoot != null) {
				foreach (var register in registerRoot.AsDepthFirst<ITamReadonlyRegister>()) {
					IRegisterComponent registerComponent = register;
					// A register matches the first still-unclaimed signal whose source equals its
					// offset, so each signal gets at most one register. With duplicate sources,
					// later registers claim later signals.
					var index = signalSources.FindIndex(tuple => tuple.Item1 == registerComponent.Offset);
					if (index >= 0) {
						var signalIndex = signalSources[index];
						registers[signalIndex.Item2] = register;
						signalSources.RemoveAt(index);
						// The tree walk stops once every signal has a register.
						if (signalSources.Count == 0) {
							break;
						}
					}
				}
			}
			var variables = new DumpVariable[signalCount];
			for (int i = 0; i < signalCount; i++) {
				var register = registers[i];
				Type signalType;
				if (register is null) {
					var dataTypeCode = signals[i].DataType;
					// The type code name maps to a System type, e.g. Int32 to System.Int32. A name
					// without such a type falls back to uint.
					signalType = Type.GetType("System." + dataTypeCode.ToString()) ?? typeof(uint);
				} else {
					signalType = register.ValueType;
				}
				var signal = dump.Signals[i];
				DumpVariable variable;
				if (signalType == typeof(double)) {
					variable = new DumpVariable(register, signal);
				} else {
					// Reflection closes Variable<T> over a type known only at run time.
					// Variable<T> declares a single constructor, which is taken as index 0.
					var variableType = typeof(Variable<>).MakeGenericType(signalType);
					var constructor = variableType.GetConstructors()[0];
					variable = (DumpVariable)constructor.Invoke(new object[] { register, signal });
				}
				variables[i] = variable;
			}
			return new ReadOnlyCollection<DumpVariable>(variables);
		}

		/// <summary>
		/// Time of trigger (UTC).
		/// </summary>
		public DateTime TriggerTime { get; }

		private double Convert(TriaLink.TamValue32[] row) => _converter(row, null);

		/// <summary>
		/// See <see cref="IVariableSegment{T}"/>.
		/// </summary>
		/// <value><see langword="true"/>.</value>
		public bool IsRegular => true;

		/// <summary>
		/// See <see cref="IVariableSegment{T}"/>.
		/// </summary>
		[SuppressMessage("Performance", "Ex0101:Allocate internal delegates lazily.")]
		public IEnumerable<IVariableSegment<double>> Segments {
			get {
				// A dump holds one regular block, so the variable is its own only segment.
				yield return this;
			}
		}

		/// <summary>
		/// Enumerates the sampled values converted to double precision.
		/// </summary>
		public IEnumerator<double> GetEnumerator() => _rows.Select(Convert).GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// Metadata about this variable.
		/// </summary>
		/// <remarks>
		/// If <see cref="DumpVariable"/> was constructed without register meta information the
		/// <see cref="IVariableInfo.Name"/> equals <see cref="DumpSignal.Source"/> rendered as
		/// a hexadecimal string with leading <c>0x</c>.
		/// </remarks>
		public IVariableInfo Info { get; }

		/// <summary>
		/// Number of sampling tics.
		/// </summary>
		public int Count => _rows.Count;

		/// <summary>
		/// Sampling time in a dump file is constant.
		/// </summary>
		public TimeSpan SamplingTime { get; }

		/// <summary>
		/// Time of the first sampling tic.
		/// </summary>
		/// <remarks>
		/// This could be before <see cref="TriggerTime"/>.
		/// </remarks>
		public DateTime StartTime { get; }
	}
}
