using System;

namespace Melbenex.Tama.Registers {
    /// <summary>
    /// Enables read and write access to Tama register arrays.
    /// </summary>
    internal interface ITamaArray<T> where T : struct, IConvertible 
    {
        /// <summary>
        /// Gets the number of elements in the Tama register array.
        /// </summary>
        /// <value>The number of elements.</value>
        int Length {
          // The accessor attribute marks this getter so the compiler can bind the length to the
          // register array rather than to a managed field.
          [TamaRegisterAccessor]
          get;
        }
        
        /// <summary>
        /// Gets or sets an element of the Tama register array.
        /// </summary>
        /// <value>The element at the given index.</value>
        T this [int index] { 
          [TamaRegisterLoadElement]
          get; 
          [TamaRegisterStoreElement]
          set;
        }
    }

    /// <summary>
    /// Enables read access to Tama register arrays.
    /// </summary>
    internal interface ITamaReadOnlyArray<T> where T : struct, IConvertible 
    {
        /// <summary>
        /// Gets the number of elements in the Tama register array.
        /// </summary>
        /// <value>The number of elements.</value>
        int Length {
          // Same accessor marking as the writable array; the read-only form only drops the element
          // setter, so stores to it cannot be compiled.
          [TamaRegisterAccessor]
          get;
        }
        
        /// <summary>
        /// Gets an element of the Tama register array.
        /// </summary>
        /// <value>The element at the given index.</value>
        T this [int index] { 
          [TamaRegisterLoadElement]
          get; 
        }
    }
}

namespace Melbenex.Tama.Vmid5 {
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tama.Vmid5.Compiler;

    /// <summary>
    /// Wraps the basic mathematical functionality of the platform. This is a Tama subset of <see cref="System.Math"/>.
    /// </summary>
    static class Math {
        /// <summary>
        /// π expressed in <see cref="float"/>.
        /// </summary>
        public const float PI = (float)System.Math.PI;

        /// <summary>
        /// e
        /// </summary>
        public const float E = (float)System.Math.E;

        /// <summary>
        /// Returns the angle whose cosine is the specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ArcCosine)]
        public extern static float Acos(float value);

        /// <summary>
        /// Returns the angle whose cosine is the specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ArcCosineDouble)]
        public extern static double Acos(double value);


        /// <summary>
        /// Returns the angle whose sine is the specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ArcSine)]
        public extern static float Asin(float value);

        /// <summary>
        /// Returns the angle whose sine is the specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ArcSineDouble)]
        public extern static double Asin(double value);

        /// <summary>
        /// Returns the angle whose tangent is the specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ArcTangent)]
        public extern static float Atan(float value);

        /// <summary>
        /// Returns the angle whose tangent is the specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ArcTangentDouble)]
        public extern static double Atan(double value);

        /// <summary>
        /// Returns the cosine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.Cosine)]
        public extern static float Cos(float value);

        /// <summary>
        /// Returns the cosine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.CosineDouble)]
        public extern static double Cos(double value);

        /// <summary>
        /// Returns the sine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.Sine)]
        public extern static float Sin(float value);

        /// <summary>
        /// Returns the sine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.SineDouble)]
        public extern static double Sin(double value);

        /// <summary>
        /// Returns the tangent of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.Tangent)]
        public extern static float Tan(float value);

        /// <summary>
        /// Returns the tangent of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.TangentDouble)]
        public extern static double Tan(double value);


        /// <summary>
        /// Returns the hyperbolic cosine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.HyperbolicCosine)]
        public extern static float Cosh(float value);

        /// <summary>
        /// Returns the hyperbolic cosine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.HyperbolicCosineDouble)]
        public extern static double Cosh(double value);

        /// <summary>
        /// Returns the hyperbolic sine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.HyperbolicSine)]
        public extern static float Sinh(float value);

        /// <summary>
        /// Returns the hyperbolic sine of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.HyperbolicSineDouble)]
        public extern static double Sinh(double value);

        /// <summary>
        /// Returns the hyperbolic tangent of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.HyperbolicTangent)]
        public extern static float Tanh(float value);

        /// <summary>
        /// Returns the hyperbolic tangent of the specified angle.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.HyperbolicTangentDouble)]
        public extern static double Tanh(double value);


        /// <summary>
        /// Returns <i>e</i> raised to the specified power.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.Exponential)]
        public extern static float Exp(float value);

        /// <summary>
        /// Returns <i>e</i> raised to the specified power.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ExponentialDouble)]
        public extern static double Exp(double value);

