/*
 * Models a current controller for Bode analysis. It reads Q and D gain and reset-time registers
 * into one cache and builds a PI-style response from the Q values. Measured and closed-loop
 * responses come from the first spectrum entry. Flushing copies the Q values onto D before the
 * base flush.
 */
using System.Collections.Generic;
using System.Numerics;
using Melbenex.Bode;
using Melbenex.Tam.Registers;
using Melbenex.TamMath;
using Vector = Melbenex.TamMath.Vector;

namespace Melbenex.Tam.Bode {

	sealed class CurrentController : Controller {

		readonly ITamReadonlyRegister<float> _krQRegister;

		readonly ITamReadonlyRegister<float> _tnQRegister;

		readonly ITamReadonlyRegister<float> _krDRegister;

		readonly ITamReadonlyRegister<float> _tnDRegister;

		internal CurrentController(TamAxis axis)
			: base(((ITamDevice)axis.Drive).Register.Read<float>("GeneralParameters.CycleTime", "CurrentController")) {
			_krQRegister = axis.FindReadonlyRegister<float>("AxisParameters.CurrentControllerKrQ");
			_tnQRegister = axis.FindReadonlyRegister<float>("AxisParameters.CurrentControllerTnQ");
			_krDRegister = axis.FindReadonlyRegister<float>("AxisParameters.CurrentControllerKrD");
			_tnDRegister = axis.FindReadonlyRegister<float>("AxisParameters.CurrentControllerTnD");
			// All four registers are cached, though Registers exposes only the Q pair.
			Cache = new RegisterCache(
				_krQRegister, _tnQRegister, 
				_krDRegister, _tnDRegister);
		}

		double Kr => GetValue(_krQRegister);

		double Tn => GetValue(_tnQRegister);

		internal override IRegisterSet Cache { get; }

		public override double OvershootBoundary => 1.1;

		public override IEnumerable<IRegisterComponent> Registers {
			get {
				yield return _krQRegister;
				yield return _tnQRegister;
			}
		}

		protected override Vector GetFrequencyResponse(Vector frequencies) {
			var integer = GetIntegralFrequencyResponse(Tn, frequencies, out _);
			// The response is Kr × (1 + integral term), with the integral term derived from Tn.
			return Kr * (integer + 1);
		}

		/// <summary>
		/// A spectrum counts as measured only if it has at least one response, so GetSpectrum(0)
		/// has an entry to read.
		/// </summary>
		internal override bool IsMeasured(BodeSpectrum spectrum) => spectrum.ResponseCount > 0;

		protected override Vector GetSpectrum(BodeSpectrum spectrum) => (Vector)spectrum.GetSpectrum(0);

		internal override Vector[] GetResponses(BodeSpectrum spectrum) {
			var responses = ComputeControllerAndStandardOpenLoopResponses(spectrum);
			ComputeStandardClosedLoop(responses);
			return responses;
		}

		public override void FlushCache()
		{
			// When the D registers are distinct objects, they take the Q values so both axes share
			// one tuning.
			if (_krQRegister != _krDRegister)
			{
				Cache[_krDRegister] = Cache[_krQRegister];
				Cache[_tnDRegister] = Cache[_tnQRegister];
			}
			base.FlushCache();
		}

	}

}
