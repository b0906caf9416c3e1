using System;
using System.Globalization;
using System.Text;

namespace Melbenex.TamMath {
	/// <summary>
	///		Represents a complex number.
	/// </summary>
	/// <remarks>
	///		<para>
	///			<see cref="Complex"/> represents a complex number. A complex number is a number of the form <c>z=a + i*b</c> where <c>a</c> and <c>b</c> are
	///			real numbers. The imaginary unit <c>i</c> is the solution of the equation <c>i^2=-1</c>.
	///			The number <c>a</c> is called the real part of the complex number z,and the number <c>b</c> is called the imaginary part of the
	///			complex number <c>z</c>.
	///		</para>
	///		<para>
	///			<see cref="Complex"/> provides access to different inherent properties of a complex number such as the real part, the imaginary
	///			part, the modulus or the argument, and to different conversion functions to or from other numeric types.
	///		</para>
	///		<para>
	///			As any structure,<see cref="Complex"/> has the default empty constructor which treats <c>a + i*b</c> as
	///			<c>0 + i*0</c>. Other constructors are provided converting System numeric types to <see cref="Complex"/>.
	///		</para>
	///		<para>
	///			<see cref="Complex"/> overrides <see cref="Object.Equals(object)"/>,<see cref="object.GetHashCode"/>,<see cref="object.ToString()"/>
	///			and adds an appropriate implementation <see cref="Equals(Complex)"/>.
	///		</para>
	///		<para>
	///			<b>Boundary Cases</b><br/>
	///			<see cref="Complex"/> does not define a separate Not a Number (NaN) value or a separate infinity value. Instead, a complex number whose real part
	///			or imaginary part, or both, are equal to <see cref="double.NaN"/> represents the Not a Number (NaN) value. A complex number whose real part or
	///			imaginary part, or both, are equal to <see cref="double.PositiveInfinity"/> or <see cref="double.NegativeInfinity"/> represents
	///			infinity.<br/>
	///			<see cref="Complex"/> does not throw exceptions. If the result of an operation would be invalid, such as multiplying infinity by zero or
	///			dividing zero by zero, the result will be 'Not a Number'. To check for it invoke <see cref="IsNaN"/> and <see cref="IsInfinity"/>.
	///		</para>
	///		<para>
	///			<b>Parsing</b><br/>
	///			<see cref="Complex"/> supports the format of <c>a + I*b</c> and performs its own parsing implementation. It ignores extra white spaces
	///			and potential multiplications. The usage of <b>'i'</b> or <b>'j'</b> is equally allowed.<br/>
	///			<see cref="Complex.ToString()"/> invokes the framework's double number to string conversion with the invariant culture, thus neither
	///			the decimal sign, nor the order of real and imaginary part, nor the multiplcation symbol or letter 'I' appearance depend on the culture.
	///		</para>
	/// </remarks>
	public struct Complex {
		#region Fields
		private double real;
		private double imaginary;
		#endregion Fields

		#region Properties
		/// <summary>
		///		Gets the real part of the complex number.
		/// </summary>
		public double Real { get { return real; } }

		/// <summary>
		///		Gets the imaginary part of the complex number.
		/// </summary>
		public double Imaginary { get { return imaginary; } }

		/// <summary>
		///		Gets or sets the modulus of the complex number.
		/// </summary>
		/// <remarks>
		///		<para>
		///			The modulus is the distance from the origin O(0+i*0) to <see cref="Complex"/>.
		///		</para>
		///		<para>
		///			Setting the modulus to a value b does not alter the current argument <see cref="Argument"/>, but replaces the real and imaginary part
		///			by the point with modulus b on the line through origin and current point.
		///		</para>
		///	</remarks>
		public double Modulus {
			get {
				return Math.Sqrt(real * real + imaginary * imaginary);
			}
			set {
				if(value < 0) {
					throw new ArgumentOutOfRangeException("value", value, "A complex modulus must be non-negative.");
				}
				// An infinite modulus cannot scale the current point by a finite factor, so both
				// parts become infinity and the direction is lost.
				if(double.IsInfinity(value)) {
					real = value;
					imaginary = value;
				} else if(real == 0 && imaginary == 0) {
					real = value;
					imaginary = 0;
				} else {
					// Example: 3 + i*4 has modulus 5, so setting 10 gives f = 2 and the result 6 +
					// i*8.
					double f = value / Math.Sqrt(real * real + imaginary * imaginary);
					real *= f;
					imaginary *= f;
				}
			}
		}

		/// <summary>
		///		Gets or sets the squared modulus of the complex number.
		/// </summary>
		/// <remarks>
		///		<para>
		///			The squared modulus is the modulus squared, the square of the distance from the origin O(0+i*0) to <see cref="Complex"/>.
		///		</para>
		///		<para>
		///			Setting the squared modulus to a value b does not alter the current argument <see cref="Argument"/>, but replaces the real and
		///			imaginary part by the point with squared modulus b on the line through origin and current point.
		///		</para>
		///		<para>
		///			While accurate setting of the squared modulus grants more numeric stability than setting the modulus <see cref="Modulus"/>,
		///			accessing the squared modulus is usually less accurate than accessing the modulus due to squaring extremely small or big values.
		///		</para>
		///		<para>
		///			The computational costs for C.ModulusModulus are a multiplikation, a summation and a memory access compared to a functional call
		///			to calculate the squareroot if accessing <see cref="Modulus"/>.
		///		</para>
		/// </remarks>
		public double ModulusSquared {
			get {
				return real * real + imaginary * imaginary;
			}
			set {
				if(value < 0) {
					throw new ArgumentOutOfRangeException("value", value, "A complex squared modulus must be non-negative.");
				}
				if(double.IsInfinity(value)) {
					real = value;
					imaginary = value;
				} else if(real == 0 && imaginary == 0) {
					real = Math.Sqrt(value);
					imaginary = 0;
				} else {
					// Example: 3 + i*4 has squared modulus 25, so setting 100 gives f = sqrt(4) =
					// 2 and the result 6 + i*8.
					double f = Math.Sqrt(value / (real * real + imaginary * imaginary));
					real *= f;
					imaginary *= f;
				}
			}
		}

