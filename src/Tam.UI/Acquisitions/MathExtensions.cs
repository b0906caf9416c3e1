using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Threading.Tasks;
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;
using Microsoft.AppCenter.Crashes;
using Melbenex.Collections;
using Vector = Melbenex.TamMath.Vector;

namespace Melbenex.Acquisitions
{
    // what is the information a spectral analyzer shows?
    // 1. overall spectrum scaled in dB: we want energy over time, i.e.
    // P ≅ |Y(θ,k)|² · f₀/2π
    // P is power (W), θ is relative position (rad), k is angular wave number (rad/m), f₀ is fundamental spatial frequency (1/m) and Y is the continuous spectrum
    //
    // Starting from the common discrete spatial spectrum Y(θ, c / N r₆), where c = [0, ..., N / 2], r₆ is sample spacing (m),
    // we can compute the one-sided power spectral density for each frequency as
    // P(θ, c / N) = 2 * |Y(θ, c / N)|² / r₆ (1 / mrad)
    //
    // From that, the overall RMS number:
    // V_rms = √(∫_(I ∪ −I) |P(θ, c / N)|² dθ) ≅ √S₂ · 1.8545 / √(r₆ · N)
    //
    // 2. barchart with frequency buckets scaled in µm:
    // V_rms = √(∫_(I ∪ −I) |P(θ, c / N)|² dθ)

    static class MathExtensions
    {
        /// <summary>
        /// This wraps the amplitude spectrum of a regular time signal as a variable with a single
        /// segment. Its SamplingTime is the frequency step between bins.
        /// </summary>
        sealed class FftVariable : IVariable<double>
        {
            readonly IVariable<double> _timeBased;
            readonly double[] _data;

            FftVariable(double[] data, IVariable<double> timeBased)
            {
                // SamplingTime is divided by below, so a zero value would give an infinite step.
                if (timeBased.SamplingTime == default) throw new ArgumentException("Sampling time not set.", nameof(timeBased));
                if (data.Length == 0) throw new ArgumentException("No samples provided.", nameof(data));

                _timeBased = timeBased;
                _data = data;
                // This stores a frequency step, not a time. Data holds half the input length, so
                // 0.5 / (dt · data.Length) equals 1 / (dt · input length). For example, dt = 1 ms
                // with 1000 input samples gives 500 bins and a step of 0.5 / (0.001 · 500) = 1 Hz,
                // carried as a TimeSpan of 1 s.
                SamplingTime = TimeSpan.FromSeconds(.5 / (timeBased.SamplingTime.TotalSeconds * data.Length));
            }

            static double[] Forward(IVariable<double> timeBased)
            {
                // Irregular data has gaps, and the uniform frequency grid would not hold for it.
                if (!timeBased.IsRegular) throw new NotSupportedException("FFT from discontinuous data isn't supported.");
                var periodVariable = timeBased.ToArray();

                // We need at least two samples because of windowing.
                if (periodVariable.Length < 2) throw new NotSupportedException("FFT requires at least two samples.");

                // The mean is subtracted before windowing so that the DC part does not leak
                // through the window into the lowest bins.
                var average = periodVariable.Average();
                var window = Window.HammingPeriodic(periodVariable.Length);
                var buff = new Complex[periodVariable.Length];
                for (int i = 0; i < buff.Length; i++)
                    buff[i] = (periodVariable[i] - average) * window[i];

                Fourier.Forward(buff, FourierOptions.NoScaling);

                // Hamming window has power of ✳0.5398✳ = +20 * Math.Log10(✳0.5298✳) = 5.3535 dB
                // We normalize the amplitude spectral density which has a unit of √(1/Hz) independell of the fixed window length.
                // ASD = √PSD = √(2 * |RMS(S₁)*FFT(S₁)|² / L / (2 * π)) 
                double scale = 3.7149862545508583 / periodVariable.Length; // 2 * RMS(S₁) * √(2 * π) 
                // Only the first N / 2 bins are kept, rounded down for odd N, because the other
                // half mirrors them for real input.
                var spectrum = buff.Select(c => c.Magnitude * scale).Take(periodVariable.Length / 2).ToArray();
                // The mean was removed before the transform, so bin 0 holds only residue. Halving
                // it and adding the average puts the signal mean back as the DC value.
                spectrum[0] = spectrum[0] / 2 + average;
                return spectrum;
            }

            public static IVariable<double> Create(IVariable<double> timeBased)
            {
                if (timeBased == null) throw new ArgumentNullException(nameof(timeBased));
                // Empty input is returned unchanged, so the caller gets the time-based variable
                // back instead of a spectrum.
                if (timeBased.Count == 0) return timeBased;

                return new FftVariable(Forward(timeBased), timeBased);
            }

            public static async Task<IVariable<double>> CreateAsync(IVariable<double> timeBased)
            {
                if (timeBased == null) throw new ArgumentNullException(nameof(timeBased));
                if (timeBased.Count == 0) return timeBased;

                // The transform runs on a pool thread. Because of ConfigureAwait(false), the
                // wrapper is built off the caller's context.
                var data = await Task.Run(() => Forward(timeBased)).ConfigureAwait(false);
                return new FftVariable(data, timeBased);
            }

