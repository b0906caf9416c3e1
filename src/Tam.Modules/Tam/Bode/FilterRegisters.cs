/*
 * Exposes the biquad filter type, edge frequency and damping registers found by tag under one
 * filter node of a register tree. Every property runs a fresh search into one reused result list,
 * so nothing is cached between reads.
 */
namespace Melbenex.Tam.Bode {
	using Registers;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;

	internal sealed class FilterRegisters {
		private readonly IRegisterComponent _filter;
		private readonly IList<IRegisterComponent> _searchBin = new List<IRegisterComponent>(1);

		internal FilterRegisters(RegisterComposite filterRoot, int index) {
			// The index selects which filter node of the composite this instance searches.
			_filter = filterRoot[index];
		}

		public ITamReadonlyRegister<FilterType> TypeRegister {
			get {
				var register = FindRegister<FilterType>("AxisParameters.BiquadFilterType");
				// Only the type register is asserted; the other properties may return null.
				Trace.Assert(register != null, "Biquad filter type register must exist.");
				return register;
			}
		}

		public ITamReadonlyRegister<Single> EdgeFrequencyDenominatorRegister =>
			FindRegister<Single>("AxisParameters.BiquadFilterFrequencyDenominator");

		public ITamReadonlyRegister<Single> DampingDenominatorRegister =>
			FindRegister<Single>("AxisParameters.BiquadFilterDampingDenominator");

		public ITamReadonlyRegister<Single> EdgeFrequencyNumeratorRegister =>
			FindRegister<Single>("AxisParameters.BiquadFilterFrequencyNumerator");

		public ITamReadonlyRegister<Single> DampingNumeratorRegister =>
			FindRegister<Single>("AxisParameters.BiquadFilterDampingNumerator");

		private ITamRegister<T> FindRegister<T>(String tag) where T : struct, IConvertible {
			lock (_searchBin) {
				_searchBin.Clear();
				_filter.FindTaggedComponents(tag, _searchBin);
				// Only the first match counts, and a match of another value type becomes null
				// through the cast.
				return _searchBin.Count == 0 ? null : _searchBin[0] as ITamRegister<T>;
			}
		}
	}
}