		/// <summary>
		///		Gets or sets the argument of the complex number, in radians.
		/// </summary>
		/// <remarks>
		///		<para>
		///			The argument is the angle represented by the vector from origin O(0+i*0) to <see cref="Complex"/> measured in counter clockwise
		///			direction from the real axis in radians. The result is an angle from pi to -pi, also containing NaN and infinity because
		///			of the boundary cases contained by <see cref="System.Math.Atan2"/> and documented in
		///			http://msdn2.microsoft.com/en-us/library/bay8sz04.aspx.
		///		</para>
		///		<para>
		///			Setting the argument to a value a, rotates the current value to the point with argument a on the circle of radius
		///			<see cref="Modulus"/> around the origin O(0+i*0).
		///		</para>
		/// </remarks>
		public double Argument {
			get {
				// The zero-imaginary cases return fixed angles, so the negative real axis always
				// gives +pi and zero gives 0; for example, -2 + i*0 yields pi instead of the -pi
				// that Atan2 returns for a negative-zero imaginary part.
				if(imaginary == 0 && real < 0) return Math.PI;
				if(imaginary == 0 && real >= 0) return 0;
				return Math.Atan2(imaginary, real);
			}
			set {
				// The modulus is read before either part is overwritten, because the new parts are
				// derived from it.
				double m = Modulus;
				real = Math.Cos(value) * m;
				imaginary = Math.Sin(value) * m;
			}
		}

		/// <summary>
		///	Gets or sets the conjugate of the complex number.
		///	</summary>
		/// <remarks>
		///		The conjugate of the complex number z=a+i*b is the complex number <c>z*=a-i*b</c>.
		/// </remarks>
		public Complex Conjugate {
			get {
				return new Complex(real, -imaginary);
			}
			set {
				// Assigning the conjugate of the value stores value itself with a negated
				// imaginary part; for example, setting 1 + i*2 leaves this at 1 - i*2.
				this = value.Conjugate;
			}
		}

		/// <summary>
		///		Gets a value indicating whether the current value is zero.
		/// </summary>
		/// <remarks>
		///		<see cref="IsZero"/> is the same as <see cref="object.Equals(object)">Equals(C.Zero)</see>.
		/// </remarks>
		public bool IsZero { get { return real == 0 && imaginary == 0; } }

		/// <summary>
		///		Gets a value indicating whether the current value is not a number (NaN).
		/// </summary>
		/// <remarks>
		///		A complex number is considered Not a Number (NaN) if either its real part or imaginary
		///		part -or both- are <see cref="double.NaN"/>.
		/// </remarks>
		public bool IsNaN { get { return double.IsNaN(imaginary) || double.IsNaN(real); } }

		/// <summary>
		///		Gets a value indicating whether the current value is infinity (positive or negative).
		/// </summary>
		/// <remarks>
		///		A complex number is considered infinity if either its real part or imaginary
		///		part -or both- are <see cref="double.NegativeInfinity"/> or <see cref="double.PositiveInfinity"/>.
		///		<see cref="Complex"/> does not throw exceptions but may produce infinity.
		///	</remarks>
		public bool IsInfinity { get { return double.IsInfinity(real) || double.IsInfinity(imaginary); } }

		/// <summary>
		///		Gets a value indicating whether the current value is real, that is, ends on the real axis.
		/// </summary>
		public bool IsReal { get { return imaginary == 0; } }
		#endregion Properties

		#region Constructors
		private Complex(double real, double imaginary) {
			this.real = real;
			this.imaginary = imaginary;
		}

		/// <summary>
		///		Initializes a complex number,given its [real, imaginary] - parts. 
		/// </summary>
		/// <param name="real">The real part of the complex number.</param>
		/// <param name="imaginary">The imaginary part of the complex number.</param>
		public static Complex FromRealImaginary(double real, double imaginary) {
			return new Complex(real, imaginary);
		}

		/// <summary>
		///		Initializes a complex number,given its [modulus, argument] - parts.
		///	</summary>
		/// <param name="modulus">The modulus of the complex number.</param>
		/// <param name="argument">The argument in radians of the complex number.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		///		If parameter <paramref name="modulus"/> is negative.
		/// </exception>
		public static Complex FromModulusArgument(double modulus, double argument) {
			if(modulus < 0) {
				throw new ArgumentOutOfRangeException("modulus", modulus, "A complex modulus must be non-negative.");
			}
			return new Complex(modulus * Math.Cos(argument), modulus * Math.Sin(argument));
		}
		#endregion Constructors

		#region Static properties
		/// <summary>
		///		Gets an empty complex number 0 + i*0.
		/// </summary>
		/// <remarks>
		///		The value of this property is 0 + i*0. Thus the properties <see cref="Modulus"/>,
		///		<see cref="ModulusSquared"/>, <see cref="Argument"/>,<see cref="Real"/> and
		///		<see cref="Imaginary"/> all references a zero.
		///	</remarks>
		public static Complex Zero { get { return new Complex(0, 0); } }

		/// <summary>
		///		Gets a real complex number 1 + i*0.
		/// </summary>
		/// <remarks>
		///		The value of this property is 1 + i*0. Thus <see cref="Modulus"/> and <see cref="ModulusSquared"/>
		///		are equal to 1,<see cref="Argument"/> is equal to <c>0</c> and <see cref="Real"/> and
		///		<see cref="Imaginary"/> are equal to <u>1</u> and <u>0</u>.
		/// </remarks>
		public static Complex One { get { return new Complex(1, 0); } }