            public bool IsRegular => true;

            /// <summary>
            /// The data is regular, so the variable is its own single segment.
            /// </summary>
            public IEnumerable<IVariableSegment<double>> Segments
            {
                get
                {
                    yield return this;
                }
            }

            public IVariableInfo Info => _timeBased.Info;

            public int Count => _data.Length;

            public TimeSpan SamplingTime { get; }

            /// <summary>
            /// Spectra have no real start time, so both wrappers report the same fixed value.
            /// </summary>
            public DateTime StartTime => FrequencyBarFactory.SomeTime;

            /// <inheritdoc />
            public IEnumerator<double> GetEnumerator() => ((IEnumerable<double>)_data).GetEnumerator();

            /// <inheritdoc />
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _data.GetEnumerator();
        }

        /// <summary>
        /// This wraps the cumulative standard deviation over bandwidth. Element i is the square
        /// root of twice the integrated PSD from the first nonzero bin up to that bin's frequency.
        /// </summary>
        sealed class StandardDeviationVersusBandwithVariable : IVariable<double>
        {
            readonly IVariable<double> _timeBased;
            readonly double[] _data;

            StandardDeviationVersusBandwithVariable(double[] data, IVariable<double> timeBased)
            {
                _timeBased = timeBased;
                _data = data;
                SamplingTime = TimeSpan.FromSeconds(.5 / (timeBased.SamplingTime.TotalSeconds * data.Length));
            }

            /// <summary>
            /// Only for investigating the completly unexpected imaginary numbers
            /// </summary>
            /// <param name="timeBased"></param>
            static void SendSample(IVariable<double> timeBased)
            {
                try
                {
                    // The exception is thrown and caught here, rather than only constructed, so
                    // that it carries a stack trace when it is tracked.
                    throw new InvalidOperationException("STD(BW) produces unexpected imaginary values.");
                }
                catch (InvalidOperationException ex)
                {
                    // The "R" format with the invariant culture writes values that parse back to
                    // the same doubles, one per line, whatever the UI culture.
                    string ys = string.Join(Environment.NewLine, timeBased.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
                    byte[] data = Encoding.UTF8.GetBytes(ys);
                    byte[] zip;
                    using (var ms = new MemoryStream())
                    {
                        // leaveOpen keeps the stream usable after the archive is disposed.
                        // Disposing the archive writes the zip directory, which must happen before
                        // ms.ToArray.
                        using (var zipArchive = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true))
                        {
                            ZipArchiveEntry readmeEntry = zipArchive.CreateEntry("timeBased.csv");
                            using (Stream stream = readmeEntry.Open())
                            {
                                stream.Write(data, 0, data.Length);
                            }
                        }
                        zip = ms.ToArray();
                    }

                    // TrackError only records the report, and it runs inside the catch so the
                    // exception never reaches the caller.
                    Telemetry.Crashes.TrackError(ex, null, new[] { ErrorAttachmentLog.AttachmentWithBinary(zip, "timeBased.zip", "application/zip") });
                }
            }

