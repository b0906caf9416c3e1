using NationalInstruments.UI.WindowsForms; 

namespace NationalInstruments.UI.WindowsForms.Wrapper {
	/// <summary>
	/// Summary description for ScatterGraphLicenseWrapper.
	/// </summary>
	internal sealed class ScatterGraphLicenseWrapper : ScatterGraph 
	{
        ///<summary>
        /// LicenseWrapper Constructor
        ///</summary>	
        public ScatterGraphLicenseWrapper(): base() { }
	}
}
