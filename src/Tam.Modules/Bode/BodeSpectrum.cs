using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security;
using System.Text.RegularExpressions;
using NationalInstruments.UI;
using Melbenex.Acquisitions;
using Melbenex.IO;
using Melbenex.TamMath;
using Vector = Melbenex.TamMath.Vector;

namespace Melbenex.Bode {
    /// <summary>
    /// Encapsulates the results of a Bode test and provides access to the raw data.
    /// </summary>
    public class BodeSpectrum {
        /// <summary>
        /// Input amplitude for each frequency step, indexed like Frequencies.
        /// </summary>
        readonly Double[] _input;
        /// <summary>
        /// One complex vector per frequency response, each FrequencySteps long.
        /// </summary>
        readonly Vector[] _spectrum;
        Int32 _count;

        /// <summary>
        /// Takes the value after "maximum &lt;name&gt;: " up to the next space, matching the layout
        /// Save writes. A value in the invariant culture holds no spaces.
        /// </summary>
        static readonly Regex InputSignalRegex = new Regex("maximum [^:]+: (?<param>[^ ]+) ");
        /// <summary>
        /// The unanchored ".?." accepts the " = " that Save writes between the text and the value.
        /// </summary>
        static readonly Regex WaitAcquireRegex = new Regex("wait before acquire.?. (?<param>.+) s");
        const string MaxText = "maximum";
        const string WaitAcquireText = "wait before acquire";