		/// <summary>
		///		Gets the imaginary unit complex number 0 + i*1.
		/// </summary>
		/// <remarks>
		///		<para>
		///			The property <see cref="I"/> holds the imaginary unit <i>i</i> aka <i>j</i> as a complex number
		///			and allows for shorter notation of complex expressions, e.g. <c>a + b*C.I</c>.
		///		</para>
		///		<para>
		///			The value of <see cref="I"/> is 0 + i*1. Thus <see cref="Modulus"/> and <see cref="ModulusSquared"/> are equal to 1,
		///			<see cref="Argument"/> equals pi/2, and <see cref="Real"/> and <see cref="Imaginary"/> are 0 and 1 respectively.
		///		</para>
		/// </remarks>
		public static Complex I { get { return new Complex(0, 1); } }

		/// <summary>
		///		Gets a complex number of Not a Number (NaN) with 0 + i*NaN.
		/// </summary>
		/// <remarks>
		///		<para>
		///			The property <see cref="NaN"/> represents the Non a Number (NaN) aka indefinite complex number. Mathematically
		///			this corresponds to all complex numbers a + i*b with a==NaN||b==NaN, excluding the infinite numbers.
		///			Thus either the real part, or the imaginary part, or both refer to NaN for this property.
		///		</para>
		///		<para>
		///			<see cref="NaN"/> is used by C when performing an operation whose outcome is undefined, e.g. dividing a zero
		///			by a zero (0/0) or calculating any trigonometric or hyperbolic function whose domain is a real number
		///			but the given number is complex. Therefore it checks for input values of NaN and if any given operand is NaN
		///			it returns NaN. To check for NaN results use instance method <see cref="IsNaN"/>, the static alternative is
		///			available with second overload <see cref="Math.IsNaN(Complex)"/>.
		/// </para>
		/// </remarks>
		public static Complex NaN { get { return new Complex(double.NaN, double.NaN); } }

		/// <summary>
		///		Gets a complex infinity with ∞ + i*∞.
		///	</summary>
		/// <remarks>
		///		<para>
		///			The property <see cref="Infinity"/> represents a complex number whose real and imaginary part are <c>±∞</c>.
		///			Mathematically this corresponds to all complex numbers a + i*b with a==∞||b==∞.
		///			Thus either the real part, or the imaginary part, or both refer to infinity for this property.
		///		</para>
		///		<para>
		///			<see cref="Infinity"/> is used by C when performing an operation whose outcome is undefined, e.g. dividing a number
		///			by a zero (0/0) or converting a double <c>d=±∞</c>. Therefore it checks for input values of zero
		///			and if any given operand is zero it returns as <see cref="Infinity"/>. To check for Infinity results
		///			use instance method <see cref="IsInfinity"/>, the static alternative is available with second overload
		///			<see cref="Math.IsInfinity(Complex)"/>.
		///	</para>
		/// </remarks>
		public static Complex Infinity { get { return new Complex(double.PositiveInfinity, double.PositiveInfinity); } }
		#endregion Static properties

		#region Operators and overridden methods
		/// <summary>
		///		Determines whether two instances of <see cref="Complex"/> represent the same value.
		///	</summary>
		/// <param name="z1">The first complex number.</param>
		/// <param name="z2">The second complex number.</param>
		/// <returns>True if z1.Real == z2.Real and z1.Imaginary == z2.Imaginary; else false.</returns>
		public static bool operator ==(Complex z1, Complex z2) { return z1.Equals(z2); }

		/// <summary>
		///		Determines whether two instances of <see cref="Complex"/> represent different values.
		/// </summary>
		/// <param name="z1">The first complex number.</param>
		/// <param name="z2">The second complex number.</param>
		/// <returns>True if z1.Real != z2.Real or z1.Imaginary != z2.Imaginary; else false.</returns>
		public static bool operator !=(Complex z1, Complex z2) { return !(z1 == z2); }

		/// <summary>
		///		Explicitly defines plus of a complex number.
		/// </summary>
		/// <param name="complexValue">The complex number.</param>
		/// <returns><c>+ complexValue</c>.</returns>
		public static Complex operator +(Complex complexValue) { return complexValue; }

		/// <summary>
		///		Explicitly defines minus of a complex number.
		/// </summary>
		/// <param name="complexValue">The complex number.</param>
		/// <returns><c>- complexValue</c>.</returns>
		public static Complex operator -(Complex complexValue) {
			return new Complex(
				-complexValue.real,
				-complexValue.imaginary
			);
		}

		/// <summary>
		///		Explicitly defines addition of two complex numbers.
		///	</summary>
		/// <param name="z1">The first summand.</param>
		/// <param name="z2">The second summand.</param>
		/// <returns><c>z1 + z2</c>.</returns>
		public static Complex operator +(Complex z1, Complex z2) {
			return new Complex(
				z1.real + z2.real,
				z1.imaginary + z2.imaginary
			);
		}

		/// <summary>
		///		Explicitly defines subtraction of two complex numbers.
		///	</summary>
		/// <param name="z1">The minuend.</param>
		/// <param name="z2">The subtrahend.</param>
		/// <returns><c>z1 - z2</c>.</returns>
		public static Complex operator -(Complex z1, Complex z2) {
			return new Complex(
				z1.real - z2.real,
				z1.imaginary - z2.imaginary
			);
		}

		/// <summary>
		///		Explicitly defines addition of a complex and a real number.
		/// </summary>
		/// <param name="complexValue">The complex number.</param>
		/// <param name="scalar">The real number.</param>
		/// <returns><c>complexValue + scalar</c>.</returns>
		public static Complex operator +(Complex complexValue, double scalar) {
			return new Complex(
				complexValue.real + scalar,
				complexValue.imaginary
			);
		}

		/// <summary>
		///		Explicitly defines subtraction of a complex and a real number.
		/// </summary>
		/// <param name="complexValue">The complex number.</param>
		/// <param name="scalar">The real number.</param>
		/// <returns><c>complexValue - scalar</c>.</returns>
		public static Complex operator -(Complex complexValue, double scalar) {
			return new Complex(
				complexValue.real - scalar,
				complexValue.imaginary
			);
		}

