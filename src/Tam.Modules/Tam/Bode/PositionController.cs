/*
 * Models a position controller as a frequency response for Bode analysis. The response is built
 * from the controller's drive registers, cascaded with its biquad filters, and combined with the
 * current loop's closed-loop response. A factory picks one of two register layouts, time constants
 * or additive gains, by whether a Kr register exists. The gain layout can also be shown through
 * derived views that keep their own in-memory registers and translate them: Forward pushes derived
 * values into the base gains, and Backward pulls them back. A re-entrancy flag and muted caches
 * stop one translation from triggering another, and the paired cache reads the base before
 * translating and translates before writing the base.
 */
namespace Melbenex.Tam.Bode {

	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using Melbenex.Bode;
	using Melbenex.Tam.Configuration;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.Subscriptions;

	/// <summary>
	/// Encapsulation of the position controller register tree.
	/// </summary>
	internal abstract class PositionController : Controller {
		/// <summary>
		/// The current controller whose closed-loop response, slot 1 of its responses, multiplies
		/// the open loop and feeds the dual-loop closed loop.
		/// </summary>
		readonly Controller _currentController;
		/// <summary>
		/// Only the axis index is stored; Axis finds the axis again through the device of the first
		/// register each time it is used.
		/// </summary>
		readonly int _axisIndex;
		/// <summary>
		/// Position of this controller in the spectrum layout; it selects the spectrum slot through
		/// SpectrumIndex.
		/// </summary>
		readonly int _index;

		/// <summary>
		/// Initializes a new instance of the <see cref="PositionController"/> class.
		/// </summary>
		/// <param name="axis">Axis owning the controller.</param>
		/// <param name="index">Index of the position controller.</param>
		/// <param name="currentController">The underlying current controller.</param>
		protected PositionController(TamAxis axis, int index, Controller currentController)
			: base(((ITamDevice)axis.Drive).Register.Read<float>("GeneralParameters.CycleTime", nameof(PositionController))) {
			// The base has already received the cycle time, read once from the drive's
			// GeneralParameters.CycleTime register. Every polynomial and filter below is evaluated
			// with that value.
			_axisIndex = axis.AxisIndex;
			_index = index;
			_currentController = currentController;
		}

		/// <summary>
		/// The biquad filter register sets, applied in list order by ApplyFilterRegisters; the list
		/// is empty when the register tree has no biquad filter.
		/// </summary>
		internal abstract IList<FilterRegisters> FilterRegisters { get; }

		/// <summary>
		/// Creates a new instance of the <see cref="PositionController"/> class.
		/// </summary>
		public static PositionController Create(TamAxis axis, RegisterComposite rootRegister, int index, Controller currentController) => rootRegister.Nodes.Any(register => register.Name == "Kr")
			? (PositionController)new AdditiveTimeConstantPositionController(axis, rootRegister, index, currentController)
			: new AdditiveGainPositionController(axis, rootRegister, index, currentController);

		/// <summary>
		/// Index of the spectrum in the response list.
		/// </summary>
		/// <remarks>
		/// This assumes the structure of <see cref="Controllers.PmController"/>.
		/// </remarks>
		int SpectrumIndex => 2 + 2 * _index;

		/// <summary>
		/// Gets or sets a value indicating whether this position controller is part of a dual loop.
		/// </summary>
		/// <value>
		/// <c>true</c> if this position controller is part of a dual loop; otherwise, <c>false</c>.
		/// </value>
		internal virtual bool DualLoop { get; set; }

		/// <summary>
		/// The other position controller when there is a dual loop.
		/// </summary>
		/// <value>
		/// The other position controller.
		/// </value>
		internal PositionController OtherPositionController { get; set; }

		/// <summary>
		/// Returns the registers responsible for the filters.
		/// </summary>
		/// <param name="registers">Register collection to copy the <paramref name="rootRegister"/>.</param>
		static ReadOnlyCollection<FilterRegisters> InitializeFilterRegisters(RegisterComposite rootRegister, IList<ITamReadonlyRegister> registers) {
			// Only the first component tagged as the biquad filter is used, and any further tagged
			// components are ignored.
			var filterRegisters = new List<IRegisterComponent>();
			rootRegister.FindTaggedComponents("AxisParameters.BiquadFilter", filterRegisters);
			var filter = filterRegisters.Count > 0 ? filterRegisters[0] as RegisterComposite : null;
			FilterRegisters[] biquads;
			if (filter != null) {
				// One FilterRegisters is built per element of the filter composite, so a composite
				// of 4 elements yields 4 filters and adds 20 registers to the list.
				biquads = new FilterRegisters[filter.Count];
				for (int i = 0; i < filter.Count; i++) {
					var biquad = new FilterRegisters(filter, i);
					biquads[i] = biquad;
					// The five registers of each filter are appended to the caller's list so that
					// the controller's cache covers them as well.
					registers.Add(biquad.TypeRegister);
					registers.Add(biquad.EdgeFrequencyDenominatorRegister);
					registers.Add(biquad.DampingDenominatorRegister);
					registers.Add(biquad.EdgeFrequencyNumeratorRegister);
					registers.Add(biquad.DampingNumeratorRegister);
				}
			} else {
				// With no filter composite the collection is empty, and ApplyFilterRegisters then
				// returns the gain unchanged.
				biquads = System.Array.Empty<FilterRegisters>();
			}
			return new ReadOnlyCollection<FilterRegisters>(biquads);
		}

