using System;
using System.Diagnostics.CodeAnalysis;
using NationalInstruments.UI;
using Melbenex.Tam.Modules;

namespace Melbenex.Bode {
    /// <summary>
    /// Describes, how to determine a bode spectrum.
    /// </summary>
    public class BodeParameters : ICloneable {
        /// <summary>
        /// A tiny non-zero amplitude, used as the minimum maximum for each measuring point.
        /// </summary>
        internal const double SMALL = 1e-7;
        double[] _measuringPointMaxima;
        /// <summary>
        /// One flag per measuring point, parallel to the maxima array. All flags start false.
        /// </summary>
        bool[] _useDefaultMaximumForIncrementCalculation;

        /// <summary>
        /// Initialize an instance of <see cref="BodeParameters"/> with a number
        /// of measuring points given.
        /// </summary>
        /// <param name="measuringPointCount">
        /// Natural number of measuring point.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///	<para>
        ///	<paramref name="measuringPointCount"/> is less than two.
        ///	</para>
        /// </exception>
        public BodeParameters(Int32 measuringPointCount) {
            // Two points are needed, because each frequency response relates a numerator point to
            // a denominator point.
            if (measuringPointCount < 2)
                throw new ArgumentOutOfRangeException(nameof(measuringPointCount), measuringPointCount, "Expected at least two measuring points.");

            _measuringPointMaxima = new Double[measuringPointCount];
            _useDefaultMaximumForIncrementCalculation = new Boolean[measuringPointCount];

            // Set reference values.
            FrequencyRange = new Range(20, 10000);
            // Defaults: 300 steps from 20 Hz to 10 kHz, logarithmically spaced, with 0.1 s
            // settling time.
            FrequencySteps = 300;
            WaitBeforeAcquire = TimeSpan.FromSeconds(0.1);
            Spacing = ScaleType.Logarithmic;
        }

        /// <summary>
        /// Initializes an instance of <see cref="BodeParameters"/>.
        /// </summary>
        /// <param name="measuringPointMaxima">
        /// List of maximum test signal amplitudes for each measuring point.
        /// </param>
        /// <param name="frequencyRange">
        /// Frequency range to test in Hertz.
        /// </param>
        /// <param name="frequencySteps">
        /// Number of frequencies steps.
        /// </param>
        /// <param name="spacing">
        /// Linear or logarithmic spaced frequencies are used for testing.
        /// </param>
        /// <param name="waitBeforeAcquire">
        /// Amount of time between the start of the test signal and the begin
        /// of acquisition.
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///	<paramref name="measuringPointMaxima"/> is <see langword="null"/>.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        ///	<para>
        ///	<paramref name="measuringPointMaxima"/> has less than two entries.
        ///	</para>
        /// </exception>       
        public BodeParameters(Double[] measuringPointMaxima, Range frequencyRange, Int32 frequencySteps, ScaleType spacing, TimeSpan waitBeforeAcquire) {
            if (measuringPointMaxima == null)
                throw new ArgumentNullException(nameof(measuringPointMaxima));
            if (measuringPointMaxima.Length < 2)
                throw new ArgumentOutOfRangeException(nameof(measuringPointMaxima), "Expected at least two measuring points.");

            // The caller's array is kept, not copied, so later changes to it also change these
            // parameters.
            _measuringPointMaxima = measuringPointMaxima;
            _useDefaultMaximumForIncrementCalculation = new bool[measuringPointMaxima.Length];
            // The range and step count are taken without validation.
            FrequencyRange = frequencyRange;
            FrequencySteps = frequencySteps;
            Spacing = spacing;
            WaitBeforeAcquire = waitBeforeAcquire;
        }

        /// <summary>
        /// Gets or sets the test signal frequency range.
        /// </summary>
        /// <value>
        /// Frequency range in Hertz.
        /// </value>
        /// <remarks>
        /// The final bode spectrum will consist of <see cref="FrequencySteps"/> data points
        /// with minimum of the test signal frequency range and maximum.
        /// </remarks>
        public Range FrequencyRange { get; set; }

        /// <summary>
        /// Gets or sets the number of test signal frequency steps.
        /// </summary>
        /// <value>
        /// number of test signal frequency steps.
        /// </value>
        /// <remarks>
        /// Higher numbers will lead to better resolution and thus better accuracy
        /// however measurement takes loner.
        /// </remarks>
        public Int32 FrequencySteps { get; set; }

        /// <summary>
        /// Gets or sets the time to wait after start of test signal generation till
        /// acquisition starts.
        /// </summary>
        /// <value>
        /// Time to wait.
        /// </value>
        /// <remarks>
        /// The acquistion of position signals requires that position is more or less steady
        /// to avoid sportious share responses.
        /// </remarks>
        public TimeSpan WaitBeforeAcquire { get; set; }

