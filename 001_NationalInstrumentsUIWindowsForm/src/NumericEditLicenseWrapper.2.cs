using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
	/// <summary>
	/// LicenseWrapper for use in Design Mode cs files that wrap controls
	/// </summary>
	internal sealed class NumericEditLicenseWrapper : NumericEdit
	{
        /// <summary>
        /// LicenseWrapper constructor
        /// </summary>
        public NumericEditLicenseWrapper()
        { 
        }
	}
}