		/// <summary>
		/// Needs a non-empty Registers whose first entry belongs to the drive, since the drive is
		/// taken from that entry's device. Derived views read the axis from their base controller.
		/// </summary>
		TamAxis Axis => ((ITamDrive)Registers.First().Device).Axes[_axisIndex];

		string GetPositionUnit() => Axis.GetPositionUnit();

		/// <summary>
		/// Cascades the filters: each biquad's response, built from its five register values at the
		/// cycle time and evaluated at z, multiplies the running result in list order.
		/// </summary>
		TamMath.Vector ApplyFilterRegisters(TamMath.Vector Gr, TamMath.Vector z) {
			var filterRegisters = FilterRegisters;
			for (int k = 0; k < filterRegisters.Count; k++) {
				var biquad = filterRegisters[k];
				var typeRegister = biquad.TypeRegister;
				var edgeFrequencyNumeratorRegister = biquad.EdgeFrequencyNumeratorRegister;
				var dampingNumeratorRegister = biquad.DampingNumeratorRegister;
				var edgeFrequencyDenominatorRegister = biquad.EdgeFrequencyDenominatorRegister;
				var dampingDenominatorRegister = biquad.DampingDenominatorRegister;
				Gr *= FilterPolynomial.GetFilter(GetValue(typeRegister), GetValue(edgeFrequencyNumeratorRegister), GetValue(dampingNumeratorRegister), GetValue(edgeFrequencyDenominatorRegister), GetValue(dampingDenominatorRegister), z, CycleTime);
			}
			return Gr;
		}

		/// <summary>
		/// Slot 1 of the current controller's responses is taken as its closed loop.
		/// </summary>
		TamMath.Vector CurrentClosedLoop(BodeSpectrum spectrum) => _currentController.GetResponses(spectrum)[1];

		public override double OvershootBoundary => 1.40;

		/// <summary>
		/// A controller counts as measured when the spectrum holds more responses than
		/// SpectrumIndex. For example, index 1 gives SpectrumIndex 2 + 2·1 = 4, so at least 5
		/// responses are needed.
		/// </summary>
		internal override bool IsMeasured(BodeSpectrum spectrum) => spectrum.ResponseCount > SpectrumIndex;

		/// <summary>
		/// Return the spectrum containing data for the position controller.
		/// </summary>
		/// <param name="spectrum"></param>
		protected sealed override TamMath.Vector GetSpectrum(BodeSpectrum spectrum) =>
			IsMeasured(spectrum) ? (TamMath.Vector)spectrum.GetSpectrum(SpectrumIndex) : null;

		/// <summary>
		/// The position loop's open loop is the base open loop times the current loop's closed
		/// response. A null base result is returned as null without asking the current controller.
		/// </summary>
		protected override TamMath.Vector ComputeStandardOpenLoop(BodeSpectrum spectrum, TamMath.Vector Gr) {
			var standardOpenLoop = base.ComputeStandardOpenLoop(spectrum, Gr);
			if (standardOpenLoop != null) {
				var currentClosedLoop = CurrentClosedLoop(spectrum);
				standardOpenLoop *= currentClosedLoop;
			}
			return standardOpenLoop;
		}

