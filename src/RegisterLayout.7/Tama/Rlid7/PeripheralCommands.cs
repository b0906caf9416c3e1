namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Command Interface.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PeripheralCommands {
        
        /// <summary>
        /// Writing a 'true' to this command will trigger the peripheral access (read or write, as defined by AccessModeWrite).
        /// </summary>
        bool DoAccess {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// Device address on the TriaLink bus.
        /// </summary>
        int DeviceAddress {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Address of the TAMA register in the device.
        /// </summary>
        int RegisterAddress {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }

        /// <summary>
        /// By setting this bit to 'true' (i.e writing a '1') the access will write (transmit) the data instead of reading (receiving) it from the device defined by the device address and the
        /// register address.
        /// </summary>
        bool AccessModeWrite {
            [TamaRegisterLoad(Offset=12)]
            get;
            [TamaRegisterStore(Offset=12)]
            set;
        }

        /// <summary>
        /// Value that should be written in the device if the access is in "write" mode.
        /// </summary>
        int Data {
            [TamaRegisterLoad(Offset=16)]
            get;
            [TamaRegisterStore(Offset=16)]
            set;
        }
        }
}
