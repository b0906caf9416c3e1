using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Text;
using static System.Math;
namespace Melbenex.TamMath {
	/// <summary>
	/// A vector of double-precision complex numbers.
	/// </summary>
	public class Vector : ICloneable, IEnumerable<Complex> {

		private const double PI2 = 2.0 * PI;

		/// <summary>
		/// This holds the components. It is never resized, so Length is fixed at construction and
		/// is always at least 1.
		/// </summary>
		private readonly Complex[] _a;
		/// <summary>
		/// This flag is only ever set, never cleared. Writing a real value over a complex element
		/// keeps the vector marked complex, and MaxValue, MinValue, Amplitude and the double[]
		/// conversion all depend on this flag.
		/// </summary>
		private bool _isComplex;

		#region Properties

		/// <summary>
		/// Gets the length of this vector.
		/// </summary>
		/// <value>The length of this vector.</value>
		/// <returns>The number of components in this vector.</returns>
		public int Length {
			get { return _a.Length; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance does not contain an imaginary part.
		/// </summary>
		/// <value>A value indicating whether this instance is real.</value>
		public bool IsReal {
			get { return !_isComplex; }
		}

		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Vector"/> class.
		/// </summary>
		/// <param name="length">The length.</param>
		/// <exception cref="ArgumentOutOfRangeException">If <paramref name="length"/> is less than 1.</exception>
		public Vector(int length) {
			if (length <= 0) {
				throw new ArgumentOutOfRangeException(nameof(length));
			}

			_a = new Complex[length];
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Vector"/> class.
		/// </summary>
		/// <param name="length">The length.</param>
		/// <param name="value">The value to fill in vector.</param>
		public Vector(int length, Complex value) {
			if (length <= 0) {
				throw new ArgumentOutOfRangeException(nameof(length));
			}

			_a = new Complex[length];
			for (var i = 0; i < length; i++) {
				_a[i] = value;
				if (_a[i].Imaginary != 0.0) {
					_isComplex = true;
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Vector"/> class.
		/// </summary>
		/// <param name="values">The values.</param>
		public Vector(params Complex[] values) {
			if (values == null) {
				throw new ArgumentNullException(nameof(values));
			} else if (values.Length == 0) {
				throw new ArgumentOutOfRangeException(nameof(values));
			}

			// The array is copied, so a caller's later changes to it do not reach this vector.
			_a = (Complex[])values.Clone();
			for (var i = 0; i < values.Length; i++) {
				if (_a[i].Imaginary != 0.0) {
					_isComplex = true;
					break;
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Vector"/> class.
		/// </summary>
		/// <param name="values">The float values.</param>
		[SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
		public Vector(params double[] values) {
			if (values == null) {
				throw new ArgumentNullException(nameof(values));
			}
			if (values.Length == 0) {
				throw new ArgumentOutOfRangeException(nameof(values));
			}

			_a = new Complex[values.Length];
			for (var i = 0; i < values.Length; i++) {
				// Double values have no imaginary part, so _isComplex stays false.
				_a[i] = values[i];
			}
		}

		#endregion

		#region Static Functions

		/// <summary>
		/// Computes a specified number of points between the specified first and last value.
		/// </summary>
		/// <param name="first">The first value.</param>
		/// <param name="last">The last value.</param>
		/// <param name="steps">The number of steps in the result vector.</param>
		/// <returns>A <see cref="Vector"/> containing one value for each step. The resulting vector contains <paramref name="first"/> as first value and <paramref name="last"/> as last value.</returns>
		public static Vector LinearSpace(double first, double last, int steps) {
			if (steps < 0) {
				throw new ArgumentOutOfRangeException(nameof(steps), "LinSpace: must be positive");
			}
			if (double.IsInfinity(first) || double.IsNaN(first)) {
				throw new ArgumentOutOfRangeException(nameof(first), "LinSpace: provide a value other than nan or +/- infinity");
			}
			if (double.IsInfinity(last) || double.IsNaN(last)) {
				throw new ArgumentOutOfRangeException(nameof(last), "LinSpace: provide a value other than nan or +/- infinity");
			}

			// A steps value of 0 or 1 is raised to 1, giving a one-element vector that holds only
			// last.
			if (steps < 2) {
				steps = 1;
			}

			var vec = new Vector(steps);

			// The last element is set separately to exactly last, so rounding in first + i*step
			// cannot leave it slightly off. For example, (0, 1, 5) gives 0, 0.25, 0.5, 0.75, 1.
			for (var i = 0; i < steps - 1; i++) {
				var step = (last - first) / (steps - 1);
				vec[i] = first + i * step;
			}
			vec[steps - 1] = last;

			return vec;
		}

		/// <summary>
		/// Computes a specified number of points between the specified first and last value.
		/// </summary>
		/// <param name="first">The first value.</param>
		/// <param name="last">The last value.</param>
		/// <returns>A <see cref="Vector"/> containing one value for each step. The resulting vector contains <paramref name="first"/> as first value and <paramref name="last"/> as last value.</returns>
		public static Vector LinearSpace(int first, int last) {
			// This gives one point per integer, inclusive. For example, (2, 5) gives 2, 3, 4, 5.
			// If last is less than first, the count drops below 1 and is either rejected or forced
			// to 1.
			return LinearSpace(first, last, (last - first) + 1);
		}

		/// <summary>
		/// Generates the logarithmic space.
		/// </summary>
		/// <param name="first">The first exponent.</param>
		/// <param name="last">The last exponent.</param>
		/// <param name="steps">The steps.</param>
		/// <returns></returns>
		public static Vector LogarithmicSpace(double first, double last, int steps) {
			if (steps < 0) throw new ArgumentOutOfRangeException(nameof(steps), "LogSpace: provide a positive value");
			if (double.IsInfinity(first) || double.IsNaN(first)) throw new ArgumentOutOfRangeException(nameof(first), "LogSpace: provide a value other than nan or +/- infinity");
			if (double.IsInfinity(last) || double.IsNaN(last)) throw new ArgumentOutOfRangeException(nameof(last), "LogSpace: provide a value other than nan or +/- infinity");

			if (steps < 2) {
				steps = 1;
			}
			var vec = new Vector(steps);

			// The exponents are spaced linearly and then raised as powers of ten. For example, (0,
			// 2, 3) gives 1, 10, 100.
			for (var i = 0; i < steps - 1; i++) {
				var step = (last - first) / (steps - 1);
				vec[i] = Pow(10, first + i * step);
			}
			vec[steps - 1] = Pow(10, last);

			return vec;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Vector"/> class with random double entries between 0 and 1.
		/// </summary>
		/// <param name="length">The length.</param>
		/// <returns></returns>
		public static Vector RandomDoubles(int length) {
			if (length < 0) throw new ArgumentOutOfRangeException(nameof(length));
			// A new Random is seeded from the clock, so two calls made in quick succession can
			// produce the same sequence.
			var rand = new Random();
			var vec = new Vector(length);

			for (var i = 0; i < length; i++) {
				vec[i] = rand.NextDouble();
			}

			return vec;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Vector"/> class with random complex entries between 0 and 1.
		/// </summary>
		/// <param name="length">The length.</param>
		/// <returns></returns>
		public static Vector RandomComplex(int length) {
			if (length < 0) {
				throw new ArgumentOutOfRangeException(nameof(length));
			}

			var rand = new Random();
			var vec = new Vector(length);

			for (var i = 0; i < length; i++) {
				vec[i] = new Complex(rand.NextDouble(), rand.NextDouble());
			}

			// The flag is set here, even though the setter would set it too, so a vector stays
			// complex even when every random imaginary part is zero.
			vec._isComplex = true;
			return vec;
	    }

		/// <summary>
		/// Concatenates the specified vectors.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <returns></returns>
		public static Vector Concatenate(Vector v1, Vector v2) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}
			if (v2 == null) {
				throw new ArgumentNullException(nameof(v2));
			}

			var newLength = v1.Length + v2.Length;
			var resultVector = new Vector(newLength);
			for (var i = 0; i < v1.Length; i++) {
				resultVector[i] = v1[i];
			}

			var counter = v1.Length;
			for (var i = counter; i < newLength; i++) {
				resultVector[i] = v2[i - counter];
			}

			return resultVector;
		}
		#endregion

		#region Describe

		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="Object"/> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj) {
			return this.Equals(obj as Vector);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Vector"/> is equal to this instance.
		/// </summary>
		/// <param name="vector">The <see cref="Vector"/> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="Vector"/> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(Vector vector) {
			var res = vector != null && this.Length == vector.Length;
			if (res) {
				for (var i = 0; i < this.Length; i++) {
					// Elements are compared with exact Complex equality. There is no tolerance, so
					// rounding differences make vectors unequal.
					res &= vector[i] == this[i];
				}
			}
			return res;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
		public override int GetHashCode() {
			// Only the first element feeds the hash. Vectors that are equal share their first
			// element, so they get equal hashes.
			return this[0].GetHashCode();
		}

		#endregion

		#region Operations

		/// <summary>
		/// Additions the assignment operation for this instance with the specified <see cref="Vector"/>.
		/// </summary>
		/// <param name="v1">The <see cref="Vector"/> to add.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public void Add(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			CheckVectorDimensions(v1);

			for (var i = 0; i < this.Length; i++) {
				this[i] += v1[i];
			}
		}

		/// <summary>
		/// Additions assignment operation for this instance with the specified <see cref="Complex"/>.
		/// </summary>
		/// <param name="value">The <see cref="Complex"/> to add to all elements of this vector.</param>
		public void Add(Complex value) {
			for (var i = 0; i < this.Length; i++) {
				this[i] += value;
			}
		}

		/// <summary>
		/// Subtracts the specified <see cref="Vector"/> from this instance.
		/// </summary>
		/// <param name="v1">The <see cref="Vector"/> to subtract.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public void Subtract(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}
			CheckVectorDimensions(v1);

			// Subtracting is done as adding the negated copy, so v1 itself is not changed.
			this.Add(-v1);
		}
		/// <summary>
		/// Subtraction assignment operation for this instance with the specified <see cref="Complex"/>.
		/// </summary>
		/// <param name="value">The <see cref="Complex"/> to subtract from all elements of this vector.</param>
		public void Subtract(Complex value) {
			this.Add(-value);
		}

		/// <summary>
		/// Negate operation for this instance.
		/// </summary>
		public void Negate() {
			for (var i = 0; i < this.Length; i++) {
				this[i] = -this[i];
			}
	    }


		/// <summary>
		/// Multiplies the specified <see cref="Vector"/> to this instance.
		/// </summary>
		/// <param name="v1">The <see cref="Vector"/> to multiply.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public void Multiply(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			CheckVectorDimensions(v1);

			for (var i = 0; i < this.Length; i++) {
				this[i] *= v1[i];
			}
		}
		/// <summary>
		/// Multiplication assignment operation for this instance with the specified Complex.
		/// </summary>
		/// <param name="value">The Complex value to multiply to all elements of this vector.</param>
		public void Multiply(Complex value) {
			for (var i = 0; i < this.Length; i++) {
				this[i] *= value;
			}
		}

		/// <summary>
		/// Divides by the specified <see cref="Vector"/>.
		/// </summary>
		/// <param name="v1">The <see cref="Vector"/> to divide by.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public void Divide(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			CheckVectorDimensions(v1);

			for (var i = 0; i < this.Length; i++) {
				this[i] /= v1[i];
			}
		}
		/// <summary>
		/// Divides by the specified Complex.
		/// </summary>
		/// <param name="value">The Complex to divide by.</param>
		public void Divide(Complex value) {
			for (var i = 0; i < this.Length; i++) {
				this[i] /= value;
			}
		}

		/// <summary>
		/// Returns base to the power of exponent.
		/// </summary>
		/// <param name="baseVector">The base vectors..</param>
		/// <param name="exponentVector">The exponent vectors.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public static Vector Power(Vector baseVector, Vector exponentVector) {
			if (baseVector == null) {
				throw new ArgumentNullException(nameof(baseVector));
			}
			if (exponentVector == null) {
				throw new ArgumentNullException(nameof(exponentVector));
			}

		    if (exponentVector.Length <= 0) {
				throw new ArgumentOutOfRangeException(nameof(exponentVector));
			}
			if (baseVector.Length <= 0) {
				throw new ArgumentOutOfRangeException(nameof(baseVector));
			}

			// A length of 1 acts as a scalar and is broadcast against the other vector. Any other
			// mismatch in length is rejected.
			if ((baseVector.Length > 1) && (exponentVector.Length > 1) && (baseVector.Length != exponentVector.Length)) {
				throw new ArgumentException("baseVector and exponentVector must have the same dimensions unless one is a scalar");
			}

			Vector resultVector;

			if ((baseVector.Length == 1) && (exponentVector.Length > 1)) {
				// the base is a scalar
				resultVector = new Vector(exponentVector.Length);
				for (var i = 0; i < exponentVector.Length; i++) {
					resultVector[i] = Complex.Pow(baseVector[0], exponentVector[i]);
				}

				return resultVector;
			} else if ((exponentVector.Length == 1) && (baseVector.Length > 1)) {
				// the exponent is a scalar
				resultVector = new Vector(baseVector.Length);
				for (var i = 0; i < baseVector.Length; i++) {
					resultVector[i] = Complex.Pow(baseVector[i], exponentVector[0]);
				}

				return resultVector;
			} else {
				// both base and exponent are vectors with same length
				resultVector = new Vector(baseVector.Length);
				for (var i = 0; i < baseVector.Length; i++) {
					resultVector[i] = Complex.Pow(baseVector[i], exponentVector[i]);
				}

				return resultVector;
			}

		}

		/// <summary>
		/// Calculates the base-e exponential function.
		/// </summary>
		/// <returns></returns>
		public Vector Exp() {
			var vec = new Vector(this.Length);
			for (var i = 0; i < this.Length; i++) {
				vec[i] = Complex.Exp(this[i]);
			}

			return vec;
		}

		/// <summary>
		/// Return the Maximum of the specified Vector
		/// </summary>
		/// <param name="v1">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <returns></returns>
		public static Complex MaxValue(Vector v1) {
			// throw exception if vector is null
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}
			// set max to minimum possible value for doubles
			var max = double.MinValue;

			// A complex vector is compared by magnitude, and the original complex element is
			// returned. A real vector is compared by signed real value. Among equal magnitudes,
			// the first one found wins.
			if (v1._isComplex) {
				var position = 0;
				for (var k = 0; k < v1.Length; k++) {
					var mag = v1[k].Magnitude;
					if (mag > max) {
						position = k;
						max = mag;
					}
				}
				return v1[position];
			} else {
				// iterate over complete vector
				for (var k = 0; k < v1.Length; k++) {
					max = Max(max, v1[k].Real);
				}
				return max;
			}
		}

		/// <summary>
		/// Return the Minimum of the specified Vector
		/// </summary>
		/// <param name="v1">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <returns></returns>
		public static Complex MinValue(Vector v1) {
			// throw exception if vector is null
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}
			// set min to maximum possible value for doubles
			var min = double.MaxValue;

			// As in MaxValue, a complex vector picks the element with the smallest magnitude. A
			// real vector picks the most negative real value.
			if (v1._isComplex) {
				var position = 0;
				for (var k = 0; k < v1.Length; k++) {
					var mag = v1[k].Magnitude;
					if (mag < min) {
						position = k;
						min = mag;
					}
				}
				return v1[position];
			} else {
				// iterate over complete vector
				for (var k = 0; k < v1.Length; k++) {
					min = Min(min, v1[k].Real);
				}
				return min;
			}
		}

		/// <summary>
		/// Find peak to peak value of a sine
		/// </summary>
		/// <param name="v1">The vector.</param>
		/// <returns></returns>
		public static double Amplitude(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			if (v1._isComplex) {
				throw new ArgumentException("The input vector must be real");
			}

			var maxVal = Vector.MaxValue(v1);
			var minVal = Vector.MinValue(v1);

			// This is the peak-to-peak span of a real signal. For example, a sine between -2 and 2
			// gives 4. Complex input is rejected, because its Max and Min would be compared by
			// magnitude.
			return (maxVal - minVal).Real;
		}

		/// <summary>
		/// Calculates the arithmetic mean (Average) of a vector.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <returns></returns>
		public static Complex Mean(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var mean = Complex.Zero;
			for (var i = 0; i < v1.Length; i++) {
				mean += v1[i];
			}

			// The sum is divided by Length, which is always at least 1.
			mean /= v1.Length;
			return mean;
		}

		/// <summary>
		/// Returns the sine of this instance.
		/// </summary>
		/// <param name="v1">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <returns>The sine of this instance.</returns>
		public static Vector Sin(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var result = new Vector(v1.Length);
			for (var i = 0; i < v1.Length; i++) {
				result[i] = Complex.Sin(v1[i]);
			}

			return result;
		}

		/// <summary>
		/// Returns the cosine of this instance.
		/// </summary>
		/// <param name="v1">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <returns>The cosine of this instance.</returns>
		public static Vector Cos(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var result = new Vector(v1.Length);
			for (var i = 0; i < v1.Length; i++) {
				result[i] = Complex.Cos(v1[i]);
			}

			return result;
		}

		/// <summary>
		/// Calculate a single spectral component.
		/// </summary>
		/// <param name="frequency">The frequency.</param>
		/// <param name="timeResolution">The time resolution.</param>
		/// <returns>The complex amplitude.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="frequency"/> is not greater than 0.
		/// <para>--or--</para>
		/// <paramref name="timeResolution"/> is not greater than 0.</exception>
		public Complex ComplexAmplitude(double frequency, double timeResolution) {
			if (frequency <= 0.0) {
				throw new ArgumentOutOfRangeException(nameof(frequency));
			}
			if (timeResolution <= 0.0) {
				throw new ArgumentOutOfRangeException(nameof(timeResolution));
			}

			var angularFrequency = PI2 * frequency;
			// Time samples run from 0 in steps of timeResolution, one per element. For example, 4
			// samples at 0.001 give t = 0, 0.001, 0.002, 0.003.
			var phase = angularFrequency * LinearSpace(0, timeResolution * (this.Length - 1), this.Length);
			var cosine = Cos(phase);
			var sine = Sin(phase);
			// Twice the mean of the signal times cos and sin gives the Fourier coefficient at one
			// frequency. The sine part is negated so that the result matches the e^(-jwt)
			// convention. Only real parts are kept, so any imaginary input is discarded.
			return new Complex(2.0 * Mean(cosine * this).Real, -2.0 * Mean(sine * this).Real);
		}

		/// <summary>
		/// Calculates the absolute values of each member of this vector.
		/// </summary>
		/// <param name="v1">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		/// <returns>
		/// Vector of doubles
		/// </returns>
		public static Vector Abs(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var res = new Vector(v1.Length);
			for (var i = 0; i < v1.Length; i++) {
				res[i] = v1[i].Magnitude;
			}

			return res;
		}

		/// <summary>
		/// Calculates the decibel values (20 times the decimal logarithm) of the absolute values of each member of this vector.
		/// </summary>
		/// <param name="v1">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		public static Vector AbsLog(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var res = new Vector(v1.Length);
			for (var i = 0; i < v1.Length; i++) {
				// 20*log10 of the magnitude gives decibels, so a magnitude of 10 gives 20 dB. A
				// zero element gives negative infinity.
				res[i] = 20.0 * Log10(v1[i].Magnitude);
			}

			return res;
		}

		/// <summary>
		/// Calculates the logarithms of the absolute values of each member of this vector.
		/// </summary>
		/// <param name="vector">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		public static Vector AbsLog10(Vector vector) {
			if (vector == null) {
				throw new ArgumentNullException(nameof(vector));
			}

			var res = new Vector(vector.Length);
			for (var i = 0; i < vector.Length; i++) {
				res[i] = Math.Log10(vector[i].Magnitude); ;
			}

			return res;
		}

		/// <summary>
		/// Calculated the angles in degrees.
		/// </summary>
		/// <returns></returns>
		public static Vector AngleDegree(Vector complexValues, UnwrapStyle unwrap) {
			if (complexValues == null) {
				throw new ArgumentNullException(nameof(complexValues));
			}

			// 360 / (2*PI) converts radians to degrees.
			var res = Angle(complexValues, unwrap) * (360.0 / PI2);
			// The degree result is shifted down by a full turn when the first sample exceeds 45
			// degrees. This keeps the curve starting at or below 45 degrees; for example, 90
			// becomes -270.
			if (res[0].Real > 45) {
				res -= 360.0;
			}

			return res;
		}
		#region Angle Methods

		/// <summary>
		/// Calculated the angles in radians.
		/// </summary>
		/// <param name="complexValues"></param>
		/// <param name="unwrap">Specifies how the phase vector should be unwrapped.</param>
		public static Vector Angle(Vector complexValues, UnwrapStyle unwrap) {
			if (complexValues == null) {
				throw new ArgumentNullException(nameof(complexValues));
			}

			var res = new Vector(complexValues.Length);

			for (var i = 0; i < complexValues.Length; i++) {
				res[i] = complexValues[i].Phase;
			}

			switch (unwrap) {
				case UnwrapStyle.Unwrap:
					res = Unwrap(res);
					break;
				case UnwrapStyle.Limit:
					for (var i = 0; i < res.Length; i++) {
						var resIn = res[i].Real;
						// Positive angles are pushed below zero by one full turn, so Limit gives
						// values in (-2*PI, 0]. For example, PI/2 becomes -3*PI/2.
						res[i] = (resIn > 0.0 ? (resIn % PI2) - PI2 : resIn % PI2);
					}
					break;
			}

			return res;
		}

		/// <summary>
		/// Unwrap an angle vector that may have discontinuities.
		/// </summary>
		/// <param name="angles">Vector of angles to be unwrapped.</param>
		/// <returns>The unwrapped <see cref="Vector"/>.</returns>
		public static Vector Unwrap(Vector angles) {
			if (angles == null) {
				throw new ArgumentNullException(nameof(angles));
			}

			var tolerance = PI;
			// Diff yields one fewer element than the input. A single angle needs no unwrapping and
			// is returned as a copy.
			if (angles.Length == 1) {
				return angles.Clone();
			}
			var differentialCorrected = Diff(angles);
			var shift = new Vector(differentialCorrected.Length);
			var corrections = new Vector(differentialCorrected.Length);
			double accumulator = 0;
			var res = new Vector(angles.Length);

			for (var i = 0; i < differentialCorrected.Length; i++) {
				shift[i] = differentialCorrected[i].Real + PI;
				if (shift[i].Real >= 0.0) {
					// This maps the step plus PI into the range of the % operator's result, then
					// shifts it back by PI. C# % keeps the sign of the dividend, so negative
					// shifts need +PI instead of -PI to land in [-PI, PI).
					corrections[i] = (shift[i].Real % PI2) - PI; // See MATLAB Documentation
				} else {
					corrections[i] = (shift[i].Real % PI2) + PI; // See MATLAB Documentation
				}
				// A step that wraps exactly to -PI while the raw difference is positive is mapped
				// to +PI, so that positive half-turn jumps keep their sign.
				if (corrections[i] == -PI) {
					if (differentialCorrected[i].Real > 0) {
						corrections[i] = PI;
					}
				}
				corrections[i] -= differentialCorrected[i];
				// Steps smaller than PI in magnitude are treated as continuous and get no
				// correction. Only jumps of at least half a turn add a multiple of 2*PI.
				if (Math.Abs(differentialCorrected[i].Real) < tolerance) {
					corrections[i] = 0; // phase correction insignificant -> discard
				}
				// Corrections add up, so every later sample carries all the earlier shifts. For
				// example, angles [3.0, -3.0] have a step of -6.0; the correction is about +2*PI,
				// which gives roughly [3.0, 3.28].
				accumulator += corrections[i].Real;
				// Each difference i lies between samples i and i+1, so the result is written one
				// index ahead. The first sample is copied unchanged afterwards.
				res[i + 1] = angles[i + 1] + accumulator;
			}
			res[0] = angles[0];

			return res;
		}
		#endregion

		/// <summary>
		/// Calculates the difference between each element.
		/// </summary>
		/// <param name="v1">The vector  v1.</param>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		public static Vector Diff(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			// The result has Length-1 elements. For example, [1, 4, 9] gives [3, 5].
			var resultLength = v1.Length - 1;
			var vec = new Vector(resultLength);

			for (var i = 0; i < resultLength; i++) {
				vec[i] = (v1[i + 1] - v1[i]);
			}

			return vec;
		}
		#endregion