		/// <summary>
		///		Explicitly defines addition of a real and a complex number.
		/// </summary>
		/// <param name="scalar">The real number.</param>
		/// <param name="complexValue">The complex number.</param>
		/// <returns><c>scalar + complexValue</c>.</returns>
		public static Complex operator +(double scalar, Complex complexValue) {
			return new Complex(
				complexValue.real + scalar,
				complexValue.imaginary
			);
		}

		/// <summary>
		///		Explicitly defines subtraction of a real and a complex number.
		/// </summary>
		/// <param name="scalar">The real number.</param>
		/// <param name="complexValue">The complex number.</param>
		/// <returns><c>scalar - complexValue</c>.</returns>
		public static Complex operator -(double scalar, Complex complexValue) {
			return new Complex(
				scalar - complexValue.real,
				-complexValue.imaginary
			);
		}

		/// <summary>
		///		Explicitly defines multiplication of two complex numbers.
		/// </summary>
		/// <param name="z1">The first factor.</param>
		/// <param name="z2">The second factor.</param>
		/// <returns><c>z1 * z2</c>.</returns>
		public static Complex operator *(Complex z1, Complex z2) {
			return new Complex(
				z1.real * z2.real - z1.imaginary * z2.imaginary,
				z1.real * z2.imaginary + z1.imaginary * z2.real
			);
		}

		/// <summary>
		///		Explicitly scales a complex number by a real number.
		/// </summary>
		/// <param name="scalar">The real multiplicand.</param>
		/// <param name="complexValue">The complex number.</param>
		/// <returns><c>scalar * complexValue</c>.</returns>
		public static Complex operator *(double scalar, Complex complexValue) {
			return new Complex(
				complexValue.real * scalar,
				complexValue.imaginary * scalar
			);
		}

		/// <summary>
		///		Explicitly scales a complex number by a real number.
		/// </summary>
		/// <param name="complexValue">The complex number.</param>
		/// <param name="scalar">The real multiplicand.</param>
		/// <returns><c>complexValue * scalar</c>.</returns>
		public static Complex operator *(Complex complexValue, double scalar) {
			return new Complex(
				complexValue.real * scalar,
				complexValue.imaginary * scalar
			);
		}

		/// <summary>
		///		Explicitly divides a complex number by a complex number.
		/// </summary>
		/// <param name="z1">The numerator.</param>
		/// <param name="z2">The denominator.</param>
		/// <returns><c>z1/z2</c>.</returns>
		/// <remarks>Division by zero yields <see cref="Infinity"/>.</remarks>
		public static Complex operator /(Complex z1, Complex z2) {
			// Division by zero returns Infinity before the modulus is used as a divisor; this also
			// covers 0 divided by 0.
			if(z2.IsZero) {
				return Infinity;
			}
			// Dividing by |z2|^2 is the same as multiplying by the conjugate of z2; for example,
			// (1 + i*2) / (3 + i*4) = (11 + i*2) / 25.
			double modulus = z2.ModulusSquared;
			return new Complex(
				(z1.real * z2.real + z1.imaginary * z2.imaginary) / modulus,
				(z1.imaginary * z2.real - z1.real * z2.imaginary) / modulus
			);
		}

		/// <summary>
		///		Explicitly divides a real number by a complex number.
		/// </summary>
		/// <param name="scalar">The numerator.</param>
		/// <param name="complexValue">The denominator.</param>
		/// <returns><c>scalar/complexValue</c>.</returns>
		/// <remarks>Division by zero yields <see cref="Infinity"/>.</remarks>
		public static Complex operator /(double scalar, Complex complexValue) {
			if(complexValue.IsZero) {
				return Infinity;
			}
			double modulus = complexValue.ModulusSquared;
			return new Complex(
				scalar * complexValue.real / modulus,
				-scalar * complexValue.imaginary / modulus
			);
		}

		/// <summary>
		///		Explicitly divides a complex number by a real number.
		/// </summary>
		/// <param name="complexValue">The numerator.</param>
		/// <param name="scalar">The denominator.</param>
		/// <returns><c>complexValue/scalar</c>.</returns>
		/// <remarks>Division by zero yields <see cref="Infinity"/>.</remarks>
		public static Complex operator /(Complex complexValue, double scalar) {
			if(scalar == 0) {
				return Infinity;
			}
			return new Complex(complexValue.real / scalar, complexValue.imaginary / scalar);
		}

		/// <summary>
		///		Defines an implicit conversion of a double number to a complex number.
		/// </summary>
		/// <param name="scalar">The real number.</param>
		/// <returns>The complex number from the given real number.</returns>
		public static implicit operator Complex(double scalar) {
			return new Complex(scalar, 0);
		}

		/// <summary>
		///		See <see cref="Equals(Complex)"/>.
		/// </summary>
		/// <param name="obj">The object for comparison.</param>
		/// <returns><see cref="Equals(Complex)"/>.</returns>
		public override bool Equals(object obj) { return obj is Complex && Equals((Complex)obj); }

		/// <summary>
		///		Determines whether the specified complex number is equal to the current instance.
		///	</summary>
		/// <param name="complexValue">The other complex number for comparison.</param>
		/// <returns><c>true</c> if z1.Real == z2.Real and z1.Imaginary == z2.Imaginary; else <c>false</c>.</returns>
		public bool Equals(Complex complexValue) {
			// A NaN operand never compares equal, even to itself, matching double.NaN, so == is
			// not reflexive for NaN values.
			if(IsNaN || complexValue.IsNaN) {
				return false;
			}
			return real == complexValue.real && imaginary == complexValue.imaginary;
		}

		/// <summary>
		///		Serves as a hash function for a particular type.
		/// </summary>
		/// <returns><see cref="Real"/>.GetHashCode() ^ <see cref="Imaginary"/>.GetHashCode().</returns>
		public override int GetHashCode() { return real.GetHashCode() ^ imaginary.GetHashCode(); }

		/// <summary>
		///		Adds the specified complex number to the current instance.
		///	</summary>
		/// <param name="complexValue">The complex number to add to the current instance.</param>
		public void Add(Complex complexValue) { this = this + complexValue; }

