using System;
using System.Collections.Generic;

namespace Melbenex.Firmware {
	/// <summary>The common interface to products with firmware.</summary>
	interface IProduct {
		/// <summary>The address of this product.</summary>
		Uri Address { get; }

		/// <summary>The product info of this product.</summary>
		ProductInfo ProductInfo { get; }

		/// <summary>The areas in flash memory.</summary>
		IEnumerable<IFlashArea> FlashAreas { get; }

		/// <summary>The firmware package downloader.</summary>
		FirmwareDownloader PackageDownloader { get; }
	}
}
