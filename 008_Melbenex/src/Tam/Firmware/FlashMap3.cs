using Melbenex.Firmware;
using Melbenex.TriaLink;
using Melbenex.Tam.Periphery;
namespace Melbenex.Tam.Firmware
{
	/// <summary>
	/// A limited flash data organization.
	/// </summary>
	sealed class FlashMap3 : FlashMap
    {
		#region flash access

		/// <summary>
		/// Gets a value indicating whether this instance supports alternate firmware.
		/// </summary>
		/// <value>
		///   <c>false</c>.
		/// </value>
		public override bool SupportsAlternateImage
		{
			// Map 3 holds a single image only.
			get { return false; }
		}
		#endregion flash access
	}
}
