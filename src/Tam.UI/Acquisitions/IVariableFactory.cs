namespace Melbenex.Acquisitions
{
    /// <summary>
    /// Builds a new variable from an existing one, such as a wrapped copy.
    /// </summary>
    interface IVariableFactory
    {
        /// <summary>
        /// Creates a new variable from the given variable.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <returns>The new variable.</returns>
        IVariable Create(IVariable variable);
    }
}
