/*
 * Declares eight read-only identification values, each getter tagged with a byte offset, spaced
 * four bytes apart from 0x0 to 0x1c.
 */
namespace Melbenex.Tama.Rlid19 {
using Melbenex.Tama;
using Melbenex.Tama.Registers;
public interface GeneralSignalsIdent {
	int Product { [TamaRegisterLoad(Offset=0x0)] get;}
	int ProductRevision { [TamaRegisterLoad(Offset=0x4)] get;}
	int SerialNumber { [TamaRegisterLoad(Offset=0x8)] get;}
	int FirmwareRelease { [TamaRegisterLoad(Offset=0xc)] get;}
	int FirmwareReleaseFactory { [TamaRegisterLoad(Offset=0x10)] get;}
	/// <summary>
	/// The two flags still occupy four-byte slots, so later offsets keep the same spacing.
	/// </summary>
	bool FactoryImage { [TamaRegisterLoad(Offset=0x14)] get;}
	bool NotSupported { [TamaRegisterLoad(Offset=0x18)] get;}
	int FirmwareRelFpga { [TamaRegisterLoad(Offset=0x1c)] get;}
}
}