        /// <summary>
        /// Used by Load; the Axis stays null, so Save and InvertSignIfNeeded need a spectrum built
        /// from an axis.
        /// </summary>
        BodeSpectrum(BodeParameters parameterization, Vector frequencies, Double[] input, params Vector[] spectrum) {
            Parameterization = parameterization;
            Frequencies = frequencies;
            // Loaded data is complete, so Count starts equal to the number of rows read.
            _count = frequencies.Length;
            _input = input;
            _spectrum = spectrum;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeSpectrum" /> class.
        /// </summary>
        /// <param name="axis">
        /// The axis this spectrum belongs to.
        /// The axis is expected to be already running.
        /// </param>
        /// <param name="parameterization">
        /// The parameters regarding the test.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="axis"/> is null or <paramref name="parameterization"/> is null.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", MessageId = "Spacing", Justification = "Not likely to happen.")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", MessageId = "FrequencySteps", Justification = "Not likely to happen.")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", MessageId = "FrequencyRange", Justification = "Not likely to happen.")]
        public BodeSpectrum(IBodeAxis axis, BodeParameters parameterization) {
            Axis = axis ?? throw new ArgumentNullException(nameof(axis));
            Parameterization = parameterization ?? throw new ArgumentNullException(nameof(parameterization));

            if (parameterization.Spacing == ScaleType.Logarithmic) {
                // LogarithmicSpace takes decade exponents, so the range must be positive. For
                // example, 20 to 10000 Hz gives exponents 1.301 to 4.
                Frequencies = Vector.LogarithmicSpace(
                    Math.Log10(parameterization.FrequencyRange.Minimum),
                    Math.Log10(parameterization.FrequencyRange.Maximum),
                    parameterization.FrequencySteps);
            }
            else {
                Frequencies = Vector.LinearSpace(
                    parameterization.FrequencyRange.Minimum,
                    parameterization.FrequencyRange.Maximum,
                    parameterization.FrequencySteps);
            }

            int n = axis.FrequencyResponses.Count;
            // Sized to the full step count; Count may later shrink below it.
            _input = new double[parameterization.FrequencySteps];
            _spectrum = new Vector[n];

            for (int i = 0; i < n; ++i)
                _spectrum[i] = new Vector(parameterization.FrequencySteps);
        }

        /// <summary>
        /// Gets or sets the number of valid frequencies steps in the spectrum.
        /// </summary>
        /// <remarks>
        /// This count can decrease when the acquisition is performed as no frequency steps are
        /// queued that are not below <see cref="BodyOptions.MaximumRate"/>.
        /// </remarks>
        public Int32 Count { get { return _count; } internal set { _count = value; } }

        public Int32 ResponseCount { get { return _spectrum.Length; } }

        /// <summary>
        /// Gets the axis this spectrum belongs to.
        /// </summary>
        public IBodeAxis Axis { get; }

        /// <summary>
        /// Gets the parameters of the bode acquisition that has yielded this spectrum.
        /// </summary>
        public BodeParameters Parameterization { get; }

        /// <summary>
        /// Gets the frequencies used in test signals.
        /// </summary>
        public Vector Frequencies { get; }

        /// <summary>
        /// Gets the filename of the file where this spectrum was serialized.
        /// Is null when the spectrum was not serialized from file or saved to file.
        /// </summary>
        public String FileName { get; private set; }

        #region Internals of Saving

        /// <summary>
        /// Changes the array in place. Log magnitudes of zero become NaN so that a plot shows a gap
        /// instead of negative infinity.
        /// </summary>
        static Double[] NegativeInfinityToNan(Double[] vector) {
            for (int i = 0; i < vector.Length; ++i)
                if (Double.IsNegativeInfinity(vector[i]))
                    vector[i] = Double.NaN;
            return vector;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "False positive")]
        void Save(StreamWriter writer) {
            // The writer's own culture is used, so the list separator matches the numbers: a comma
            // in the invariant culture.
            CultureInfo culture = writer.FormatProvider as CultureInfo ?? CultureInfo.CurrentCulture;
            string separator = culture.TextInfo.ListSeparator;

            IBodeAxis axis = Axis;
            BodeParameters pars = Parameterization;
            Double[] input = GetInput();

            IReadOnlyList<IVariableInfo> measuringPoints = axis.MeasuringPoints;
            int m = measuringPoints.Count;

            // Load expects this first line to hold the maxima and the wait time in this exact text
            // form.
            writer.Write("generated on {0} by {1}.Save. {2}. Parameterization: ", DateTime.Now, typeof(BodeSpectrum).Name, axis.LongCharacteristics);
            for (int i = 0; i < m; ++i) {
                IVariableInfo info = measuringPoints[i];
                // Written in the order of MeasuringPoints, which is how Load assigns them back by
                // index.
                writer.Write("{0} {1}: {2} {3}{4} ", MaxText, info.Name, pars.GetMeasuringPointMaximum(i), info.Unit, separator);
            }

            writer.WriteLine("{0} = {1} s", WaitAcquireText, pars.WaitBeforeAcquire.TotalSeconds);

            var stimulusInput = axis.Stimulus.Input;
            // Column layout: index, frequency, input, then a real and imaginary column for each
            // response. Load relies on this layout.
            writer.Write("index{0}frequency [Hz]{0}{1} [{2}]", separator, stimulusInput.Name, stimulusInput.Unit);
            foreach (var response in axis.FrequencyResponses) {
                object numeratorName = measuringPoints[response.NumeratorIndex].Name;
                object denominatorName = measuringPoints[response.DenominatorIndex].Name;
                writer.Write("{0}real({1}/{2}){0}imag({1}/{2})", separator, numeratorName, denominatorName);
            }
            writer.WriteLine();

            // Only the first Count rows are written, so UseUpperBlock must already have run on a
            // shortened spectrum.
            for (int i = 0; i < Count; ++i) {
                writer.Write("{0}{1}{2}{1}{3}", i, separator, GetFrequency(i), input[i]);

                for (int j = 0; j < _spectrum.Length; ++j) {
                    Complex value = _spectrum[j][i];
                    writer.Write("{0}{1}{0}{2}", separator, value.Real, value.Imaginary);
                }

                writer.WriteLine();
            }
        }

        static IEnumerable<Double> ReadMeasuringPointMaxima(String text, CultureInfo culture) {
            Match match = InputSignalRegex.Match(text);
            bool success;
            do {
                success = match.Success;
                if (success) {
                    // Parsed with the caller's culture, which must match the culture used when
                    // saving.
                    yield return Double.Parse(match.Groups["param"].Value, culture);
                    match = match.NextMatch();
                }
            } while (success);
        }

        static void ThrowSaveFailure(String fileName, Exception ex) {
            throw new BodeException(String.Format(CultureInfo.InvariantCulture, "Could not save bode spectrum to file {0}.", fileName), ex);
        }

        #endregion

        /// <summary>
        /// Cut off the lower frequencies when the acquisition has not yet begun there.
        /// This results only in beginnings that are already not optimal for analysis.
        /// </summary>
        /// <remarks>
        /// Let <c>count</c> = <see cref="Count"/> and
        /// let <c>number</c> = <see cref="BodeParameters"/>.<see cref="BodeParameters.FrequencySteps"/>.
        /// When <c>count</c> is less than <c>number</c>
        /// then the first <c>number</c>-<c>count</c> frequencies have been skipped.
        /// This method - if required - moves all valid frequencies to begin at index zero.
        /// </remarks>
        internal void UseUpperBlock() {
            int size = Parameterization.FrequencySteps;
            if (_count < size) {
                // Example: size 300 and count 280 move entries 20 to 299 down to 0 to 279. The
                // entries after count keep stale values.
                Array.Copy(_input, size - _count, _input, 0, _count);
                int n = size - _count;

                for (int i = 0; i < _spectrum.Length; ++i) {
                    Vector spec = _spectrum[i];
                    for (int j = 0; j < _count; ++j)
                        spec[j] = spec[n + j];
                }

                for (int i = 0; i < _count; ++i)
                    Frequencies[i] = Frequencies[n + i];
            }
        }

