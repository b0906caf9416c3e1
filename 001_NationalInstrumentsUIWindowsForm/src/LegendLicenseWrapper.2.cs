using NationalInstruments.UI.WindowsForms; 

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
	/// <summary>
	/// Summary description for LegendLicenseWrapper.
	/// </summary>
	internal class LegendLicenseWrapper : Legend
	{
		/// <summary>
		/// Parameterless public constructor lets the designer instantiate this wrapper.
		/// </summary>
		public LegendLicenseWrapper(){}
	}

}
