namespace MathNet.Numerics.IntegralTransforms
{
    using System;

    /// <summary>
    /// Fourier Transform Options. Flags can be combined to represent custom conventions
    /// using bitwise or-assignment. Common conventions are provided as named constants.
    /// </summary>
    [Flags]
    enum FourierOptions
    {
        /// <summary>
        /// To change between exp(-i ...) (<c>false</c>) and exp(+i ...) (<c>true</c>)
        /// </summary>
        InverseExponent = 0x0001,

        /// <summary>
        /// To apply no 1/sqrt(N) prefactor (<c>false</c>) or 1/N for inverse (<c>Matlab/Mathematica</c>)
        /// </summary>
        AsymmetricScaling = 0x0002,

        /// <summary>
        /// To apply neither 1/sqrt(N) nor 1/N prefactor at all (<c>NumericalRecipes</c>)
        /// </summary>
        NoScaling = 0x0004,

        /// <summary>
        /// The standard Fourier Transform convention:
        /// <list type="bullet">
        /// <item><description><c>X[k] = Sum_{n=0}^{N-1} x[n] exp(-i 2 pi n k / N)</c></description></item>
        /// <item><description><c>x[n] = 1/sqrt(N) Sum_{k=0}^{N-1} X[k] exp(+i 2 pi n k / N)</c></description></item>
        /// </list>
        /// </summary>
        Default = 0,

        /// <summary>
        /// The convention used by the commercial Matlab Fourier Transform:
        /// <list type="bullet">
        /// <item><description><c>X[k] = Sum_{n=0}^{N-1} x[n] exp(-i 2 pi n k / N)</c></description></item>
        /// <item><description><c>x[n] = 1/N Sum_{k=0}^{N-1} X[k] exp(+i 2 pi n k / N)</c></description></item>
        /// </list>
        /// </summary>
        Matlab = AsymmetricScaling,

        /// <summary>
        /// Another convention commonly used in numerical recipes:
        /// <list type="bullet">
        /// <item><description><c>X[k] = Sum_{n=0}^{N-1} x[n] exp(-i 2 pi n k / N)</c></description></item>
        /// <item><description><c>x[n] = 1 Sum_{k=0}^{N-1} X[k] exp(+i 2 pi n k / N)</c></description></item>
        /// </list>
        /// </summary>
        NumericalRecipes = NoScaling | InverseExponent,
    }
}