		/// <summary>
		///		Adds the specified real number to the current instance.
		///	</summary>
		/// <param name="scalar">The real number to add to the current instance.</param>
		public void Add(double scalar) { this = this + scalar; }

		/// <summary>
		///		Subtracts the specified complex number from the current instance.
		///	</summary>
		/// <param name="complexValue">The complex number to subtract from the current instance.</param>
		public void Subtract(Complex complexValue) { this = this - complexValue; }

		/// <summary>
		///		Subtracts the specified real number from the current instance.
		///	</summary>
		/// <param name="scalar">The real number to subtract from the current instance.</param>
		public void Subtract(double scalar) { this = this - scalar; }

		/// <summary>
		///		Multiplies the specified complex number to the current instance.
		///	</summary>
		/// <param name="complexValue">The complex number to multiply to the current instance.</param>
		public void Multiply(Complex complexValue) { this = this * complexValue; }

		/// <summary>
		///		Scales the current instance by the specified real number.
		///	</summary>
		/// <param name="scalar">The real number to scale the current instance with.</param>
		public void Multiply(double scalar) { this = this * scalar; }

		/// <summary>
		///		Divides the specified complex number to the current instance.
		///	</summary>
		/// <param name="complexValue">The complex number to divide the current instance by.</param>
		public void Divide(Complex complexValue) { this = this / complexValue; }

		/// <summary>
		///		Divides the current instance by the specified real number.
		///	</summary>
		/// <param name="scalar">The real number to divide the current instance by.</param>
		public void Divide(double scalar) { this = this / scalar; }

		/// <summary>
		///		Negates the specified complex number.
		///	</summary>
		/// <returns>A complex number with <c>result.Real == -z.Real</c> and <c>result.Imaginary == -z.Imaginary</c>.</returns>
		public void Negate() { this = -this; }

		/// <summary>
		///		Returns the specified complex number. Useful for symmetry with <see cref="Negate()"/>.
		///	</summary>
		/// <returns>A complex number with <c>result.Real == z.Real</c> and <c>result.Imaginary == z.Imaginary</c>.</returns>
		public void Plus() { this = +this; }
		#endregion

		#region Member methods

		#region Exponential and power functions
		/// <summary>
		///		Calculates e, the exponential constant, to the power of the current complex number.
		/// </summary>
		/// <returns>e^<c>z</c>.</returns>
		public Complex Exp() {
			double expR = Math.Exp(real);
			// The real path skips cos and sin, whose result for a zero angle is exactly 1 and 0.
			if(IsReal) {
				return new Complex(expR, 0);
			} else {
				return new Complex(expR * Math.Cos(imaginary),
								expR * Math.Sin(imaginary));
			}
		}

		/// <summary>
		///		Calculates the natural logarithm of a coplex number.
		/// </summary>
		/// <returns>
		///		ln(r) + i * phi, where r=<see cref="Modulus"/>, phi=<see cref="Argument"/> in radians,
		///		for the current complex number z. For real numbers the cartesian coordinates are calculated.
		///	</returns>
		public Complex Ln() {
			if(IsReal && real >= 0) {
				// A negative real number takes the branch below, so Ln of a negative real
				// number is ln|x| + i*pi and not NaN.
				return new Complex(Math.Log(real), 0);
			} else {
				// Using half the log of the squared modulus avoids a square root; this value can
				// overflow to infinity sooner than the modulus would.
				return new Complex(0.5 * Math.Log(ModulusSquared), Argument);
			}
		}

		/// <summary>
		///		Calculates the current number to the power of another number.
		/// </summary>
		/// <param name="power">
		///		The number of which the current number shall be elevated. If <see cref="Real"/>==<see cref="Imaginary"/> and
		///		the result on the real axis shall be returned pass <paramref name="power"/> on the real axis for maximum performance.
		/// </param>
		/// <returns><c>this ^ power</c>.</returns>
		public Complex Pow(Complex power) {
			// Through Ln, a power of zero or of a negative real number follows the Ln rules above;
			// for example, a negative real base gives a complex result.
			return (power * Ln()).Exp();
		}

		/// <summary>
		///		Calculates the current number to the power of <c>1/k</c>.
		/// </summary>
		/// <param name="power">The divisor of the power the current number shall be elevated.</param>
		/// <returns><c>this ^ (1/n)</c>.</returns>
		public Complex Root(Complex power) {
			// For a zero power, 1 / power returns Infinity, so the result is built from an
			// infinite exponent.
			return ((1 / power) * Ln()).Exp();
		}

		/// <summary>
		///		Calculates the squared value of the current number.
		///	</summary>
		/// <remarks>Faster than power function with present result for complex number and complex power equal 2.</remarks>
		/// <returns><c>this ^ 2</c>.</returns>
		public Complex Square() {
			if(IsReal) {
				return new Complex(real * real, 0);
			} else {
				return new Complex(real * real - imaginary * imaginary, 2 * real * imaginary);
			}
		}

		/// <summary>
		///		Calculates the square root of the current value whose real part is not null.
		/// </summary>
		/// <returns><c>this ^ (1/2)</c>.</returns>
		public Complex Sqrt() {
			// Example: for 3 + i*4 the modulus is 5, giving 0.7071 * sqrt(8) = 2 and 0.7071 *
			// sqrt(2) = 1, so the root is 2 + i*1.
			double invSqrt2 = 0.5 * Math.Sqrt(2);
			if(IsReal && real >= 0) {
				// A negative real number takes the branch below, where the sign test also
				// covers a zero imaginary part.
				return new Complex(Math.Sqrt(real), 0);
			} else {
				double m = Modulus;
				// The root takes the sign of the imaginary part, so the result stays in the right
				// half-plane.
				if(imaginary > 0 || (imaginary == 0 && real < 0)) {
					return new Complex(invSqrt2 * Math.Sqrt(m + real), invSqrt2 * Math.Sqrt(m - real));
				} else {
					return new Complex(invSqrt2 * Math.Sqrt(m + real), -invSqrt2 * Math.Sqrt(m - real));
				}
			}
		}
		#endregion Exponential and power functions