		/// <summary>
		/// Slots as used here: 0 is the controller response, 1 the closed loop and 2 the open loop.
		/// </summary>
		internal override TamMath.Vector[] GetResponses(BodeSpectrum spectrum) {
			var responses = ComputeControllerAndStandardOpenLoopResponses(spectrum);
			if (DualLoop) {
				if (responses[2] != null) { // Dual loop closed loop
					var iCurrent = CurrentClosedLoop(spectrum);
					var vSpectrum = GetSpectrum(spectrum);

					// OL eq: Gr * Sp * z * I = W * G, CL eq: Gr * Sp * x / (1 + W + G) = y / r
					var Gpi = responses[0];
					var g = responses[2];
					// The other loop's responses come from the same base routine, not from its
					// GetResponses, so the dual-loop branch does not recurse back into this
					// controller.
					var otherResponses = OtherPositionController.ComputeControllerAndStandardOpenLoopResponses(spectrum);
					var Gpo = otherResponses[0];
					var w = otherResponses[2];
					// Without the other loop's open loop, no dual-loop open loop can be formed, so
					// slot 2 is cleared and slot 1 keeps what the base routine put there.
					if (w != null) {
						// This loop's open loop is divided by one plus the other loop's open loop.
						// The joint closed loop divides both controller responses over 1 + g + w,
						// where g was taken from slot 2 before this line.
						responses[2] /= (System.Numerics.Complex)1 + w;
						responses[1] = (Gpi + Gpo) * iCurrent * vSpectrum / ((System.Numerics.Complex)1 + g + w);
					} else
						responses[2] = null;
				}
			} else {
				// Single loop: the closed loop is derived from the open loop by the shared
				// routine.
				ComputeStandardClosedLoop(responses);
			}

			return responses;
		}

		/// <summary>
		/// Additive Position controller with additive Time Constants
		/// </summary>
		private sealed class AdditiveTimeConstantPositionController : PositionController {
			/// <summary>
			/// Read-only Kr, Tn, Tv and T1 registers, taken straight from the position controller's
			/// register tree.
			/// </summary>
			readonly ITamReadonlyRegister<float> _krRegister;
			readonly ITamReadonlyRegister<float> _tnRegister;
			readonly ITamReadonlyRegister<float> _tvRegister;
			readonly ITamReadonlyRegister<float> _t1Register;

			internal override IList<FilterRegisters> FilterRegisters { get; }

			/// <summary>
			/// Covers the four time-constant registers plus every biquad filter register gathered
			/// by InitializeFilterRegisters.
			/// </summary>
			internal override IRegisterSet Cache { get; }

			public AdditiveTimeConstantPositionController(TamAxis axis, RegisterComposite rootRegister, int index, Controller currentController)
				: base(axis, index, currentController) {
				_krRegister = (ITamReadonlyRegister<float>)rootRegister["Kr"];
				_tnRegister = (ITamReadonlyRegister<float>)rootRegister["Tn"];
				_tvRegister = (ITamReadonlyRegister<float>)rootRegister["Tv"];
				_t1Register = (ITamReadonlyRegister<float>)rootRegister["T1"];
				var registers = new List<ITamReadonlyRegister> {
					_krRegister,_tnRegister,_tvRegister,_t1Register
				};
				FilterRegisters = InitializeFilterRegisters(rootRegister, registers);
				Cache = new RegisterCache(registers);
			}

			#region Properties

			float Kr => GetValue(_krRegister);

			float Tv => GetValue(_tvRegister);

			float Tn => GetValue(_tnRegister);

			float T1 => GetValue(_t1Register);

			public override IEnumerable<IRegisterComponent> Registers {
				get {
					yield return _krRegister;
					yield return _tnRegister;
					yield return _tvRegister;
					yield return _t1Register;
				}
			}

			#endregion

			protected override TamMath.Vector GetFrequencyResponse(TamMath.Vector frequencies) {
				var I = GetIntegralFrequencyResponse(Tn, frequencies, out var z);

				// Lead-lag transmission: (s(T1 + Tv) + 1) / (sT1 + 1)
				var T1 = System.Math.Max(this.T1, 1e-8);
				// T1 is floored at 1e-8 s, so a zero T1 causes no division by zero. Each edge
				// frequency is 1/(2π·time constant): T1 = 1 ms and Tv = 4 ms give about 31.8 Hz
				// for the numerator and 159.2 Hz for the denominator.
				var edgeFrequencyNumerator = 1d / (2 * System.Math.PI) / (T1 + Tv);
				var edgeFrequencyDenominator = 1d / (2 * System.Math.PI) / T1;
				var transmissionPolynomial = FilterPolynomial.LeadLag1(edgeFrequencyNumerator, edgeFrequencyDenominator, CycleTime);
				var transmission = transmissionPolynomial.Apply(z);
				// Kr scales the sum of the integral and lead-lag branches, and the filters are
				// then cascaded on.
				var gr = Kr * (I + transmission);
				return ApplyFilterRegisters(gr, z);
			}

		}

		/// <summary>
		/// Additive Position controller with additive gains
		/// </summary>
		private sealed class AdditiveGainPositionController : PositionController, IBasePositionController {
			/// <summary>
			/// These gain registers are writable, so the derived views can store translated values
			/// in them.
			/// </summary>
			readonly ITamRegister<float> _kpRegister;
			readonly ITamRegister<float> _kiRegister;
			readonly ITamRegister<float> _kdRegister;
			readonly ITamRegister<float> _t1Register;

