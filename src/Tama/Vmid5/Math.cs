namespace Melbenex.Tama.Vmid5 {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Compiler;
	/// <summary>
	/// Provides functions and constants on single precision floating point numbers.
	/// </summary>
	/// <content>
	/// These functions are executed in hardware on the Tama machine and are not implemented for the compiler.
	/// </content>
	public static class Math {
		/// <summary>
		/// Represents the ratio of the circumference of a circle
		/// to its diameter, specified by the constant, π. The value is <c>3.141592742f</c>.
		/// </summary>
		public const float PI = 3.1415927f;
		/// <summary>
		/// The natural logarithmic base, specified by the constant, e. The value is <c>2.71828175</c>.
		/// </summary>
		public const float E = 2.71828175f;
		/// <summary>
		/// Returns the angle whose cosine is the specified number.
		/// </summary>
		/// <param name="value">A number representing a cosine.</param>
		/// <returns>ArcCosin in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcCosine)]
		public static extern float Acos(float value);
		/// <summary>
		/// Returns the angle whose cosine is the specified number.
		/// </summary>
		/// <param name="value">A number representing a cosine.</param>
		/// <returns>ArcCosin in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcCosineDouble)]
		public static extern double Acos(double value);
		/// <summary>
		/// Returns the angle whose sine is the specified number.
		/// </summary>
		/// <param name="value">A number representing a sine.</param>
		/// <returns>ArcSin in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcSine)]
		public static extern float Asin(float value);
		/// <summary>
		///  Returns the angle whose sine is the specified number.
		/// </summary>
		/// <param name="value">A number representing a sine.</param>
		/// <returns>ArcSin in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcSineDouble)]
		public static extern double Asin(double value);
		/// <summary>
		/// Returns the angle whose tangent is the specified number.
		/// </summary>
		/// <param name="value">A number representing a tangent.</param>
		/// <returns>ArcTan in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcTangent)]
		public static extern float Atan(float value);
		/// <summary>
		/// Returns the angle whose tangent is the specified number.
		/// </summary>
		/// <param name="value">A number representing a tangent.</param>
		/// <returns>ArcTan in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcTangentDouble)]
		public static extern double Atan(double value);
		/// <summary>
		/// Returns the cosine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Cosine.</returns>
		[BuiltInMethod(TamaOperationCode.Cosine)]
		public static extern float Cos(float value);
		/// <summary>
		/// Returns the cosine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad</param>
		/// <returns>Cosine.</returns>
		[BuiltInMethod(TamaOperationCode.CosineDouble)]
		public static extern double Cos(double value);
		/// <summary>
		/// Returns the sine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Sin.</returns>
		[BuiltInMethod(TamaOperationCode.Sine)]
		public static extern float Sin(float value);
		/// <summary>
		/// Returns the sine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Sin.</returns>
		[BuiltInMethod(TamaOperationCode.SineDouble)]
		public static extern double Sin(double value);
		/// <summary>
		/// Returns the tangent of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Tangent.</returns>
		[BuiltInMethod(TamaOperationCode.Tangent)]
		public static extern float Tan(float value);
		/// <summary>
		/// Returns the tangent of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Tangent.</returns>
		[BuiltInMethod(TamaOperationCode.TangentDouble)]
		public static extern double Tan(double value);
		/// <summary>
		/// Returns the hyperbolic cosine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Cosinus Hyperbolicus.</returns>
		[BuiltInMethod(TamaOperationCode.HyperbolicCosine)]
		public static extern float Cosh(float value);
		/// <summary>
		/// Returns the hyperbolic cosine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Cosinus Hyperbolicus.</returns>
		[BuiltInMethod(TamaOperationCode.HyperbolicCosineDouble)]
		public static extern double Cosh(double value);
		/// <summary>
		/// Returns the hyperbolic sine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Sinus Hyperbolicus.</returns>
		[BuiltInMethod(TamaOperationCode.HyperbolicSine)]
		public static extern float Sinh(float value);
		/// <summary>
		/// Returns the hyperbolic sine of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Sinus Hyperbolicus.</returns>
		[BuiltInMethod(TamaOperationCode.HyperbolicSineDouble)]
		public static extern double Sinh(double value);
		/// <summary>
		/// Returns the hyperbolic tangent of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Tangens Hyperbolicus.</returns>
		[BuiltInMethod(TamaOperationCode.HyperbolicTangent)]
		public static extern float Tanh(float value);
		/// <summary>
		/// Returns the hyperbolic tangent of the specified angle.
		/// </summary>
		/// <param name="value">Angle in rad.</param>
		/// <returns>Tangens Hyperbolicus.</returns>
		[BuiltInMethod(TamaOperationCode.HyperbolicTangentDouble)]
		public static extern double Tanh(double value);
		/// <summary>
		/// Returns e raised to the specified power.
		/// </summary>
		/// <param name="value">Exponent.</param>
		/// <returns>Exponential function.</returns>
		[BuiltInMethod(TamaOperationCode.Exponential)]
		public static extern float Exp(float value);
		/// <summary>
		/// Returns e raised to the specified power.
		/// </summary>
		/// <param name="value">Exponent.</param>
		/// <returns>Exponential function.</returns>
		[BuiltInMethod(TamaOperationCode.ExponentialDouble)]
		public static extern double Exp(double value);
		/// <summary>
		/// Returns the natural (base e) logarithm of a specified number.
		/// </summary>
		/// <param name="value">value.</param>
		/// <returns>Natural logarithm.</returns>
		[BuiltInMethod(TamaOperationCode.Logarithm)]
		public static extern float Log(float value);
		/// <summary>
		/// Returns the natural (base e) logarithm of a specified number.
		/// </summary>
		/// <param name="value">value.</param>
		/// <returns>Natural logarithm.</returns>
		[BuiltInMethod(TamaOperationCode.LogarithmDouble)]
		public static extern double Log(double value);
		/// <summary>
		/// Returns the base 10 logarithm of a specified number.
		/// </summary>
		/// <param name="value">value.</param>
		/// <returns>10-base logarithm.</returns>
		[BuiltInMethod(TamaOperationCode.LogarithmBase10)]
		public static extern float Log10(float value);
		/// <summary>
		/// Returns the base 10 logarithm of a specified number.
		/// </summary>
		/// <param name="value">value.</param>
		/// <returns>10-base logarithm.</returns>
		[BuiltInMethod(TamaOperationCode.LogarithmBase10Double)]
		public static extern double Log10(double value);
		/// <summary>
		/// Returns the square root of a specified number.
		/// </summary>
		/// <param name="value">value.</param>
		/// <returns>Square root.</returns>
		[BuiltInMethod(TamaOperationCode.SquareRoot)]
		public static extern float Sqrt(float value);
		/// <summary>
		/// Returns the square root of a specified number.
		/// </summary>
		/// <param name="value">value.</param>
		/// <returns>Square root.</returns>
		[BuiltInMethod(TamaOperationCode.SquareRootDouble)]
		public static extern double Sqrt(double value);
		/// <summary>
		/// Returns the smallest integral value greater than or equal to the specified number.
		/// </summary>
		/// <param name="value">Value</param>
		/// <returns>Smallest integral value.</returns>
		[BuiltInMethod(TamaOperationCode.Ceiling)]
		public static extern float Ceil(float value);
		/// <summary>
		/// Returns the smallest integral value greater than or equal to the specified number.
		/// </summary>
		/// <param name="value">Value</param>
		/// <returns>Smallest integral value.</returns>
		[BuiltInMethod(TamaOperationCode.CeilingDouble)]
		public static extern double Ceil(double value);
		/// <summary>
		/// Returns the absolute value of a specified number.
		/// </summary>
		/// <param name="value">Value</param>
		/// <returns>Absolute value.</returns>
		[BuiltInMethod(TamaOperationCode.Absolute)]
		public static extern float Fabs(float value);
		/// <summary>
		/// Returns the absolute value of a specified number.
		/// </summary>
		/// <param name="value">Value</param>
		/// <returns>Absolute value.</returns>
		[BuiltInMethod(TamaOperationCode.AbsoluteDouble)]
		public static extern double Fabs(double value);
		/// <summary>
		/// Returns the largest integral value less than or equal to the specified number.
		/// </summary>
		/// <param name="value">Value</param>
		/// <returns>Largest integral value.</returns>
		[BuiltInMethod(TamaOperationCode.Floor)]
		public static extern float Floor(float value);
		/// <summary>
		/// Returns the largest integral value less than or equal to the specified number.
		/// </summary>
		/// <param name="value">Value</param>
		/// <returns>Largest integral value.</returns>
		[BuiltInMethod(TamaOperationCode.FloorDouble)]
		public static extern double Floor(double value);
		/// <summary>
		/// Returns the angle whose tangent is the quotient of two specified numbers.
		/// </summary>
		/// <param name="y">y-coordinate</param>
		/// <param name="x">x-coordinate</param>
		/// <returns>ArcTan2 in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcTangent2)]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
		public static extern float Atan2(float y, float x);
		/// <summary>
		/// Returns the angle whose tangent is the quotient of two specified numbers.
		/// </summary>
		/// <param name="y">y-coordinate</param>
		/// <param name="x">x-coordinate</param>
		/// <returns>ArcTan2 in rad.</returns>
		[BuiltInMethod(TamaOperationCode.ArcTangent2Double)]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
		public static extern double Atan2(double y, double x);
		/// <summary>
		/// Returns a specified number raised to the specified power.
		/// </summary>
		/// <param name="x">A number to be raised to a power.</param>
		/// <param name="y">A number that specifies a power.</param>
		/// <returns>The number x raised to the power y.</returns>
		[BuiltInMethod(TamaOperationCode.Power)]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
		public static extern float Pow(float x, float y);
		/// <summary>
		/// Returns a double-precision floating point number raised to the specified power.
		/// </summary>
		/// <param name="x">A number to be raised to a power.</param>
		/// <param name="y">A number that specifies a power.</param>
		/// <returns>The number x raised to the power y.</returns>
		[BuiltInMethod(TamaOperationCode.PowerDouble)]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
		public static extern double Pow(double x, double y);
		/// <summary>
		/// Rounds a single-precision floating-point value to the nearest integral value,
		/// and rounds midpoint values to the nearest even number.
		/// </summary>
		/// <param name="value">A single-precision floating-point number to be rounded.</param>
		/// <returns>
		/// <list type="bullet">
		/// <item><description>The integer nearest to the <paramref name="value"/> parameter.</description></item>
		/// <item><description>If the fractional component of <paramref name="value"/> is halfway between two integers,
		/// one of which is even and the other odd, then the even number is returned.</description></item>
		/// <item><description>Note that this behavior differs from that of the other rounding methods in .Net,
		/// which round away from zero when a number is halfway between two others.</description></item>
		/// </list>
		/// </returns>
		[BuiltInMethod(TamaOperationCode.ConvertFloatToInteger)]
		public static extern int Cast(float value);
		/// <summary>
		/// Rounds a double-precision floating-point value to the nearest integral value,
		/// and rounds midpoint values to the nearest even number.
		/// </summary>
		/// <param name="value">A double-precision floating-point number to be rounded.</param>
		/// <returns>
		/// <list type="bullet">
		/// <item><description>The integer nearest to the <paramref name="value"/> parameter.</description></item>
		/// <item><description>If the fractional component of <paramref name="value"/> is halfway between two integers,
		/// one of which is even and the other odd, then the even number is returned.</description></item>
		/// <item><description>Note that this behavior differs from that of the other rounding methods in .Net,
		/// which round away from zero when a number is halfway between two others.</description></item>
		/// </list>
		/// </returns>
		[BuiltInMethod(TamaOperationCode.ConvertDoubleToInteger)]
		public static extern int Cast(double value);
	}
}
