using System;

namespace Melbenex.Firmware {
	/// <summary>The interface of area in flash.</summary>
	public interface IFlashArea {

		/// <summary>The address of this area.</summary>
		Uri Address { get; }

		/// <summary>The firmware info of this area.</summary>
		FirmwareInfo FirmwareInfo { get; }

		/// <summary>An uploader for this area.</summary>
		FirmwareDownloader FirmwareDownloader { get; }

		/// <summary>The product info of this area.</summary>
		ProductInfo ProductInfo { get; }

		/// <summary>Ping this area.</summary>
		bool Ping();
	}
}
