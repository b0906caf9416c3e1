/*
 * Plots a captured dump as a cold plot that is never associated with a live register, though
 * GetSource still returns the register when the variable has register info. Correlate gives the
 * offset between two dumps as the difference of their trigger times; any other variable falls back
 * to the base rule.
 */
using System;
using JetBrains.Annotations;
using Melbenex.Acquisitions;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Scope {
	/// <summary>The last one captured been plotted statically.</summary>
	internal sealed class DumpPlot : ColdPlot {
		private DumpPlot(Graph owner, IVariable<double> variable)
			: base(owner, variable) {
		}

		public static DumpPlot Add(Graph owner, IVariable<double> variable) {
			var result = new DumpPlot(owner, variable);
			owner.AddPlot(result);
			return result;
		}

		protected internal override ITamReadonlyRegister? GetSource() {
			return (Variable.Info as RegisterVariableInfo)?.Register;
		}

		internal override bool IsAssociated => false;

		internal override TimeSpan Correlate(IVariable<double> variable) {
			if (!(variable is DumpVariable dumpVariable))
				return base.Correlate(variable);
			return ((DumpVariable)Variable).TriggerTime - dumpVariable.TriggerTime;
		}

	}

}