			internal override IList<FilterRegisters> FilterRegisters { get; }

			internal override IRegisterSet Cache { get; }

			public AdditiveGainPositionController(TamAxis axis, RegisterComposite rootRegister, int index, Controller currentController)
				: base(axis, index, currentController) {
				_kpRegister = (ITamRegister<float>)rootRegister["Kp"];
				_kiRegister = (ITamRegister<float>)rootRegister["Ki"];
				_kdRegister = (ITamRegister<float>)rootRegister["Kd"];
				_t1Register = (ITamRegister<float>)rootRegister["T1"];
				var registers = new List<ITamReadonlyRegister> {
					_kpRegister,_kiRegister,_kdRegister,_t1Register
				};
				FilterRegisters = InitializeFilterRegisters(rootRegister, registers);
				Cache = new RegisterCache(registers);
			}

			#region Properties

			float Kp => GetValue(_kpRegister);

			float Ki => GetValue(_kiRegister);

			float Kd => GetValue(_kdRegister);

			float T1 => GetValue(_t1Register);

			public override IEnumerable<IRegisterComponent> Registers {
				get {
					yield return _kpRegister;
					yield return _kiRegister;
					yield return _kdRegister;
					yield return _t1Register;
				}
			}

			#endregion

			#region Interface
			/// <summary>
			/// Presents these gains as a velocity PI controller whose Kr and Tn translate to and
			/// from Kp, Ki and Kd.
			/// </summary>
			Controller IBasePositionController.CreateVelocityController() {
				return new VelocityController(this);
			}

			/// <summary>
			/// Creates the nested time-constant view over these gains, not the outer controller
			/// class with the same name.
			/// </summary>
			Controller IBasePositionController.CreateAdditiveTimeConstantPositionController() {
				return new AdditiveTimeConstantPositionController(this);
			}
			#endregion

			protected override TamMath.Vector GetFrequencyResponse(TamMath.Vector frequencies) {
				const double Kt = 1;
				var I = GetIntegralFrequencyResponse(Kt, frequencies, out var z);

				// First order derivative:  sT1 / (sT1 + 1)
				var derivativePolynomial = FilterPolynomial.Dt1(T1, CycleTime);
				var derivative = derivativePolynomial.Apply(z);
				// Kp, Ki and Kd weight the proportional, integral and filtered derivative branches
				// independently before the filters are cascaded on.
				var gr = Kp + Ki * I + Kd * derivative;
				return ApplyFilterRegisters(gr, z);
			}

			/// <summary>
			/// Velocity PI controller
			/// </summary>		
			private sealed class VelocityController : DerivedPositionController<AdditiveGainPositionController> {
				/// <summary>
				/// Kr and Tn exist only in memory as DerivedRegisters; their values reach the drive
				/// only through the base gains.
				/// </summary>
				readonly ITamRegister<float> _krRegister;
				readonly ITamRegister<float> _tnRegister;
				/// <summary>
				/// False while the constructor builds the cache, so the Backward run at that point
				/// leaves a nonzero base Ki untouched. Any later Backward clears Ki.
				/// </summary>
				readonly bool _initialized;

				public VelocityController(AdditiveGainPositionController baseController)
					: base(baseController) {
					// The registers must exist before the cache is built, because building the
					// DerivedRegisterCache runs Backward, which sets them.
					_krRegister = new DerivedRegister(this, "Kr", "sA/" + baseController.GetPositionUnit());
					_tnRegister = new DerivedRegister(this, "Tn", "s");
					Cache = new DerivedRegisterCache(this, _krRegister, _tnRegister);
					_initialized = true;
				}

				#region Properties

				/// <summary>
				/// T1 is not translated: the base register is shown directly, and cache access to
				/// it is served by the base cache.
				/// </summary>
				ITamRegister<float> T1Register => BaseController._t1Register;

				public override IEnumerable<IRegisterComponent> Registers {
					get {
						yield return _krRegister;
						yield return _tnRegister;
						yield return T1Register;
					}
				}

				internal override IRegisterSet Cache { get; }

				#endregion

				#region Overrides

				/// <summary>
				/// Maps the PI pair onto the gains as Kd = Kr, Ki = 0 and Kp = Kr / Tn, with Kp = 0
				/// when Tn is 0. For example, Kr = 2 and Tn = 0.5 give Kd = 2 and Kp = 4.
				/// </summary>
				protected override void Forward(AdditiveGainPositionController b) {
					var kr = GetValue(_krRegister);
					var tn = GetValue(_tnRegister);
					b.SetValue(b._kdRegister, kr);
					b.SetValue(b._kiRegister, 0);
					b.SetValue(b._kpRegister, tn == 0 ? 0 : kr / tn);
				}