            static double[] Forward(IVariable<double> timeBased)
            {
                double[] cumtrapz(double[] ar, double[] y)
                {
                    int n = ar.Length;
                    var result = new double[n];
                    // There is one trapezoid per pair of neighbouring points, which gives n - 1
                    // areas. The result starts at 0 and accumulates, so result[i] is the integral
                    // up to ar[i].
                    var areas = new double[n - 1];
                    for (int i = 1; i < n; i++)
                    {
                        areas[i - 1] = 0.5 * (ar[i] - ar[i - 1]) * (y[i - 1] + y[i]);
                    }

                    for (int i = 0; i < result.Length - 1; i++)
                    {
                        result[i + 1] = result[i] + areas[i];
                    }

                    return result;
                }

                if (!timeBased.IsRegular) throw new NotSupportedException("FFT from discontinuous data isn't supported.");
                
                var acceleration = timeBased.ToArray();

                // We need at least one sample.
                if (acceleration.Length == 0) throw new NotSupportedException("FFT requires some data.");

                // SamplingTime.Ticks counts 100 ns units, and there are 1e7 ticks per second, so
                // this is the sampling rate in Hz. For example, 1 ms is 10000 ticks, giving 1000
                // Hz.
                double samplingFrequency = 1_000_000_0D / timeBased.SamplingTime.Ticks;
                var average = acceleration.Average();
                var window = Window.HammingPeriodic(acceleration.Length);
                var buff = new Complex[acceleration.Length];
                for (int i = 0; i < buff.Length; i++)
                    buff[i] = (acceleration[i] - average) * window[i];

                Fourier.Forward(buff, FourierOptions.NoScaling);

                // Σw and Σw² of the window are needed for the PSD normalisation that follows.
                double sum = 0, sumSqr = 0;
                for (int i = 0; i < window.Length; i++)
                {
                    double value = window[i];
                    sum += value;
                    sumSqr += value * value; ;
                }

                double sumSqrSqr = sum * sum;
                // The product epsilon · sumSqrSqr reduces to samplingFrequency · Σw², so the
                // division below scales the squared spectrum by the sampling rate and the window
                // power.
                double epsilon = samplingFrequency * (sumSqr / sumSqrSqr);

                // Hamming window has power of ✳0.5298✳ = +20 * Math.Log10(✳0.5298✳) = 5.3535 dB
                // We compute the amplitude spectral density (ASD) which has a unit of √(1/Hz), independent of the fixed window length and avg. of window size.
                // ASD = √PSD = √(2 * |FFT(S₁)|² / L / (2 * π)) 
                for (int i = 0; i < buff.Length; i++)
                {
                    // Multiplying a value by its conjugate gives |X|² with a zero imaginary part,
                    // so only Real is read later.
                    buff[i] = buff[i] * Complex.Conjugate(buff[i]) / (epsilon * sumSqrSqr);
                }

                // The grid has buff.Length points and includes both 0 and samplingFrequency.
                var frq = (double[])Vector.LinearSpace(0, samplingFrequency, buff.Length);

                // The spectral moments (right hand side) are easier to compute and more precise as variable.
                // The disadvantage is that each sample has the same weight independent of the sequences length
                // see https://stackoverflow.com/questions/18709683/weighted-standard-deviation-in-numpy
                //
                // m_n = Σ^N-1_(x = 0) (f(x)^n P(x) Δx)
                // S² = Σ^N-1_(x = 0) ((f(x) - f₀)² P(x) Δx)

                // Just compute for frequencies below nyqist
                double fNyqist = samplingFrequency / 2;
                // Skip(1) drops the zero-frequency bin, whose content was removed with the mean.
                var idxToKeep = frq.Select((fr, i) => (fr, i)).Where(t => t.fr <= fNyqist).Skip(1).Select(t => t.i); // i ∈ [0, n / 2 + 1], except for the zero idx.

                frq = idxToKeep.Select(i => frq[i]).ToArray();
                double[] bxy = idxToKeep.Select(i => buff[i].Real).ToArray();

                // S₂/mrad
                var s2 = 2 * (Vector)cumtrapz(frq, bxy) ^ 0.5;
                // The cumulative sum of nonnegative |X|² values should give only real square
                // roots. A complex result is reported with the raw samples and then replaced by
                // its magnitude, so the caller still gets data.
                if (s2.IsReal) return s2.AsReal();

                SendSample(timeBased);
                return (double[])Vector.Abs(s2);
            }

            public static IVariable<double> Create(IVariable<double> timeBased)
            {
                if (timeBased == null) throw new ArgumentNullException(nameof(timeBased));
                if (timeBased.Count == 0) return timeBased;

                return new StandardDeviationVersusBandwithVariable(Forward(timeBased), timeBased);
            }

            public static async Task<IVariable<double>> CreateAsync(IVariable<double> timeBased)
            {
                if (timeBased == null) throw new ArgumentNullException(nameof(timeBased));
                if (timeBased.Count == 0) return timeBased;

                var data = await Task.Run(() => Forward(timeBased)).ConfigureAwait(false);
                return new StandardDeviationVersusBandwithVariable(data, timeBased);
            }

            public bool IsRegular => true;

            public IEnumerable<IVariableSegment<double>> Segments
            {
                get
                {
                    yield return this;
                }
            }

            public IVariableInfo Info => _timeBased.Info;

            public int Count => _data.Length;

            public TimeSpan SamplingTime { get; }

            public DateTime StartTime => FrequencyBarFactory.SomeTime;

            /// <inheritdoc />
            public IEnumerator<double> GetEnumerator() => ((IEnumerable<double>)_data).GetEnumerator();

            /// <inheritdoc />
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _data.GetEnumerator();
        }

        /// <summary>
        /// Amplitude spectrum of non segmented data
        /// </summary>
        /// <param name="variable"></param>
        /// <returns>Double variable</returns>
        public static IVariable<double> Fft(this IVariable<double> variable) => FftVariable.Create(variable);

        /// <summary>
        /// Amplitude spectrum of non segmented data
        /// </summary>
        /// <param name="variable"></param>
        /// <returns>Double variable asynchron</returns>
        public static async Task<IVariable<double>> FftAsync(this IVariable<double> variable) => await FftVariable.CreateAsync(variable).ConfigureAwait(false);

        /// <summary>
        /// Integrated spectral power.
        /// </summary>
        /// <remarks>Don't forget to average the squared signal before... STD(BW) = √(AVG({S}²))</remarks>
        /// <param name="variable"></param>
        /// <returns>Equals a STD(BW) analyzer reading in mm</returns>
        public static async Task<IVariable<double>> StandardDeviationVersusBandwithAsync(this IVariable<double> variable) => await StandardDeviationVersusBandwithVariable.CreateAsync(variable).ConfigureAwait(false);
    }
}
