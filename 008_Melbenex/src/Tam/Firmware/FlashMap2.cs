using Melbenex.Firmware;
using Melbenex.FirmwareMIMO;
using Melbenex.Tam.Periphery;
using Melbenex.TriaLink;
namespace Melbenex.Tam.Firmware
{
	/// <summary>
	/// A standard flash data organization.
	/// </summary>
	sealed class FlashMap2 : FlashMap
	{
		#region flash access

		/// <summary>
		/// Gets a value indicating whether this instance supports alternate firmware.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance supports alternate firmware; otherwise, <c>false</c>.
		/// </value>
		public override bool SupportsAlternateImage
		{
			// Map 2 is the only layout shown that has room for an alternate image.
			get { return true; }
		}

		#endregion flash access
	}
}
