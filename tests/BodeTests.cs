/*
 * Runs a Bode sweep through BodeLogic against an axis whose acquisition synthesizes the
 * steady-state response of a first-order low pass. IssueCommand stores the commanded frequency and
 * amplitude in LowPassAxis fields, and Acquire reads them to build an input sine and the filtered
 * output sine, so each acquisition reflects the last command. The tests check the measured
 * spectrum against LowPass at each swept frequency, and check that the recorded input never
 * exceeds amplitude 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using Melbenex.Acquisitions;
using Melbenex.Bode;
using Melbenex.Bode.Configuration;
using NationalInstruments.UI;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>
	/// A Bode measurement through the tuning tools' own logic, on an axis whose plant is a first-order low pass
	/// with its corner at 100 Hz, sampled at 62.5 µs: the measured response must be that of the filter.
	/// </summary>
	public class BodeTests {
		const double Corner = 100, SamplingSeconds = 62.5e-6;
		/// <summary>
		/// 62.5e-6 s × 10^7 ticks/s is 625 ticks; rounding keeps a product that lands a hair under
		/// 625 in double arithmetic from truncating to 624 in the cast.
		/// </summary>
		static readonly TimeSpan Sampling = TimeSpan.FromTicks((long)Math.Round(SamplingSeconds * TimeSpan.TicksPerSecond));

		/// <summary>
		/// H(f) = 1 / (1 + j·f/fc): at f = 100 Hz this is 1/(1+j), with magnitude 1/√2 (−3.01 dB)
		/// and phase −45°.
		/// </summary>
		static Complex LowPass(double frequency) => 1 / new Complex(1, frequency / Corner);

		[Fact]
		public void MeasuresTheFrequencyResponseOfALowPass() {
			// Five logarithmic points from 10 to 1000 Hz put the middle one at 100 Hz, the corner,
			// which the last assertion checks.
			var parameters = new BodeParameters(new[] { 1.0, 1.0 }, new Range(10, 1000), 5, ScaleType.Logarithmic, TimeSpan.Zero);
			BodeSpectrum spectrum;
			using (var logic = new BodeLogic()) {
				spectrum = logic.GetBodeSpectrum(new LowPassAxis(), parameters);
			}
			Assert.Equal(5, spectrum.Count);
			var response = spectrum.GetSpectrum(0);
			for (var i = 0; i < spectrum.Count; i++) {
				var expected = LowPass(spectrum.Frequencies[i].Real);
				// Tolerances: ±0.05 dB in magnitude and ±0.5° in phase against the analytic
				// filter.
				Assert.InRange(20 * Math.Log10(response[i].Magnitude / expected.Magnitude), -0.05, 0.05);
				Assert.InRange((response[i].Phase - expected.Phase) * 180 / Math.PI, -0.5, 0.5);
			}
			// 20·log10(1/√2) = −3.0103, which matches −3.01 to two decimals.
			Assert.Equal(-3.01, 20 * Math.Log10(response[2].Magnitude), 2);
		}

		/// <summary>A response that stays below the limits even at the stimulus' default amplitude: the sweep must not drive the axis harder.</summary>
		[Fact]
		public void NeverStimulatesAboveTheDefaultAmplitude() {
			// The first array is 100 instead of 1, yet the recorded input amplitudes must stay
			// within 0 to 1.0.
			var parameters = new BodeParameters(new[] { 100.0, 100.0 }, new Range(10, 1000), 2, ScaleType.Logarithmic, TimeSpan.Zero);
			using (var logic = new BodeLogic()) {
				var spectrum = logic.GetBodeSpectrum(new LowPassAxis(), parameters);
				Assert.Equal(2, spectrum.Count);
				Assert.All(spectrum.GetInput(), amplitude => Assert.InRange(amplitude, 0, 1.0));
			}
		}

		sealed class Info : IVariableInfo {
			public Info(string name) { Name = name; }
			public object Name { get; }
			public object Unit => "A";
			public Uri Address => null;
		}

		/// <summary>A regular recording of samples, as the drive delivers it.</summary>
		sealed class Recording : IVariable<double>, ISegmentedVariable<IVariableSegment<double>> {
			readonly double[] _values;
			public Recording(IVariableInfo info, double[] values) { Info = info; _values = values; }
			public IVariableInfo Info { get; }
			public int Count => _values.Length;
			public TimeSpan SamplingTime => Sampling;
			public DateTime StartTime => DateTime.MinValue;
			public bool IsRegular => true;
			/// <summary>
			/// The recording is regular, so it is its own single segment.
			/// </summary>
			public IEnumerable<IVariableSegment<double>> Segments { get { yield return this; } }
			public IEnumerator<double> GetEnumerator() => ((IEnumerable<double>)_values).GetEnumerator();
			IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		}

		/// <summary>Stands for a measuring point in the response definition.</summary>
		sealed class MeasuringPoint : IVariable {
			public MeasuringPoint(IVariableInfo info) { Info = info; }
			public IVariableInfo Info { get; }
			public int Count => 0;
			public TimeSpan SamplingTime => TimeSpan.Zero;
			public DateTime StartTime => DateTime.MinValue;
			public IEnumerator GetEnumerator() => Enumerable.Empty<double>().GetEnumerator();
		}

		/// <summary>The axis: its test signal drives the low pass; the acquisition records input and output.</summary>
		sealed class LowPassAxis : IBodeAxis, ITestSignalEmitter {
			double _frequency, _amplitude;
			readonly IVariableInfo _input = new Info("input"), _output = new Info("output");

			public LowPassAxis() {
				var input = new MeasuringPoint(_input);
				MeasuringPoints = new[] { _input, _output };
				// The response is output over input, and its denominator is the same
				// MeasuringPoint instance the stimulus uses.
				FrequencyResponses = new[] { new FrequencyResponseInfo(new MeasuringPoint(_output), input, 1, 0, false, "output/input", Color.Red, 1f) };
				Stimulus = new StimulusInfo(_input, 1.0, input);
				DefaultParameters = new BodeParameters(2);
			}

			public MeasurementMethod MeasurementMethod { get; set; }
			public IReadOnlyList<IVariableInfo> MeasuringPoints { get; }
			public IReadOnlyList<FrequencyResponseInfo> FrequencyResponses { get; }
			public StimulusInfo Stimulus { get; }
			public TimeSpan SamplingTime => Sampling;
			public ushort FrameCountResolution => 1;
			/// <summary>
			/// With a resolution of 1, a frame count period equal to the sampling period makes one
			/// frame per sample.
			/// </summary>
			public float FrameCountPeriod => (float)SamplingSeconds;
			public BodeParameters DefaultParameters { get; }
			public BodeParameters MaximumParameters => DefaultParameters;
			public BodeParameters MinimumParameters => DefaultParameters;
			public object ShortCharacteristics => null;
			public object LongCharacteristics => null;
			public void Prepare() { }
			public IAcquisition<IVariable<double>> CreateAcquisition() => new Acquisition(this);
			public ITestSignalEmitter CreateTestSignalEmitter() => this;
			public void IssueCommand(TestSignalParameters parameters) { _frequency = parameters.Frequency; _amplitude = parameters.Amplitude; }
			public void ThrowError(string errorMessage = null, Exception innerException = null) {
				// Throws only when a message is given; a null or empty message returns without
				// effect.
				if (!string.IsNullOrEmpty(errorMessage)) throw new BodeException(errorMessage, innerException);
			}
			public void Tidy() { }
			public void Sleep(TimeSpan timeSpan) { }
			public void AbortRequests() { }
			public void Dispose() { }

			sealed class Acquisition : List<IVariable<double>>, IAcquisition<IVariable<double>> {
				readonly LowPassAxis _axis;
				/// <summary>
				/// Two null slots let Acquire assign index 0 (input) and index 1 (output) through
				/// the indexer, which would throw on an empty list.
				/// </summary>
				public Acquisition(LowPassAxis axis) { _axis = axis; Add(null); Add(null); }
				public bool Acquire(TimeSpan duration) {
					// Rounds up so the recording covers the whole duration: for example, 1.01 ms /
					// 62.5 µs = 16.16, which gives 17 samples.
					var count = (int)Math.Ceiling(duration.TotalSeconds / SamplingSeconds);
					var filter = LowPass(_axis._frequency);
					var angles = Enumerable.Range(0, count).Select(k => 2 * Math.PI * _axis._frequency * k * SamplingSeconds).ToArray();
					this[0] = new Recording(_axis._input, angles.Select(w => _axis._amplitude * Math.Sin(w)).ToArray());
					// The output is the input scaled by |H| and shifted by arg H at the commanded
					// frequency: the filter's steady state, with no start-up transient.
					this[1] = new Recording(_axis._output, angles.Select(w => _axis._amplitude * filter.Magnitude * Math.Sin(w + filter.Phase)).ToArray());
					return true;
				}
				public void Disable() { }
				public void Dispose() { }
			}
		}
	}
}