        /// <summary>
        /// Gets or sets the spacing.
        /// </summary>
        /// <value>
        /// The type of the spacing.
        /// </value>
        /// <remarks>
        /// - <see cref="NationalInstruments.UI.ScaleType.Linear"/> for linearily spaced frequencies, or
        ///	- <see cref="NationalInstruments.UI.ScaleType.Logarithmic"/> for logarithically spaced frequencies.
        /// </remarks>
        public ScaleType Spacing { get; set; }

        /// <summary>
        /// Returns a new <see cref="BodeParameters"/> instance that is configured with the most
        /// minimal values accepted.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="BodeParameters"/> that is configured with
        /// the most minimal values accepted.
        /// </returns>
        /// <remarks>
        /// Usefull for testing and debugging.
        /// </remarks>
        internal static BodeParameters GetMinimum(Int32 measuringPointCount) {
            // Two steps over 0.2 to 2 Hz with no wait: the smallest sweep the parameters allow.
            BodeParameters pars = new BodeParameters(measuringPointCount) {
                FrequencyRange = new Range(0.2, 2),
                FrequencySteps = 2,
                WaitBeforeAcquire = TimeSpan.Zero
            };

            for (int i = 0; i < measuringPointCount; ++i)
                pars.SetMeasuringPointMaximum(i, SMALL);

            return pars;
        }

        /// <summary>
        /// Returns a new <see cref="BodeParameters"/> instance that is configured with the most
        /// extreme values that are accepted.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="BodeParameters"/> that is configured with
        /// the most extreme values accepted.
        /// </returns>
        /// <remarks>
        /// Usefull for testing and debugging.
        /// </remarks>
        internal static BodeParameters GetMaximum(Int32 measuringPointCount) {
            // Keeps the default 20 Hz to 10 kHz range and raises the steps to 100000 and the wait
            // to 10 s.
            return new BodeParameters(measuringPointCount) {
                FrequencySteps = 100000,
                WaitBeforeAcquire = TimeSpan.FromSeconds(10)
            };
        }

        /// <summary>
        /// Sets the maximum amplitude of the test signal at the specified measuring point.
        /// </summary>
        public void SetMeasuringPointMaximum(int measuringPointIndex, double value) {
            if (measuringPointIndex < 0 || measuringPointIndex >= _measuringPointMaxima.Length)
                throw new ArgumentOutOfRangeException(nameof(measuringPointIndex), measuringPointIndex, "Measuring point with specified index does not exist.");

            _measuringPointMaxima[measuringPointIndex] = value;
        }

        public Double GetMeasuringPointMaximum(Int32 measuringPointIndex) {
            if (measuringPointIndex < 0 || measuringPointIndex >= _measuringPointMaxima.Length)
                throw new ArgumentOutOfRangeException(nameof(measuringPointIndex), measuringPointIndex, "Measuring point with specified index does not exist.");
            return _measuringPointMaxima[measuringPointIndex];
        }

        public void SetUseDefaultMaximumForIncrementCalculation(Int32 measuringPointIndex, Boolean value) {
            if (measuringPointIndex < 0 || measuringPointIndex >= _useDefaultMaximumForIncrementCalculation.Length)
                throw new ArgumentOutOfRangeException(nameof(measuringPointIndex), measuringPointIndex, "Measuring point with specified index does not exist.");

            _useDefaultMaximumForIncrementCalculation[measuringPointIndex] = value;
        }

        public Boolean GetUseDefaultMaximumForIncrementCalculation(Int32 measuringPointIndex) {
            if (measuringPointIndex < 0 || measuringPointIndex >= _useDefaultMaximumForIncrementCalculation.Length)
                throw new ArgumentOutOfRangeException(nameof(measuringPointIndex), measuringPointIndex, "Measuring point with specified index does not exist.");
            return _useDefaultMaximumForIncrementCalculation[measuringPointIndex];
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Clone", Justification = "MemberwiseClone never returns null")]
        public object Clone() {
            // MemberwiseClone shares the arrays, so each one is copied so that setters on the
            // clone leave the original untouched. Range is shared as it is.
            var that = (BodeParameters)MemberwiseClone();

            that._measuringPointMaxima = new double[_measuringPointMaxima.Length];
            _measuringPointMaxima.CopyTo(that._measuringPointMaxima, 0);

            // Both arrays always have the same length, so the maxima length sizes this one too.
            that._useDefaultMaximumForIncrementCalculation = new bool[_measuringPointMaxima.Length];
            _useDefaultMaximumForIncrementCalculation.CopyTo(that._useDefaultMaximumForIncrementCalculation, 0);

            return that;
        }
    }
}