		/// <summary>
		/// Returns all real parts of this vector.
		/// </summary>
		/// <returns></returns>
		public double[] AsReal() {
			var res = new double[Length];

			for (var i = 0; i < Length; i++) {
				res[i] = this[i].Real;
			}

			return res;
		}

		/// <summary>
		/// Returns all imaginary parts of this vector
		/// </summary>
		/// <returns></returns>
		public double[] AsImaginary() {
			var res = new double[Length];

			for (var i = 0; i < Length; i++) {
				res[i] = this[i].Imaginary;
			}

			return res;
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="System.Object"/>.
		/// </summary>
		/// <returns>A <see cref="T:System.String"/> that represents the current <see cref="System.Object"/>.</returns>
		public override string ToString() {
			var sb = new StringBuilder();
			for (var i = 0; i < Length; i++) {
				if (i == 0) {
					sb.Append('[');
				}
				sb.Append(this[i].ToString(CultureInfo.InvariantCulture));
				if (i == Length - 1) {
					sb.Append(']');
				} else {
					sb.Append(',');
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Complex indexer. Gets or sets the <see cref="System.Numerics.Complex"/> at the specified row.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="System.Numerics.Complex"/> at the specified row.</returns>
		/// <param name="row">The row.</param>
		/// <exception cref="ArgumentOutOfRangeException">row is 0 or greater than/equal n.</exception>
		public Complex this[int row] {
			get {
				if (row < 0 || row >= Length) {
					throw new ArgumentOutOfRangeException(nameof(row));
				}
				return _a[row];
			}
			set {
				if (row < 0 || row >= Length) {
					throw new ArgumentOutOfRangeException(nameof(row));
				}

				_a[row] = value;
				// Any nonzero imaginary part marks the whole vector complex permanently.
				if (_a[row].Imaginary != 0.0) {
					_isComplex = true;
				}
			}
		}

		/// <summary>
		/// Equivalence operation for two vectors.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <returns></returns>
		public static bool operator ==(Vector v1, Vector v2) {
			var v1NotNull = !(ReferenceEquals(v1, null));

			// Two null operands are equal, and a null operand never equals a non-null one.
			// ReferenceEquals avoids calling this operator recursively.
			return v1NotNull && v1.Equals(v2) || !v1NotNull && ReferenceEquals(v2, null);
		}

		/// <summary>
		/// Inequality operation for two Vectors.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <returns></returns>
		public static bool operator !=(Vector v1, Vector v2) {
			return !(v1 == v2);
		}

		/// <summary>
		/// Addition of two vectors.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1/v2 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public static Vector operator +(Vector v1, Vector v2) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			} else if (v2 == null) {
				throw new ArgumentNullException(nameof(v2));
			}

			v1.CheckVectorDimensions(v2);
			var copy = v1.Clone();
			copy.Add(v2);
			return copy;
		}

		/// <summary>
		/// Addition of a vector to a Complex.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="value">The Complex value.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator +(Vector v1, Complex value) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}
			var copy = v1.Clone();
			copy.Add(value);
			return copy;
		}

		/// <summary>
		/// Addition of a Complex to a vector.
		/// </summary>
		/// <param name="value">The Complex value.</param>
		/// <param name="v1">The v1.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator +(Complex value, Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			return v1 + value;
		}

