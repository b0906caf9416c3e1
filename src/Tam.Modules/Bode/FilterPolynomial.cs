/*
 * Builds first- and second-order discrete transfer functions as numerator and denominator
 * coefficient vectors from frequency, damping and time-constant parameters, then evaluates their
 * ratio over a vector of values. GetFilter picks a builder by FilterType, and Apply evaluates both
 * polynomials at the same values and divides them. Coefficients run from the highest power down to
 * the constant, and every denominator starts with 1. The second-order builders share RealComplex
 * for their pole pair, and each builder except Bandpass2 scales its numerator to fix the ratio at
 * the value 1 or at e^0.001.
 */
#region Imports

using System;
using Melbenex.Tam.Registers;
using Melbenex.TamMath;

#endregion

namespace Melbenex.Bode {

    /// <summary>
    /// A ratio of filter polynomials.
    /// </summary>
    struct FilterPolynomial {

        #region Fields

        /// <summary>
        /// Coefficient vectors, highest power first; both are evaluated by ApplyPolynomial over the
        /// same values.
        /// </summary>
        private readonly Vector _numerator, _denominator;
        #endregion

        #region Construction

        internal FilterPolynomial(Vector numerator, Vector denominator) {
            _numerator = numerator;
            _denominator = denominator;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the coefficients of x² + a1·x + a2 for a damped pole pair. D &gt; 1 uses cosh
        /// (real poles), otherwise cos. At D = 1 the root term is 0, so a1 = -2·e^(-wgTs). For
        /// example, D = 0 and wgTs = π/2 give a1 = 0 and a2 = 1.
        /// </summary>
        private static void RealComplex(double D, double wgTs, out double a1, out double a2) {
            var Schwingung = wgTs * Math.Sqrt(Math.Abs(D * D - 1d));
            var expTerm = Math.Exp(-wgTs * D);
            if (D > 1d)
                a1 = -2d * expTerm * Math.Cosh(Schwingung);
            else
                a1 = -2d * expTerm * Math.Cos(Schwingung);

            a2 = expTerm * expTerm;
        }

        /// <summary>
        /// Coefficient j multiplies data raised to m-j-1, so [1, a1, a2] evaluates x² + a1·x + a2
        /// for each element.
        /// </summary>
        private static Vector ApplyPolynomial(Vector polynomial, Vector data) {
            var m = polynomial.Length;
            var result = new Vector(data.Length);
            for (var j = 0; j < m; j++)
                result += polynomial[j] * (data ^ (m - j - 1));
            return result;
        }

        /// <summary>
        /// At the value 1, the numerator 1-e and the denominator 1-e match, giving a ratio of 1. A
        /// zero frequency makes e = 1, so both become 0.
        /// </summary>
        private static FilterPolynomial Lowpass1(double frequencyDenominator, double timeConstant) {
            var factor = 2 * Math.PI * frequencyDenominator;
            var expTerm = Math.Exp(-factor * timeConstant);
            return new FilterPolynomial(
                numerator: 1.0 - expTerm,
                denominator: new Vector(1.0, -expTerm)
            );
        }

        /// <summary>
        /// The numerator tmp·(x-1) is zero at x = 1. At x = e^0.001 the (e^0.001 - 1) factor
        /// cancels, leaving a ratio of 1/(1 + 1000·factor).
        /// </summary>
        private static FilterPolynomial Highpass1(double frequencyDenominator, double timeConstant) {
            var factor = 2 * Math.PI * frequencyDenominator * timeConstant;
            var expTerm = -Math.Exp(-factor);
            var expTermStep = Math.Exp(1e-3);
            var tmp = (expTermStep + expTerm) / (1.0 + 1000 * factor) / (expTermStep - 1.0);
            return new FilterPolynomial(
                numerator: new Vector(tmp, -tmp),
                denominator: new Vector(1.0, expTerm)
            );
        }

        private static FilterPolynomial Lowpass2(double frequencyDenominator, double dampingDenominator, double timeConstant) {
            var factor = 2 * Math.PI * frequencyDenominator * timeConstant;
            RealComplex(dampingDenominator, factor, out var apo1, out var apo2);
            // With p = (1+a1+a2)/2, the numerator p·x + p equals 1+a1+a2 at x = 1, matching the
            // denominator, so the ratio there is 1.
            var pwryo2 = 0.5 * (1 + apo1 + apo2);
            return new FilterPolynomial(
                numerator: new Vector(pwryo2, pwryo2),
                denominator: new Vector(1.0, apo1, apo2)
            );
        }

        private static FilterPolynomial Highpass2(double frequencyDenominator, double dampingDenominator, double timeConstant) {
            var factor = 2 * Math.PI * frequencyDenominator * timeConstant;
            var factorTs = 1000 * factor;
            var expTermStep = Math.Exp(1e-3);
            var expTerm2 = Math.Exp(2e-3);
            var tmp = expTermStep - 1.0;
            // The squared reciprocal cancels apo·(x-1)² at x = e^0.001, where the ratio becomes
            // 1/tmp2.
            tmp = Math.Pow(1.0 / tmp, 2.0);
            var tmp2 = 1 + factorTs * (factorTs + 2 * dampingDenominator);
            RealComplex(dampingDenominator, factor, out var apo1, out var apo2);
            var apo = (expTerm2 + expTermStep * apo1 + apo2) * tmp / tmp2;
            return new FilterPolynomial(
                numerator: new Vector(apo, -2 * apo, apo),
                denominator: new Vector(1.0, apo1, apo2)
            );
        }

        /// <summary>
        /// The denominator is (x - eA)(x - eB) expanded, and the numerator p·(x-1) is zero at x =
        /// 1. Equal frequencies make both factors of p zero.
        /// </summary>
        private static FilterPolynomial Bandpass2(double frequencyNumerator, double frequencyDenominator, double timeConstant) {

            var tmpApo = 2 * Math.PI * frequencyDenominator;
            var tmpBpo = 2 * Math.PI * frequencyNumerator;
            var tApo = tmpApo * timeConstant;
            var tBpo = tmpBpo * timeConstant;

            var expTermApo = Math.Exp(-tApo);
            var expTermBpo = Math.Exp(-tBpo);

            var pwryo2 = tmpBpo / (tmpBpo - tmpApo) * (expTermApo - expTermBpo);

            return new FilterPolynomial(
                numerator: new Vector(pwryo2, -pwryo2),
                denominator: new Vector(1.0, -1.0 * (expTermApo + expTermBpo), 1.0 * expTermApo * expTermBpo)
            );
        }

        private static FilterPolynomial Notch2(double frequencyNumerator, double dampingNumerator,
                                               double frequencyDenominator, double dampingDenominator, double timeConstant) {

            var factorApo = 2 * Math.PI * frequencyDenominator * timeConstant;
            var factorBpo = 2 * Math.PI * frequencyNumerator * timeConstant;

            RealComplex(dampingDenominator, factorApo, out var apo1, out var apo2);
            RealComplex(dampingNumerator, factorBpo, out var bpo1, out var bpo2);

            // This makes pwryo·(1+bpo1+bpo2) equal 1+apo1+apo2, so the numerator and denominator
            // match at x = 1.
            var pwryo = (1.0 + apo1 + apo2) / (1.0 + bpo1 + bpo2);

            return new FilterPolynomial(
                numerator: new Vector(pwryo, bpo1 * pwryo, bpo2 * pwryo),
                denominator: new Vector(1.0, apo1, apo2)
            );
        }

        /// <summary>
        /// Both polynomials are evaluated over the same values and divided, so the ratio is taken
        /// value by value.
        /// </summary>
        internal Vector Apply(Vector frequencies) =>
            ApplyPolynomial(_numerator, frequencies) / ApplyPolynomial(_denominator, frequencies);

        internal static FilterPolynomial LeadLag1(double frequencyNumerator, double frequencyDenominator, double timeConstant) {
            var apo = Math.Exp(-2.0 * Math.PI * frequencyDenominator * timeConstant);
            var bpo = Math.Exp(-2.0 * Math.PI * frequencyNumerator * timeConstant);
            // The numerator at x = 1 is pwryo·(1-bpo) = 1-apo, which equals the denominator there,
            // giving a ratio of 1.
            var pwryo = (1.0 - apo) / (1.0 - bpo);
            return new FilterPolynomial(numerator: new Vector(pwryo, -bpo * pwryo), denominator: new Vector(1.0, -apo));
        }

        internal static FilterPolynomial Dt1(double lagTime, double timeConstant) {
            // The floor keeps tSim positive, so -timeConstant/tSim stays finite even when lagTime
            // is zero or negative.
            var tSim = Math.Max(lagTime, 1e-8);
            var expTerm = -Math.Exp(-timeConstant / tSim);
            var expTermStep = Math.Exp(1e-3);
            // At x = e^0.001 the factor (e^0.001 - 1) cancels, leaving a ratio of 1/(tSim +
            // 1000·timeConstant).
            var tmp = (expTermStep + expTerm) / ((tSim + 1000 * timeConstant) * (expTermStep - 1.0));
            return new FilterPolynomial(
                numerator: new Vector(tmp, -tmp),
                denominator: new Vector(1.0, expTerm)
            );
        }

        internal static Vector GetFilter(FilterType filterType, double frequencyNumerator, double dampingNumerator,
                                         double frequencyDenominator, double dampingDenominator, Vector frequencies, double timeConstant) {
            FilterPolynomial filterPolynomial;
            switch (filterType) {
            case FilterType.Lowpass1:
                filterPolynomial = Lowpass1(frequencyDenominator, timeConstant);
                break;
            case FilterType.Highpass1:
                filterPolynomial = Highpass1(frequencyDenominator, timeConstant);
                break;
            case FilterType.LeadLag1:
                filterPolynomial = LeadLag1(frequencyNumerator, frequencyDenominator, timeConstant);
                break;
            case FilterType.Lowpass2:
                filterPolynomial = Lowpass2(frequencyDenominator, dampingDenominator, timeConstant);
                break;
            case FilterType.Highpass2:
                filterPolynomial = Highpass2(frequencyDenominator, dampingDenominator, timeConstant);
                break;
            case FilterType.Bandpass2:
                filterPolynomial = Bandpass2(frequencyNumerator, frequencyDenominator, timeConstant);
                break;
            case FilterType.Notch2:
                filterPolynomial = Notch2(frequencyNumerator, dampingNumerator, frequencyDenominator, dampingDenominator, timeConstant);
                break;
            default:
                // Any type not listed falls back to the constant ratio 1/1.
                filterPolynomial = new FilterPolynomial(1.0, 1.0);
                break;
            }
            return filterPolynomial.Apply(frequencies);
        }

        #endregion
    }
}