				/// <summary>
				/// Inverse of Forward: Kr = Kd, and Tn = Kd / Kp or 0 when Kp is 0. For example, Kd
				/// = 2 and Kp = 4 give back Kr = 2 and Tn = 0.5. Ki has no place in this view, so
				/// it is cleared once initialized.
				/// </summary>
				protected override void Backward(AdditiveGainPositionController b) {
					var kd = b.GetValue(b._kdRegister);
					var ki = b.GetValue(b._kiRegister);
					var kp = b.GetValue(b._kpRegister);
					if (ki != 0 && _initialized) {
						b.SetValue(b._kiRegister, 0);
					}
					SetValue(_krRegister, kd);
					SetValue(_tnRegister, kp == 0 ? 0 : kd / kp);
				}

				/// <summary>
				/// The closed loop is always formed the single-loop way here, whatever DualLoop
				/// holds.
				/// </summary>
				internal override TamMath.Vector[] GetResponses(BodeSpectrum spectrum) {
					var responses = ComputeControllerAndStandardOpenLoopResponses(spectrum);
					responses[0] /= spectrum.Frequencies * 2 * System.Math.PI * System.Numerics.Complex.ImaginaryOne; // Additional integration
					Controller.ComputeStandardClosedLoop(responses);
					return responses;
				}
				#endregion
			}

			/// <summary>
			/// Additive position controller with additive time constants accessed via old gain registers
			/// </summary>
			private sealed class AdditiveTimeConstantPositionController : DerivedPositionController<AdditiveGainPositionController> {
				/// <summary>
				/// Kr, Tn and Tv live only in memory; T1 is the base controller's register.
				/// </summary>
				readonly ITamRegister<float> _krRegister;
				readonly ITamRegister<float> _tnRegister;
				readonly ITamRegister<float> _tvRegister;

				public AdditiveTimeConstantPositionController(AdditiveGainPositionController baseController)
					: base(baseController) {
					_krRegister = new DerivedRegister(this, "Kr", "A/" + baseController.GetPositionUnit());
					_tnRegister = new DerivedRegister(this, "Tn", "s");
					_tvRegister = new DerivedRegister(this, "Tv", "s");
					Cache = new DerivedRegisterCache(this, _krRegister, _tnRegister, _tvRegister);
				}

				#region Properties

				ITamRegister<float> T1Register => BaseController._t1Register;

				public override IEnumerable<IRegisterComponent> Registers {
					get {
						yield return _krRegister;
						yield return _tnRegister;
						yield return _tvRegister;
						yield return T1Register;
					}
				}
				internal override IRegisterSet Cache { get; }

				#endregion

				#region Overrides

				/// <summary>
				/// Kp = Kr, Ki = Kr / Tn and Kd = Kr·Tv; for example, Kr = 2, Tn = 0.5 and Tv =
				/// 0.01 give Kp = 2, Ki = 4 and Kd = 0.02. Tn = 0 gives Ki = 0. With Kr = 0, 1 / Tn
				/// and Tv are stored as they are, so Backward can still recover them.
				/// </summary>
				protected override void Forward(AdditiveGainPositionController b) {
					var kr = GetValue(_krRegister);
					var tn = GetValue(_tnRegister);
					var tv = GetValue(_tvRegister);
					b.SetValue(b._kpRegister, kr);
					b.SetValue(b._kiRegister, tn == 0 ? 0 : kr == 0 ? 1 / tn : kr / tn);
					b.SetValue(b._kdRegister, kr == 0 ? tv : kr * tv);
				}

				/// <summary>
				/// Inverse of Forward: Kp = 2, Ki = 4 and Kd = 0.02 give Kr = 2, Tn = 0.5 and Tv =
				/// 0.01. With Kp = 0, Tn = 1 / Ki and Tv = Kd, matching the Kr = 0 case of Forward;
				/// Ki = 0 gives Tn = 0.
				/// </summary>
				protected override void Backward(AdditiveGainPositionController b) {
					var kd = b.GetValue(b._kdRegister);
					var ki = b.GetValue(b._kiRegister);
					var kp = b.GetValue(b._kpRegister);
					SetValue(_krRegister, kp);
					SetValue(_tnRegister, ki == 0 ? 0 : kp == 0 ? 1 / ki : kp / ki);
					SetValue(_tvRegister, kp == 0 ? kd : kd / kp);
				}
				#endregion
			}
		}

