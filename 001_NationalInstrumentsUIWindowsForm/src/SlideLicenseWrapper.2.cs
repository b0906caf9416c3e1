using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
	/// <summary>
	/// Summary description for SlideLicenseWrapper.
	/// </summary>
	internal sealed class SlideLicenseWrapper : Slide
	{
        /// <summary>
        /// Default constructor
        /// </summary>
        public SlideLicenseWrapper()
        {
        }
	}
}
