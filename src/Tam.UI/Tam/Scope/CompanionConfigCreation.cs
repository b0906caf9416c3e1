namespace Melbenex.Tam.Scope
{
    /// <summary>
    /// Says whether and how a companion configuration set is created alongside the scope setup.
    /// </summary>
    internal enum CompanionConfigCreation
    {
        /// <summary>
        /// Do not create a companion configuration set. This will update the variables without reconfiguring the task set.
        /// </summary>
        Disabled,

        /// <summary>
        /// Create the standard repeated scope configuration.
        /// </summary>
        Standard,

        /// <summary>
        /// Use shared scope configuration set.
        /// </summary>
        Shared
    }
}