		/// <summary>
		/// Base for views that present a base controller through other registers. The frequency
		/// response, filters and DualLoop all come from the base, so both views describe the same
		/// controller, and values move between them only through Forward and Backward.
		/// </summary>
		private abstract class DerivedPositionController<TBaseController> : PositionController, IControllerTranslation
			where TBaseController : PositionController {
			protected abstract void Forward(TBaseController b);

			protected abstract void Backward(TBaseController b);

			#region Constructor
			public DerivedPositionController(TBaseController baseController)
				: base(baseController.Axis, baseController._index, baseController._currentController) {
				BaseController = baseController;
				// Copied once here, so a later assignment on the base controller is not carried
				// over to the view.
				OtherPositionController = baseController.OtherPositionController;
			}
			#endregion

			#region Properties

			protected TBaseController BaseController { get; }

			/// <summary>
			/// Stored only on the base, so setting DualLoop through either the view or the base
			/// changes both.
			/// </summary>
			internal sealed override bool DualLoop {
				get { return BaseController.DualLoop; }
				set { BaseController.DualLoop = value; }
			}

			#endregion

			#region Interface

			Controller IControllerTranslation.BaseController => BaseController;

			IRegisterSet IControllerTranslation.BaseCache => BaseController.Cache;

			/// <summary>
			/// Set while a translation runs. A nested Forward or Backward through the interface
			/// then returns without doing anything, for example when a DerivedRegister is read or
			/// written during a translation.
			/// </summary>
			bool _translating;

			/// <summary>
			/// When muteCache is true, the caches of this view and its base are muted for the call.
			/// The previous mute state is restored in finally, even if the translation throws.
			/// </summary>
			void IControllerTranslation.Forward(bool muteCache) {
				if (!_translating) {
					var oldMuteCache = MuteCache;
					if (muteCache) {
						MuteCache = true;
					}
					_translating = true;
					try {
						Forward(BaseController);
					} finally {
						_translating = false;
						MuteCache = oldMuteCache;
					}
				}
			}

			/// <summary>
			/// Same guard and mute handling as Forward, in the other direction.
			/// </summary>
			void IControllerTranslation.Backward(bool muteCache) {
				if (!_translating) {
					var oldMuteCache = MuteCache;
					if (muteCache) {
						MuteCache = true;
					}
					_translating = true;
					try {
						Backward(BaseController);
					} finally {
						_translating = false;
						MuteCache = oldMuteCache;
					}
				}
			}

			/// <summary>
			/// The flag stays set after this returns so the caller can finish its cache operation
			/// without re-entering translation. EndForwardNoCache clears it. On any exception it is
			/// cleared here because the caller's finally may never pair up.
			/// </summary>
			void IControllerTranslation.BeginForwardNoCache() {
				var oldMuteCache = MuteCache;
				MuteCache = true;
				_translating = true;
				try {
					Forward(BaseController);
				} catch {
					_translating = false;
					throw;
				} finally {
					MuteCache = oldMuteCache;
				}
			}

			/// <summary>
			/// Same flag lifecycle as BeginForwardNoCache: the caches are always muted while
			/// Backward runs, and the flag stays set until EndBackwardNoCache.
			/// </summary>
			void IControllerTranslation.BeginBackwardNoCache() {
				var oldMuteCache = MuteCache;
				MuteCache = true;
				_translating = true;
				try {
					Backward(BaseController);
				} catch {
					_translating = false;
					throw;
				} finally {
					MuteCache = oldMuteCache;
				}
			}

			/// <summary>
			/// Only clears the flag, because the mute state was already restored by
			/// BeginForwardNoCache.
			/// </summary>
			void IControllerTranslation.EndForwardNoCache() {
				_translating = false;
			}

			void IControllerTranslation.EndBackwardNoCache() {
				_translating = false;
			}

			#endregion

			/// <summary>
			/// The filters belong to the base controller, and the view reuses them.
			/// </summary>
			internal override IList<FilterRegisters> FilterRegisters => BaseController.FilterRegisters;

			/// <summary>
			/// Setting the mute state on a view also sets it on the base controller.
			/// </summary>
			internal override bool MuteCache {
				set {
					base.MuteCache = value;
					BaseController.MuteCache = value;
				}
			}

			/// <summary>
			/// The base response is used, so a view's Bode curves are those of the gains it
			/// translates to.
			/// </summary>
			protected override TamMath.Vector GetFrequencyResponse(TamMath.Vector frequencies) => BaseController.GetFrequencyResponse(frequencies);

			#region VirtualRegister

			/// <summary>
			/// An in-memory float register that stands in for a derived parameter. Most members
			/// throw NotSupportedException; name, unit, description, single size, value type, raw
			/// conversion, parsing with a format provider, and reading and writing work.
			/// </summary>
			protected sealed class DerivedRegister : ITamRegister<float> {
				readonly IControllerTranslation _translation;
				/// <summary>
				/// Holds the last value passed to Write; Read returns it after asking for a
				/// Backward translation.
				/// </summary>
				float _value;

				public DerivedRegister(IControllerTranslation translation, string name, string unit) {
					_translation = translation;
					Name = name;
					Unit = unit;
				}

				RegisterComposite IRegisterComponent.Parent => throw new System.NotSupportedException();

				uint IRegisterComponent.Size => throw new System.NotSupportedException();

				uint ISubscribable.Size => throw new System.NotSupportedException();

				uint IRegisterComponent.Offset => throw new System.NotSupportedException();

				uint ISubscribable.Offset => throw new System.NotSupportedException();

				uint IRegisterComponent.ShadowOffset => throw new System.NotSupportedException();

				/// <summary>
				/// Four bytes, the size of the float it holds.
				/// </summary>
				uint IRegisterComponent.SingleSize => 4;

				/// <summary>
				/// Not committable, and Commit itself throws.
				/// </summary>
				bool IRegisterComponent.IsCommittable => false;

				bool IRegisterComponent.IsArray => throw new System.NotSupportedException();

				bool IRegisterComponent.IsEnum => throw new System.NotSupportedException();

				RegisterAccess IRegisterComponent.Access => throw new System.NotSupportedException();

				bool IRegisterComponent.IsPersistent => throw new System.NotSupportedException();

				IEnumerable<RegisterTagAttribute> IRegisterComponent.Tags => throw new System.NotSupportedException();

				RegisterValueConverter IRegisterComponent.Converter { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }

				public string Unit { get; }

				string IRegisterComponent.Description => Name;

				uint IRegisterComponent.Padding => throw new System.NotSupportedException();

				ITamDevice ITamDeviceComponent.Device => throw new System.NotSupportedException();

				IRegisterParent ITamNode<IRegisterParent>.ParentNode => throw new System.NotSupportedException();

				ITamNodeComposite ITamNode.ParentNode => throw new System.NotSupportedException();

				TamNodeImage ITamNode.PredefinedImage => throw new System.NotSupportedException();

				Image ITamNode.CustomImage => throw new System.NotSupportedException();

				EditorBrowsableState ITamNode.BrowsableState => throw new System.NotSupportedException();

				object ITamNode.Tag { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }

				string ITamNode.DisplayName => Name;

				bool ITamNode.CanEditName => throw new System.NotSupportedException();

				public string Name { get; set; }

				string ITamNode.ShortDescription => throw new System.NotSupportedException();

				string ITamNode.ShortDescriptionOrName => throw new System.NotSupportedException();

				System.Uri ITamNode.Address => throw new System.NotSupportedException();

				TamStation ISubscribable.Station => throw new System.NotSupportedException();

				System.Type ISubscribable.ValueType => typeof(float);

				event System.EventHandler ITamNode.NameChanged {
					add => throw new System.NotSupportedException();
					remove => throw new System.NotSupportedException();
				}

				void IRegisterComponent.Commit() {
					throw new System.NotSupportedException();
				}

				void IRegisterComponent.Commit(string commitGroup) {
					throw new System.NotSupportedException();
				}

				/// <summary>
				/// Raw values are read as single-precision floats at the given index.
				/// </summary>
				object ITamReadonlyRegister.ConvertRawValue(int valueIndex, TriaLink.TamValue32[] value) {
					return value[valueIndex].AsSingle;
				}

				object ITamNode.CreateConfiguration(TamSerializer serializer) {
					throw new System.NotSupportedException();
				}

				RegisterComposite IRegisterComponent.FindAncestorArrayElement() {
					throw new System.NotSupportedException();
				}

				string[] IRegisterComponent.FindCommitGroups() {
					throw new System.NotSupportedException();
				}

				int IRegisterComponent.FindTagCount(object key) {
					throw new System.NotSupportedException();
				}

				int IRegisterComponent.FindTagCount(object key, object value) {
					throw new System.NotSupportedException();
				}

				IRegisterComponent IRegisterComponent.FindTaggedComponent(string key) {
					throw new System.NotSupportedException();
				}

				IRegisterComponent IRegisterComponent.FindTaggedComponent(string key, string value) {
					throw new System.NotSupportedException();
				}

				void IRegisterComponent.FindTaggedComponents(object key, ICollection<IRegisterComponent> foundComponents) {
					throw new System.NotSupportedException();
				}

				void IRegisterComponent.FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents) {
					throw new System.NotSupportedException();
				}

				ITamNode ITamNode.FindTamNode(System.Uri address) {
					throw new System.NotSupportedException();
				}

				System.Func<TriaLink.TamValue32[], TriaLink.TamValue32[], float> ITamReadonlyRegister<float>.GetTamValueConverter(int valueIndex, bool shrinkFloat40) {
					return (v, _) => v[valueIndex].AsSingle;
				}

				bool IRegisterComponent.IsDescendantOf(IRegisterComponent ancestor) {
					throw new System.NotSupportedException();
				}

				void ITamNode.Load(string path) {
					throw new System.NotSupportedException();
				}

				System.IConvertible ITamRegister.Parse(string value) {
					throw new System.NotSupportedException();
				}

				/// <summary>
				/// Parsing works only with a format provider; the single-argument overload throws.
				/// </summary>
				System.IConvertible ITamRegister.Parse(string value, System.IFormatProvider provider) => float.Parse(value, provider);

				/// <summary>
				/// Refreshes from the base gains first, with caches muted. Inside a running
				/// translation Backward does nothing, and the stored value is returned as it is.
				/// </summary>
				public float Read() {
					_translation.Backward(true);
					return _value;
				}

				object ITamReadonlyRegister.ReadAsObject() => Read();

				float ITamReadonlyRegister<float>.ReadShadow() {
					throw new System.NotSupportedException();
				}

				object ITamReadonlyRegister.ReadShadowAsObject() {
					throw new System.NotSupportedException();
				}

				void IRegisterComponent.Revert() {
					throw new System.NotSupportedException();
				}

				void ITamNode.Save(string path) {
					throw new System.NotSupportedException();
				}

				/// <summary>
				/// Stores the value first and then translates it into the base gains, muted; inside
				/// a running translation the forward step is skipped.
				/// </summary>
				public void Write(float value) {
					_value = value;
					_translation.Forward(true);
				}

				void ITamRegister.Write(string value) {
					throw new System.NotSupportedException();
				}

				/// <summary>
				/// Unboxing cast: value must be a boxed float, and any other boxed numeric type
				/// throws InvalidCastException.
				/// </summary>
				void ITamRegister.WriteFromObject(object value) {
					Write((float)value);
				}
			}
			#endregion
		}