		#region Trigonometric functions
		#region Direct
		/// <summary>
		///		Calculates the sine of the current complex number.
		/// </summary>
		/// <returns><c>sin(z)</c>.</returns>
		public Complex Sin() {
			if(IsReal) {
				return new Complex(Math.Sin(real), 0);
			} else {
				return new Complex(Math.Sin(real) * Math.Cosh(imaginary), Math.Cos(real) * Math.Sinh(imaginary));
			}
		}

		/// <summary>
		///		Calculates the cosine of the current complex number.
		/// </summary>
		/// <returns><c>cos(z)</c>.</returns>
		public Complex Cos() {
			if(IsReal) {
				return new Complex(Math.Cos(real), 0);
			} else {
				return new Complex(Math.Cos(real) * Math.Cosh(imaginary), -Math.Sin(real) * Math.Sinh(imaginary));
			}
		}

		/// <summary>
		///		Calculates the tangent of the current complex number.
		/// </summary>
		/// <returns><c>tan(z)</c>.</returns>
		public Complex Tan() {
			if(IsReal) {
				return new Complex(Math.Tan(real), 0);
			} else {
				double cosR = Math.Cos(real);
				double sinhI = Math.Sinh(imaginary);
				// cos(a)^2 + sinh(b)^2 is the common denominator of tan(a + i*b) split into real
				// and imaginary parts.
				double mod = cosR * cosR + sinhI * sinhI;
				return new Complex((Math.Sin(real) * cosR) / mod, (sinhI * Math.Cosh(imaginary)) / mod);
			}
		}

		/// <summary>
		///		Calculates the cotangent of the current complex number.
		/// </summary>
		/// <returns><c>cot(z)</c>.</returns>
		public Complex Cot() {
			if(IsReal) {
				return new Complex(Trigonometry.Cot(real), 0);
			} else {
				double sinR = Math.Sin(real);
				double sinhI = Math.Sinh(imaginary);
				double mod = sinR * sinR + sinhI * sinhI;
				return new Complex((sinR * Math.Cos(real)) / mod, -(sinhI * Math.Cosh(imaginary)) / mod);
			}
		}

		/// <summary>
		///		Calculates the secant of the current complex number.
		/// </summary>
		/// <returns><c>sec(z)</c>.</returns>
		public Complex Sec() {
			if(IsReal) {
				return new Complex(Trigonometry.Sec(real), 0);
			} else {
				double cosR = Math.Cos(real);
				double sinhI = Math.Sinh(imaginary);
				double mod = cosR * cosR + sinhI * sinhI;
				return new Complex((cosR * Math.Cosh(imaginary)) / mod, (Math.Sin(real) * sinhI) / mod);
			}
		}

		/// <summary>
		///		Calculates the cosecant of the current complex number.
		/// </summary>
		/// <returns><c>cosec(z)</c>.</returns>
		public Complex Cosec() {
			if(IsReal) {
				return new Complex(Trigonometry.Cosec(real), 0);
			} else {
				double sinR = Math.Sin(real);
				double sinhI = Math.Sinh(imaginary);
				double mod = sinR * sinR + sinhI * sinhI;
				return new Complex((sinR * Math.Cosh(imaginary)) / mod, -(Math.Cos(real) * sinhI) / mod);
			}
		}
		#endregion Direct

		#region Inverse
		/// <summary>
		///		Calculates the arc sine (inverse sine) of the current complex number.
		/// </summary>
		/// <returns><c>asin(z)</c>.</returns>
		public Complex Asin() {
			// This is asin(z) = -i * ln(sqrt(1 - z^2) + i*z), using the principal square root and
			// logarithm defined in this type.
			Complex z = -Complex.I;
			Complex z1 = (1 - Square());
			z1 = z1.Sqrt() + I * this;
			return z * z1.Ln();
		}

		/// <summary>
		///		Calculates the arc cosine (=inverse cosine) of the current complex number.
		/// </summary>
		/// <returns><c>acos(z)</c>.</returns>
		public Complex Acos() {
			Complex z = -Complex.I;
			Complex z1 = this;
			Complex z2 = Complex.I;
			Complex z3 = (1 - Square());
			z3 = z1 + (z2 * z3.Sqrt());
			return z * z3.Ln();
		}

		/// <summary>
		///		Calculates the arc tangent of the current complex number.
		/// </summary>
		/// <returns><c>atan(z)</c>.</returns>
		public Complex Atan() {
			// negates the source value by exchanging real with imaginary part and inverting the new real part,
			// thus the sign of the output must be changed later in the formula prefix
			Complex z = new Complex(-imaginary, real);
			return new Complex(0, 0.5) * ((1 - z).Ln() - (1 + z).Ln());
		}

		/// <summary>
		///		Calculates the arc cotangent of the current complex number.
		/// </summary>
		/// <returns><c>acot(z)</c>.</returns>
		public Complex ArcCot() {
			// negates the source value by exchanging real with imaginary part and inverting the new real part,
			// thus the sign of the output must be changed later in the formula prefix
			Complex z = new Complex(-imaginary, real);
			// The added pi/2 shifts the result into the arc cotangent range that this formula
			// uses.
			return new Complex(0, 0.5) * ((1 + z).Ln() - (1 - z).Ln()) + Math.PI / 2;
		}

		/// <summary>
		///		Calculates the arc secant of the current complex number.
		/// </summary>
		/// <returns><c>asec(z)</c>.</returns>
		public Complex ArcSec() {
			// For zero, 1.0 / this returns Infinity, so the rest of the formula works on infinite
			// parts.
			Complex reciproc = 1.0 / this;
			Complex z = -Complex.I;
			Complex z1 = reciproc;
			Complex z2 = Complex.I;
			Complex z3 = (1 - reciproc.Square());
			z3 = z1 + (z2 * z3.Sqrt());
			return z * z3.Ln();
		}

