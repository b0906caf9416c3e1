namespace Melbenex.Tam {

    /// <summary>
    /// An interface that must be implemented by components that support setup protection.
    /// </summary>
    public interface ITamProtection {

        /// <summary>
        /// Gets a value indicating whether this device can be protected against accidental modification of its setup.
        /// </summary>
        /// <value><c>true</c>, if the setup can be protected.</value>
        bool SupportsSetupProtection { get; }

        /// <summary>
        /// Gets a value indicating whether the setup is protected when the device is switched on.
        /// </summary>
        /// <value><c>true</c> if the setup of this component is protected.</value>
        bool IsSetupInitiallyProtected { get; }

        /// <summary>
        /// Protects the setup.
        /// </summary>
        /// <returns><c>true</c>, when successfully protected.</returns>
        bool ProtectSetup(string? password);

        /// <summary>
        /// Unprotects the setup.
        /// </summary>
        /// <returns><c>true</c>, when successfully unprotected.</returns>
        bool UnprotectSetup(string? password);
    }
}
