namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit unsigned integer registers, representing identification data of a rack module, containing 6 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface OptionModuleIdentifications {
        /// <summary>
        /// Type identifier of this module's hardware.
        /// </summary>
        uint HardwareId {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Revision identifier of this module's hardware.
        /// </summary>
        uint HardwareRev {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Serial identifier of this module's hardware.
        /// </summary>
        uint HardwareSerial {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Release identifier of this module's currently running firmware. The format is RRMMmmbb: RR is Release, MM is Major ID, mm is Minor ID, and bb is Backward compatibility ID.
        /// </summary>
        uint FirmwareRelease {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// Release identifier of this module's factory firmware. The format is RRMMmmbb: RR is Release, MM is Major ID, mm is Minor ID, and bb is Backward compatibility ID.
        /// </summary>
        uint FirmwareReleaseFactory {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Release identifier of the lowest firmware version installable on this module's hardware. The format is RRMMmmbb: RR is Release, MM is Major ID, mm is Minor ID, and bb is Backward compatibility ID.
        /// </summary>
        uint FirmwareReleaseMinimum {
            [TamaRegisterLoad(Offset=20)]
            get;
        }
    }
}
