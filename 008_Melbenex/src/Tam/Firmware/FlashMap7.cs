using Melbenex.Firmware;
using Melbenex.Tam.Periphery;
using Melbenex.TriaLink;
namespace Melbenex.Tam.Firmware
{
	/// <summary>
	/// A limited flash data organization.
	/// </summary>
	sealed class FlashMap7 : FlashMap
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
			// Map 7 holds a single image only.
			get { return false; }
		}
		#endregion flash access
	}
}