        internal static Double[][] GetMagnitudeAndPhase(Vector vector) {
            // Magnitude as a log value and phase unwrapped continuously, in degrees.
            var result = new[] { NegativeInfinityToNan(Vector.AbsLog(vector).AsReal()), Vector.AngleDegree(vector, UnwrapStyle.Continuous).AsReal() };

            for (int i = 0; i < result[0].Length; ++i) {
                // Where the magnitude is undefined, the phase is meaningless too.
                if (Double.IsNaN(result[0][i])) // set also phase to NaN
                    result[1][i] = Double.NaN;
            }

            return result;
        }

        /// <summary>
        /// Gets the input signal used to stimulate the axis while the identification of the spectrum.
        /// </summary>
        /// <returns>
        /// An array of input signals.
        /// </returns>
        public Double[] GetInput() {
            // Returns the internal array, so changes made by the caller change this spectrum.
            return _input;
        }

        /// <summary>
        /// Gets a spectrum of complex numbers where the <paramref name="index"/>'th response
        /// value is stored.
        /// </summary>
        /// <returns>
        /// An array of transfer function responses.
        /// </returns>
        public Complex[] GetSpectrum(int index) {
            if (index < 0 || index >= _spectrum.Length)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Goes through Vector's Complex[] conversion. The result holds all allocated steps,
            // not only Count.
            return (Complex[])_spectrum[index];
        }

        /// <summary>
        /// Returns an array of two arrays.
        /// The first array contains the log magnitude and the second the angle.
        /// The spectrum is selected by <paramref name="index"/>.
        /// </summary>
        /// <remarks>
        ///	<para>
        ///	The first index of the result specifies whether the magnitude or the angle is returned.
        ///	</para>
        ///	<list type="bullet">
        ///	<item><term>0</term><description>magnitude</description></item>
        ///	<item><term>1</term><description>angle</description></item>
        ///	</list>
        ///	<para>
        ///	The second index of the result is the actual value.
        /// </para>
        /// </remarks>
        public Double[][] GetMagnitudeAndPhase(int index) {
            if (index < 0 || index >= _spectrum.Length)
                throw new ArgumentOutOfRangeException(nameof(index));
            return GetMagnitudeAndPhase(_spectrum[index]);
        }

        /// <summary>
        /// Returns the <paramref name="index"/>'th frequency of the spectrum in Hertz.
        /// </summary>
        public Double GetFrequency(int index) {
            // The frequency retrieved is not supposed to contain an imaginary part.
            return Frequencies[index].Real;
        }

        /// <summary>
        /// Serialize the spectrum to a file.
        /// </summary>
        /// <exception cref="BodeException">
        /// Thrown when the file cannot be created because of security limitations
        /// or lack of privilege to the user.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "Saving doesn't need double arrays, only spectra.")]
        public void Save(String fileName) {
            try {
                // Always saved in the invariant culture, so Load with the invariant culture (also
                // used for a null culture) reads the file back.
                using (FormattingStreamWriter writer = new FormattingStreamWriter(fileName, CultureInfo.InvariantCulture))
                    Save(writer);
            }
            catch (SecurityException ex) {
                ThrowSaveFailure(fileName, ex);
            }
            catch (UnauthorizedAccessException ex) {
                ThrowSaveFailure(fileName, ex);
            }
            catch (IOException ex) {
                ThrowSaveFailure(fileName, ex);
            }

            // Reached only on success; every caught failure is rethrown as a BodeException.
            FileName = fileName;
        }