		#region DerivedRegisterCache

		/// <summary>
		/// Cache for a derived view. Its own RegisterCache holds the derived registers, any other
		/// register goes to the base controller's cache, and a change to a derived value is
		/// translated into the base gains.
		/// </summary>
		private sealed class DerivedRegisterCache : IRegisterSet {
			readonly RegisterCache _mainCache;
			readonly IControllerTranslation _translation;

			public DerivedRegisterCache(IControllerTranslation translation, params ITamReadonlyRegister[] registers) {
				_translation = translation;
				// Backward runs with the flag held, so the derived registers hold values
				// translated from the base, and any Read of them while the RegisterCache is built
				// does not translate again.
				_translation.BeginBackwardNoCache();
				try {
					_mainCache = new RegisterCache(registers);
				} finally {
					_translation.EndBackwardNoCache();
				}
			}

			/// <summary>
			/// Registers outside the derived set, such as T1, are served by the base cache.
			/// </summary>
			public object this[ITamReadonlyRegister register] {
				get {
					return _mainCache.Contains(register)
						? _mainCache[register]
						: _translation.BaseCache[register];
				}
				set {
					if (_mainCache.Contains(register)) {
						_mainCache[register] = value;
						// Translates right after each change to a derived value, without
						// requesting a mute, so the base gains follow the derived values.
						_translation.Forward(false);
					} else {
						_translation.BaseCache[register] = value;
					}
				}
			}

