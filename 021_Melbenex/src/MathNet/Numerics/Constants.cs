namespace MathNet.Numerics
{
    /// <summary>
    ///     Class to provide mathematical constants.
    /// </summary>
    static class Constants
    {
        /// <summary>
        ///     Represents the ratio of the circumference of a circle to its diameter, specified by the constant, π.
        /// </summary>
        public const double Pi = 3.141592653589793;
    }
}