        /// <summary>
        /// Deserialize a spectrum from a file.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "False positive")]
        public static BodeSpectrum Load(String fileName, CultureInfo culture) {
            if (culture == null)
                culture = CultureInfo.InvariantCulture;

            // Each value is the text up to the next separator or the end of the line. The
            // separator goes into a character class without escaping.
            Regex valuePattern = new Regex(String.Format(CultureInfo.InvariantCulture, "(?<value>[^{0}]+)({0}|$)", culture.TextInfo.ListSeparator));

            using (StreamReader reader = new StreamReader(fileName)) {
                // read magical values
                string line = reader.ReadLine();
                // The number of maxima found in the first line decides the measuring point count.
                // Fewer than two makes the file incompatible.
                double[] maxima = ReadMeasuringPointMaxima(line, culture).ToArray();
                int resposeCount = maxima.Length;

                BodeParameters pars;
                try {
                    pars = new BodeParameters(resposeCount);
                }
                catch (ArgumentException ex) {
                    throw new FormatException("The file is incompatible.", ex);
                }

                for (int i = 0; i < resposeCount; ++i)
                    pars.SetMeasuringPointMaximum(i, maxima[i]);

                Match waitAcquireMatch = WaitAcquireRegex.Match(line);
                // A first line without the wait text leaves the group empty, and parsing then
                // throws FormatException.
                pars.WaitBeforeAcquire = TimeSpan.FromSeconds(Double.Parse(waitAcquireMatch.Groups["param"].Value, culture));

                // skip header
                reader.ReadLine();

                // read the data from file
                List<Double> frequencies = new List<Double>();
                List<Complex>[] spectrum = null;
                List<Double> input = new List<Double>();
                // Frequencies need not be sorted; the range covers the smallest and the largest
                // found.
                Double fmin = Double.MaxValue, fmax = Double.MinValue;

                while (!reader.EndOfStream) {
                    line = reader.ReadLine();
                    MatchCollection matches = valuePattern.Matches(line);

                    // Saved rows have index, frequency and input followed by pairs, an odd count.
                    // An even count is read as a row without the input column.
                    bool isT1 = matches.Count % 2 == 1; // superfluous input signal value at end of line
                    int startIndex = isT1 ? 3 : 2;

                    if (spectrum == null) {
                        // The first data row fixes the response count; shorter rows that follow
                        // are rejected.
                        int count = (matches.Count - startIndex) / 2;
                        if (count < 1)
                            throw new FormatException("The file is incompatible, maybe used semicolon instead of comma as delimiter.");

                        spectrum = Enumerable.Range(0, count).Select(_ => new List<Complex>()).ToArray();
                    }

                    // Longer rows are accepted and their extra values ignored.
                    if (matches.Count < startIndex + spectrum.Length * 2) {
                        if (String.IsNullOrWhiteSpace(line))
                            throw new FormatException("The file contains superfluous whitespace lines.");
                        throw new FormatException(FormattableString.Invariant($"The file contains unparsable line \"{line}\"."));
                    }

                    // the index must be an integer, but its value is not used
                    Int32.Parse(matches[0].Groups["value"].Value, culture);
                    // The response values below are parsed without AllowThousands, unlike the
                    // frequency and the input.
                    Double frequency = Double.Parse(matches[1].Groups["value"].Value, NumberStyles.Float | NumberStyles.AllowThousands, culture);
                    if (isT1)
                        input.Add(Double.Parse(matches[2].Groups["value"].Value, NumberStyles.Float | NumberStyles.AllowThousands, culture));

                    fmin = Math.Min(fmin, frequency);
                    fmax = Math.Max(fmax, frequency);

                    frequencies.Add(frequency);
                    for (int i = 0; i < spectrum.Length; ++i) {
                        int index = startIndex + i * 2;
                        spectrum[i].Add(new Complex(
                            Double.Parse(matches[index].Groups["value"].Value, culture),
                            Double.Parse(matches[index + 1].Groups["value"].Value, culture)));
                    }
                }

                // An empty data section leaves the range as MaxValue to MinValue and zero steps.
                pars.FrequencyRange = new NationalInstruments.UI.Range(fmin, fmax);
                pars.FrequencySteps = frequencies.Count;

                // make it logarithmic only when clearly not linear
                if (frequencies.Count > 2 && frequencies[2] - frequencies[1] * 2 + frequencies[0] > 0.00001)
                    pars.Spacing = ScaleType.Logarithmic;
                else
                    pars.Spacing = ScaleType.Linear;

                // The input array is empty for files without an input column.
                return new BodeSpectrum(pars, (Vector)frequencies.ToArray(), input.ToArray(), spectrum.Select(spect => new Vector(spect.ToArray())).ToArray()) { FileName = fileName };
            }
        }

        public void InvertSignIfNeeded() {
            // Negates in place, so calling this twice restores the original signs. Needs the axis,
            // so not for spectra from Load.
            for (var i = 0; i < _spectrum.Length; i++)
                if (Axis.FrequencyResponses[i].InvertSign)
                    _spectrum[i].Negate();
        }
    }
}