		/// <summary>
		/// Difference of two vectors.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1/v2 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public static Vector operator -(Vector v1, Vector v2) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			} else if (v2 == null) {
				throw new ArgumentNullException(nameof(v2));
			}

			v1.CheckVectorDimensions(v2);
			var copy = v1.Clone();
			copy.Subtract(v2);
			return copy;
		}

		/// <summary>
		/// Subtracting a given Complex from a vector.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="value">The Complex value.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator -(Vector v1, Complex value) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}
			var copy = v1.Clone();
			copy.Subtract(value);
			return copy;
		}

		/// <summary>
		/// Subtracting a vector from a given Complex value.
		/// </summary>
		/// <param name="value">The Complex value.</param>
		/// <param name="v1">The v1.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator -(Complex value, Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			// Negation and then the value added gives value - v1 for each element.
			return -v1 + value;
		}

		/// <summary>
		/// The negation of the values.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator -(Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var copy = v1.Clone();
			copy.Negate();
			return copy;
		}

		/// <summary>
		/// Multiplication of two vectors.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1/v2 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public static Vector operator *(Vector v1, Vector v2) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			} else if (v2 == null) {
				throw new ArgumentNullException(nameof(v2));
			} else if (v1.Length != v2.Length) {
				throw new ArgumentException("Vector dimensions must agree.");
			}

			var copy = v1.Clone();
			copy.Multiply(v2);
			return copy;
		}

		/// <summary>
		/// Multiplication of a Complex to a vector.
		/// </summary>
		/// <param name="value">The Complex value.</param>
		/// <param name="v1">The v1.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator *(Complex value, Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var copy = v1.Clone();
			copy.Multiply(value);
			return copy;
		}

		/// <summary>
		/// Multiplication of a vector to a Complex.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="value">The Complex value.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator *(Vector v1, Complex value) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			return value * v1;
		}

		/// <summary>
		/// Quotient of two vectors.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1/v2 is null</exception>
		/// <exception cref="ArgumentException">The dimensions of the vectors do not agree.</exception>
		public static Vector operator /(Vector v1, Vector v2) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			} else if (v2 == null) {
				throw new ArgumentNullException(nameof(v2));
			} else if (v1.Length != v2.Length) {
				throw new ArgumentException("Vector dimensions must agree.");
			}

			var copy = v1.Clone();
			copy.Divide(v2);
			return copy;
		}

		/// <summary>
		/// Divides a Complex by a vector.
		/// </summary>
		/// <param name="value">The Complex value.</param>
		/// <param name="v1">The v1.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator /(Complex value, Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			// The value is spread to every element first, so each element becomes value / v1[i].
			var copy = new Vector(v1.Length, value);
			copy.Divide(v1);
			return copy;
		}

		/// <summary>
		/// Divides a vector by a Complex.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="value">The Complex value.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">v1 is null </exception>
		public static Vector operator /(Vector v1, Complex value) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			var copy = v1.Clone();
			copy.Divide(value);
			return copy;
		}

		/// <summary>
		/// Exponentiation of two vectors.
		/// </summary>
		/// <param name="baseVector">The baseVector.</param>
		/// <param name="exponentVector">The exponentVector.</param>
		/// <returns></returns>
		public static Vector operator ^(Vector baseVector, Vector exponentVector) {
			return Vector.Power(baseVector, exponentVector);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Vector"/> to <see cref="Complex[]"/>.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="ArgumentNullException">v1 is null</exception>
		public static implicit operator Complex[](Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			// The internal array itself is returned, not a copy. Writes to it change this vector
			// and bypass the _isComplex update.
			return v1._a;
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Vector" /> to <see cref="double" />.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">v1 is null</exception>
		/// <exception cref="System.ArithmeticException">complex vector v1 can't be returned as double vector!</exception>
		public static implicit operator double[](Vector v1) {
			if (v1 == null) {
				throw new ArgumentNullException(nameof(v1));
			}

			// A complex vector is refused so that imaginary parts are not silently dropped.
			if (v1._isComplex) {
				throw new ArithmeticException("complex vector v1 can't be returned as double vector!");
			}

			// AsReal returns a new array, so this result does not share storage with the vector.
			return v1.AsReal();
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="System.Double[]"/> to <see cref="Vector"/>.
		/// </summary>
		/// <param name="doubleArray">The double array.</param>
		/// <returns>The result of the conversion.</returns>
		/// <exception cref="ArgumentNullException">doubleArray is null</exception>
		public static implicit operator Vector(double[] doubleArray) {
			if (doubleArray == null) {
				throw new ArgumentNullException(nameof(doubleArray));
			}

			return new Vector(doubleArray);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Complex[]"/> to <see cref="Vector"/>.
		/// </summary>
		/// <param name="complexArray">The complex array.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="ArgumentNullException">complexArray is null</exception>
		public static implicit operator Vector(Complex[] complexArray) {
			if (complexArray == null) {
				throw new ArgumentNullException(nameof(complexArray));
			}

			return new Vector(complexArray);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="System.Double" /> to <see cref="Vector" />.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The result of the conversion.</returns>
		public static implicit operator Vector(double value) {
			// A scalar becomes a one-element vector, which Power treats as broadcastable.
			return new Vector(new[] { value });
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Complex" /> to <see cref="Vector" />.
		/// </summary>
		/// <param name="complexValue">The complex value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator Vector(Complex complexValue) {
			return new Vector(new[] { complexValue });
		}

		#region Private helper Functions

		private void CheckVectorDimensions(Vector vCheck) {
			if (vCheck == null) {
				throw new ArgumentNullException(nameof(vCheck));
			}
			if (vCheck.Length != this.Length) {
				throw new ArgumentException("Vector dimensions must agree.");
			}
		}

		#endregion

		#region Cloning

		/// <summary>
		/// Performs a deep copy of this instance.
		/// </summary>
		/// <returns>The cloned <see cref="Vector"/>.</returns>
		public Vector Clone() {
			// The constructor copies _a, so the clone and the original do not share storage, and
			// the clone re-derives its flag from the values.
			return new Vector(_a);
		}

		/// <summary>
		/// Implementation of the cloning mechanism.
		/// </summary>
		/// <returns></returns>
		object ICloneable.Clone() {
			return Clone();
		}

		#endregion

		#region Enumeration

		/// <summary>
		/// Returns an enumerator that walks through the vector.
		/// </summary>
		/// <returns>An <see cref="IEnumerator"/> instance for this instance.</returns>
		public IEnumerator<Complex> GetEnumerator() {
			return ((IEnumerable<Complex>)_a).GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that walks through the vector.
		/// </summary>
		/// <returns>An <see cref="IEnumerator"/> instance for this instance.</returns>
		IEnumerator IEnumerable.GetEnumerator() {
			return _a.GetEnumerator();
		}
		#endregion
	}
}