        /// <summary>
        /// Returns the natural (base <i>e</i>) logarithm of a specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.Logarithm)]
        public extern static float Log(float value);

        /// <summary>
        /// Returns the natural (base <i>e</i>) logarithm of a specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.LogarithmDouble)]
        public extern static double Log(double value);

        /// <summary>
        /// Returns the base 10 logarithm of a specified number.
        /// </summary>   
        [BuiltInMethod(TamaOperationCode.LogarithmBase10)]
        public extern static float Log10(float value);

        /// <summary>
        /// Returns the base 10 logarithm of a specified number.
        /// </summary>   
        [BuiltInMethod(TamaOperationCode.LogarithmBase10Double)]
        public extern static double Log10(double value);

        /// <summary>
        /// Returns the square root of a specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.SquareRoot)]
        public static extern float Sqrt(float value);

        /// <summary>
        /// Returns the square root of a specified number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.SquareRootDouble)]
        public static extern double Sqrt(double value);

        /// <summary>
        /// Returns the smallest integer greater than or equal to the specified number.
        /// </summary>  
        [BuiltInMethod(TamaOperationCode.Ceiling)]
        public extern static float Ceil(float value);

        /// <summary>
        /// Returns the smallest integer greater than or equal to the specified number.
        /// </summary>  
        [BuiltInMethod(TamaOperationCode.CeilingDouble)]
        public extern static double Ceil(double value);

        /// <summary>
        /// Returns the absolute value of a single-precision floating-point number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.Absolute)]
        public extern static float Fabs(float value);

        /// <summary>
        /// Returns the absolute value of a double-precision floating-point number.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.AbsoluteDouble)]
        public extern static double Fabs(double value);

        /// <summary>
        /// Returns the largest integer less than or equal to the specified number.
        /// </summary>  
        [BuiltInMethod(TamaOperationCode.Floor)]
        public extern static float Floor(float value);

        /// <summary>
        /// Returns the largest integer less than or equal to the specified number.
        /// </summary>  
        [BuiltInMethod(TamaOperationCode.FloorDouble)]
        public extern static double Floor(double value);

        /// <summary>
        /// Returns the angle θ, in radians, between the positive x-axis and the point (<paramref name="x"/>, 
        /// <paramref name="y"/>) in polar coordinates (r, θ), where θ is the angle and r is the distance from the origin.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
        [BuiltInMethod(TamaOperationCode.ArcTangent2)]
        public static extern float Atan2(float y, float x);

        /// <summary>
        /// Returns the angle θ, in radians, between the positive x-axis and the point (<paramref name="x"/>, 
        /// <paramref name="y"/>) in polar coordinates (r, θ), where θ is the angle and r is the distance from the origin.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
        [BuiltInMethod(TamaOperationCode.ArcTangent2Double)]
        public static extern double Atan2(double y, double x);

        /// <summary>
        /// Returns a specified number raised to the specified power.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
        [BuiltInMethod(TamaOperationCode.Power)]
        public static extern float Pow(float x, float y); 

        /// <summary>
        /// Returns a specified number raised to the specified power.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Same terminology as in System.Math")]
        [BuiltInMethod(TamaOperationCode.PowerDouble)]
        public static extern double Pow(double x, double y);

        /// <summary>
        /// Casts <paramref name="value"/> to <see cref="int"/> by truncating.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ConvertFloatToInteger)]
        public static extern int Cast(float value);

        /// <summary>
        /// Casts <paramref name="value"/> to <see cref="int"/> by truncating.
        /// </summary>
        [BuiltInMethod(TamaOperationCode.ConvertDoubleToInteger)]
        public static extern int Cast(double value);
    }
}

namespace Melbenex.Tama.Vmid5 {
    /// <summary>
    /// Standard tasks.
    /// </summary>
    enum Task {
        /// <summary>
        /// Standard asynchronous task, defined by Tama compiler.
        /// </summary>
        AsynchronousMain,
        /// <summary>
        /// Standard isochronous task, defined by Tama compiler.
        /// </summary>
        IsochronousMain,
        /// <summary>
        /// Standard init task for virtual axis 1, defined by Tama compiler.
        /// </summary>
        Axis1Init,
        /// <summary>
        /// Standard coupling task for virtual axis 1, defined by Tama compiler.
        /// </summary>
        Axis1Coupling,
        /// <summary>
        /// Standard init task for virtual axis 2, defined by Tama compiler.
        /// </summary>
        Axis2Init,
        /// <summary>
        /// Standard coupling task for virtual axis 2, defined by Tama compiler.
        /// </summary>
        Axis2Coupling
    }
}
