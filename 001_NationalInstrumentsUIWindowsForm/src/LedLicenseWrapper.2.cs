namespace NationalInstruments.UI.WindowsForms.Wrapper
{
    /// <summary>
    /// Summary description for LedLicenseWrapper.
    /// </summary>
    internal sealed class LedLicenseWrapper : NationalInstruments.UI.WindowsForms.Led
	{
        /// <summary>
        /// LicenseWrapper Contructor
        /// </summary>
        public LedLicenseWrapper()
        {
        }
	}
}
