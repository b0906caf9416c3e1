using NationalInstruments.UI.WindowsForms; 

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
	/// <summary>
	/// Summary description for WaveformGraphLicenseWrapper.
	/// </summary>
	public class WaveformGraphLicenseWrapper : global::NationalInstruments.UI.WindowsForms.WaveformGraph
	{
		///<summary>
		/// Ctor
		///</summary>
		public WaveformGraphLicenseWrapper() 
		{ 
		}
	}
}