		/// <summary>
		///		Calculates the arc cosecant of the current complex number.
		/// </summary>
		/// <returns><c>acosec(z)</c>.</returns>
		public Complex ArcCosec() {
			Complex reciproc = 1.0 / this;
			Complex z = -Complex.I;
			Complex z1 = Complex.I * reciproc;
			Complex z3 = (1 - reciproc.Square());
			z3 = z1 + z3.Sqrt();
			return z * z3.Ln();
		}
		#endregion Inverse
		#endregion Trigonometric functions

		#region Hyperbolic functions
		#region Direct
		/// <summary>
		///		Calculates the hyperbolic sine of the current complex number.
		/// </summary>
		/// <returns><c>hyperbolicSine(z)</c>.</returns>
		public Complex Sinh() {
			if(IsReal) {
				return new Complex(Math.Sinh(real), 0);
			} else {
				return new Complex(Math.Sinh(real) * Math.Cos(imaginary), Math.Cosh(real) * Math.Sin(imaginary));
			}
		}

		/// <summary>
		///		Calculates the hyperbolic cosine of the current complex number.
		/// </summary>
		/// <returns><c>hyperbolicCosine(z)</c>.</returns>
		public Complex Cosh() {
			if(IsReal) {
				return new Complex(Math.Cosh(real), 0);
			} else {
				return new Complex(Math.Cosh(real) * Math.Cos(imaginary), Math.Sinh(real) * Math.Sin(imaginary));
			}
		}

		/// <summary>
		///		Calculates the hyperbolic tangent of the current complex number.
		/// </summary>
		/// <returns><c>hyperbolicTangent(z)</c>.</returns>
		public Complex Tanh() {
			if(IsReal) {
				return new Complex(Math.Tanh(real), 0);
			} else {
				double cosI = Math.Cos(imaginary);
				double sinhR = Math.Sinh(real);
				double mod = cosI * cosI + sinhR * sinhR;
				return new Complex((Math.Cosh(real) * sinhR) / mod, (cosI * Math.Sin(imaginary)) / mod);
			}
		}

		/// <summary>
		///		Calculates the hyperbolic cotangent of the current complex number.
		/// </summary>
		/// <returns><c>hyperbolicCotangent(z)</c>.</returns>
		public Complex CotHyperbolic() {
			if(IsReal) {
				return new Complex(Trigonometry.CotHyperbolic(real), 0);
			} else {
				double sinI = Math.Sin(imaginary);
				double sinhR = Math.Sinh(real);
				double mod = sinI * sinI + sinhR * sinhR;
				return new Complex((sinhR * Math.Cosh(real)) / mod, -(sinI * Math.Cos(imaginary)) / mod);
			}
		}

		/// <summary>
		///		Calculates the hyperbolic secant of the current complex number.
		/// </summary>
		/// <returns><c>hyperbolicSecant(z)</c>.</returns>
		public Complex SecHyperbolic() {
			if(IsReal) {
				return new Complex(Trigonometry.SecHyperbolic(real), 0);
			} else {
				Complex z = Exp();
				// This is sech(z) = 2e^z / (e^(2z) + 1); when the denominator is zero, the
				// division returns Infinity.
				return 2 * z / (z.Square() + 1);
			}
		}

		/// <summary>
		///		Calculates the hyperbolic cosecant of the current complex number.
		/// </summary>
		/// <returns><c>hyperbolicCosecant(z)</c>.</returns>
		public Complex CosecHyperbolic() {
			if(IsReal) {
				return new Complex(Trigonometry.CosecHyperbolic(real), 0);
			} else {
				Complex z = Exp();
				return 2 * z / (z.Square() - 1);
			}
		}
		#endregion Direct
		#endregion Hyperbolic functions

		#region Parsing
		/// <summary>
		///		Parses a string representing a complex number of the form [real] + [r|R] + [i] * [imaginary] + [i|I] to its complex number equivalent.
		///	</summary>
		/// <param name="complex">the complex number to be parsed</param>
		/// <returns>A complex number if parse was able to, else an exception will be thrown.</returns>
		/// <exception cref="ArgumentNullException">
		///		thrown when the argument <paramref name="complex"/> is null
		///	</exception>
		/// <exception cref="ArgumentException">
		///		thrown when the value of <paramref name="complex"/> does not comply to the described format
		///	</exception>
		/// <exception cref="FormatException">thrown when the value of <paramref name="complex"/> is not a complex number</exception>
		/// <exception cref="OverflowException">
		///		thrown when the complex number represented by <paramref name="complex"/> is too large or too small.
		///	</exception>
		public static Complex Parse(string complex) {
			ComplexParser cp = new ComplexParser(complex);
			return cp.Complex;
		}

		private class ComplexParser {
			#region Fields
			private Complex complex;
			private int cursor;
			private string source;
			#endregion Fields

			#region Properties
			public Complex Complex { get { return complex; } }
			#endregion Properties

			#region Constructor
			public ComplexParser(string complex) {
				// The input is lowered and trimmed once, so the scanners compare only lower-case
				// letters; a null input throws from ToLower.
				source = complex.ToLower(CultureInfo.InvariantCulture).Trim();
				this.complex = this.ScanComplex();
			}
			#endregion Constructor