			public void SetCache<T>(ITamRegister<T> register, T value) where T : struct, System.IConvertible {
				if (_mainCache.Contains(register)) {
					_mainCache.SetCache(register, value);
					_translation.Forward(false);
				} else {
					_translation.BaseCache.SetCache(register, value);
				}
			}

			public T GetCache<T>(ITamReadonlyRegister<T> register) where T : struct, System.IConvertible {
				return _mainCache.Contains(register)
					? _mainCache.GetCache(register)
					: _translation.BaseCache.GetCache(register);
			}

			/// <summary>
			/// Translates first, with the flag held so the derived registers' own Write does not
			/// translate again, and then writes the base cache so the translated gains are written
			/// as well.
			/// </summary>
			public void Write() {
				_translation.BeginForwardNoCache();
				try {
					_mainCache.Write();
				} finally {
					_translation.EndForwardNoCache();
				}
				_translation.BaseCache.Write();
			}

			/// <summary>
			/// Reverse order of Write: the base values are read first so that Backward translates
			/// current gains, and then the derived registers are read with the flag held.
			/// </summary>
			public void Read() {
				_translation.BaseCache.Read();
				_translation.BeginBackwardNoCache();
				try {
					_mainCache.Read();
				} finally {
					_translation.EndBackwardNoCache();
				}
			}
		}
		#endregion
	}
}
