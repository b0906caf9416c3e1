/*
 * Maps a drive parameter block of twenty 4-byte slots at offsets 0 to 76, so it spans 80 bytes.
 * Most members have only a load attribute and can be read but not stored. Six members carry both
 * load and store at the same offset: FirmwareFeature at 12 and the five slots from 60 to 76.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralParameters
    {
        /// <summary>
        /// The three cycle times fill 0, 4 and 8 as floats, ahead of the first writable slot at 12.
        /// </summary>
        float CycleTimeCurrentController { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        float CycleTimePositionController { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        float CycleTimePathPlanner { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        /// <summary>
        /// Apart from the voltage limits, common voltage and modulation settings, this is the only
        /// writable register among the drive-limit values. The rest of the parameter block is fixed
        /// by the drive.
        /// </summary>
        FirmwareFeatureType FirmwareFeature
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        Melbenex.TriaLink.MotorBaseConfiguration MotorBaseConfiguration { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        float CurrentMeasurementResolution { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float VoltageMeasurementResolution { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        /// <summary>
        /// PwmTimeResolution is read as an int, unlike the float resolutions beside it at 20 and
        /// 24.
        /// </summary>
        int PwmTimeResolution { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        float DrivePeakCurrentLimit { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        float DriveContinuousCurrentLimit { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        float MaxPeakCurrentSquare { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        float MaxContinuousCurrentSquare { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        float DriveI2tTimeConstant { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get; }
        float I2tTimeConstant { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get; }
        /// <summary>
        /// The hardware limit at 56 is load-only, while the upper and lower limits right after it,
        /// at 60 and 64, can be stored. Nothing in this layout ties the stored values to the
        /// hardware limit.
        /// </summary>
        float PowerBridgeVoltageHardwareLimit { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 56)] get; }
        float PowerBridgeVoltageUpperLimit
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 60)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 60)] set;
        }
        float PowerBridgeVoltageLowerLimit
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 64)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 64)] set;
        }
        float CommonVoltage
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 68)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 68)] set;
        }
        Melbenex.Tam.Registers.VectorModulationType ModulationMethod
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 72)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 72)] set;
        }
        /// <summary>
        /// This bool takes a full 4-byte slot at 76 and is the last member.
        /// </summary>
        bool EconomicModulation
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 76)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 76)] set;
        }
    }
}