			#region Methods
			private char Consume() {
				return source[cursor++];
			}
			private char LookAheadCharacterOrNull {
				get {
					if(cursor >= source.Length) return '\0';
					return source[cursor];
				}
			}
			private char LookAheadCharacter {
				get {
					if(cursor >= source.Length) {
						throw new InvalidOperationException("The given expression does not represent a complex number.");
					}
					return source[cursor];
				}
			}
			private Complex ScanComplex() {
				// The fixed words are matched only as the whole input, so spaces inside them are
				// not allowed.
				if(source.Equals("i")) {
					return Complex.I;
				} else if(source.Equals("nan")) {
					return Complex.NaN;
				} else if(source.Equals("infinity") || source.Equals("infty")) {
					return Complex.Infinity;
				} else {
					this.ScanSkipWhitespace();
					Complex z = this.ScanSignedComplexNumberPart();
					this.ScanSkipWhitespace();
					// At most two parts are read, and a third part is ignored; for example, "1+2i"
					// gives 1 from the first part and 2i from the second.
					if(IsSign(this.LookAheadCharacterOrNull)) {
						z = z + this.ScanSignedComplexNumberPart();
					}
					return z;
				}
			}
			private Complex ScanSignedComplexNumberPart() {
				bool negative = false;
				if(IsSign(this.LookAheadCharacterOrNull)) {
					if(IsNegativeSign(LookAheadCharacter)) negative = true;
					this.Consume();
					this.ScanSkipWhitespace();
				}
				if(negative) {
					return -this.ScanComplexNumberPart();
				} else {
					return this.ScanComplexNumberPart();
				}
			}
			private Complex ScanComplexNumberPart() {
				bool isI = false;
				if(IsI(LookAheadCharacter)) {
					this.Consume();
					this.ScanSkipWhitespace();
					if(IsMult(this.LookAheadCharacterOrNull)) {
						this.Consume();
					}
					this.ScanSkipWhitespace();
					isI = true;
				}
				// A bare i or j with no digits or decimal sign after it yields the imaginary
				// unit.
				if(isI && !IsNumber(LookAheadCharacterOrNull) && !IsDecimal(LookAheadCharacterOrNull)) {
					return new Complex(0, 1);
				}
				double number = this.ScanNumber();
				this.ScanSkipWhitespace();
				if(IsMult(this.LookAheadCharacterOrNull)) {
					this.Consume();
					this.ScanSkipWhitespace();
				}
				if(IsI(this.LookAheadCharacterOrNull)) {
					this.Consume();
					this.ScanSkipWhitespace();
					isI = true;
				}
				if(isI) {
					return new Complex(0, number);
				} else {
					return new Complex(number, 0);
				}
			}
			private double ScanNumber() {
				StringBuilder sb = new StringBuilder();
				// A sign inside a number makes forms such as "- -3" parse as 3, since the outer
				// negation and the inner sign both apply.
				if(IsSign(this.LookAheadCharacter)) {
					sb.Append(this.Consume());
				}
				this.ScanSkipWhitespace();
				this.ScanInteger(sb);
				this.ScanSkipWhitespace();
				if(IsDecimal(this.LookAheadCharacterOrNull)) {
					this.Consume();
					sb.Append('.');
					// A comma is accepted as the decimal sign and is written as '.', because
					// double.Parse uses the invariant culture.
					this.ScanInteger(sb);
				}
				if(IsE(this.LookAheadCharacterOrNull)) {
					this.Consume();
					sb.Append('e');
					if(IsSign(this.LookAheadCharacter)) {
						sb.Append(this.Consume());
					}
					this.ScanInteger(sb);
				}
				return double.Parse(sb.ToString(),
									NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
									CultureInfo.InvariantCulture);
			}
			private void ScanInteger(StringBuilder sb) {
				// The first character is consumed without a check, so a missing digit leads to a
				// FormatException from double.Parse, or an IndexOutOfRangeException at the end of
				// input.
				sb.Append(this.Consume());
				while(IsNumber(this.LookAheadCharacterOrNull)) {
					sb.Append(this.Consume());
				}
			}
			private void ScanSkipWhitespace() {
				// Every character outside the number alphabet is treated as white space and
				// skipped, including other letters.
				while((cursor < source.Length) && !IsNotWhiteSpace(this.LookAheadCharacter)) {
					this.Consume();
				}
			}
			private static bool IsNotWhiteSpace(char c) {
				return IsNumber(c) || IsDecimal(c) || IsE(c) || IsI(c) || IsSign(c) || IsMult(c);
			}
			private static bool IsNumber(char c) {
				return c >= '0' && c <= '9';
			}
			private static bool IsDecimal(char c) {
				return c == '.' || c == ',';
			}
			private static bool IsE(char c) {
				return c == 'e';
			}
			private static bool IsI(char c) {
				return c == 'i' || c == 'j';
			}
			private static bool IsSign(char c) {
				return c == '+' || c == '-';
			}
			private static bool IsNegativeSign(char c) {
				return c == '-';
			}
			private static bool IsMult(char c) {
				return c == '*';
			}
			#endregion Methods
		}
		#endregion

		#region Formatting
		/// <summary>
		///		Converts the current complex number to a string representation.
		/// </summary>
		/// <returns>Format is [real] + [r|R] + [i] * [imaginary] + [i|I].</returns>
		override public string ToString() {
			// Infinity is tested before NaN, so a value with one infinite and one NaN part prints
			// "Infinity".
			if (IsInfinity) return "Infinity";
			if (IsNaN) return "NaN";
			// The output uses the capital I, which Parse accepts again after lowering it, so
			// ToString and Parse round-trip.
			if (imaginary == 0) {
				return real.ToString(CultureInfo.InvariantCulture);
			}
			if (real == 0) {
				if (imaginary == 1) {
					return "I";
				}
				if (imaginary == -1) {
					return "-I";
				}
				if (imaginary < 0) {
					return "-I*" + (-imaginary).ToString(CultureInfo.InvariantCulture);
				} else {
					return "I*" + imaginary.ToString(CultureInfo.InvariantCulture);
				}
			}
			if (imaginary == 1) {
				return real.ToString(CultureInfo.InvariantCulture) + "+I";
			}
			if (imaginary == -1) {
				return real.ToString(CultureInfo.InvariantCulture) + "-I";
			}
			if (imaginary < 0) {
				return real.ToString(CultureInfo.InvariantCulture) + "-I*" + (-imaginary).ToString(CultureInfo.InvariantCulture);
			} else {
				return real.ToString(CultureInfo.InvariantCulture) + "+I*" + imaginary.ToString(CultureInfo.InvariantCulture);
			}
		}
		#endregion
		#endregion Member methods
	}
}
