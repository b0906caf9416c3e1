/*
 * Describes a device register map as C# interfaces that hold no state or logic; the attributes on
 * the accessors carry the whole layout. Each load or store attribute gives an offset relative to
 * the block that encloses it. Each composite getter places a nested block at an Offset in the
 * primary space and at a ShadowOffset in the shadow space, so a path such as General, then
 * Signals, then Internals, then one value is found by adding the offsets along the way. Every
 * scalar (float, int, uint, bool or int-backed enum) takes four offset units, so a block's size is
 * its last offset plus four. A property with only a load attribute is read-only, and a property
 * with both attributes reads and writes the same offset.
 */
namespace Melbenex.Tama.Rlid6
{
    /// <summary>
    /// Backed by int so it fits the same four-unit slot as the other scalars. NoEncoder = 0 is its
    /// only named member, and C# enums do not check values, so any other raw value loaded from the
    /// register comes back as an unnamed EncoderType.
    /// </summary>
    public enum EncoderType : int
    {
        NoEncoder = 0,
    }

    /// <summary>
    /// Int-backed like EncoderType and used by GeneralParameters.FirmwareFeature. Standard = 0 is
    /// the only named value, so other loaded values have no name.
    /// </summary>
    public enum FirmwareFeatureType : int
    {
        Standard = 0,
    }

    /// <summary>
    /// Command block for the current controller: one writable flag at offset 0, followed by the
    /// nested test-signal block.
    /// </summary>
    public interface CurrentControllerCommands
    {
        bool CommitParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        /// <summary>
        /// The nested block starts at 4, right after CommitParameter's slot, and is at 4 in both
        /// the primary and the shadow space. Offsets inside it are therefore shifted by four:
        /// Frequency (4 in its own block) sits at 8 relative to this block.
        /// </summary>
        CurrentControllerTestSignalCommands TestSignal
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 4, ShadowOffset = 4)] get;
        }
    }

    /// <summary>
    /// Read-only block of 18 four-unit slots from 0 to 68, so it spans 72 units. No member has a
    /// store attribute.
    /// </summary>
    public interface CurrentControllerOutput
    {
        float ActualCurrentD { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        float CurrentErrorD { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        float ControlOutputVoltageD { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        float ActualCurrentQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        float CurrentErrorQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        float ControllerOutputQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float ControlOutputVoltageQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        float PosControlOutputCurrentQAndTestSignal { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        float ActualCurrentIsSquare { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        float ActualCurrentIsSquareI2t { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        float TestSignal { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        /// <summary>
        /// The two frame counters are int slots placed among float slots, so callers must read them
        /// as integers at 44 and 48 and not reinterpret them as floats.
        /// </summary>
        int TestSignalFrameCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        int TestSignalFrameCountSampled { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get; }
        float CommutationAngle { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get; }
        float CosinePhi { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 56)] get; }
        float SinePhi { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 60)] get; }
        /// <summary>
        /// The bools take full four-unit slots like the floats, which is why Error sits at 68 and
        /// not at 65.
        /// </summary>
        bool Enabled { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 64)] get; }
        bool Error { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 68)] get; }
    }

    /// <summary>
    /// Writable tuning block laid out as two parallel groups. The five D values fill 0 to 16, and
    /// the five Q values repeat the same order at 20 to 36. Each Q offset is therefore its D offset
    /// plus 20: KrQ is 0 + 20 = 20 and OutputLimitQ is 16 + 20 = 36. Inserting a field in one group
    /// without the other breaks this pairing.
    /// </summary>
    public interface CurrentControllerParameter
    {
        float KrD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        float TnD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        float CurrentErrorLimitD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        float IntegratorOutputLimitD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        float OutputLimitD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        float KrQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        float TnQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 24)] set;
        }
        float CurrentErrorLimitQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 28)] set;
        }
        float IntegratorOutputLimitQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 32)] set;
        }
        float OutputLimitQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 36)] set;
        }
    }

    /// <summary>
    /// Eight writable slots from 0 to 28, a 32-unit block. It is reached only through
    /// CurrentControllerCommands.TestSignal at offset 4.
    /// </summary>
    public interface CurrentControllerTestSignalCommands
    {
        /// <summary>
        /// The command value is an enum type from Melbenex.TriaLink, stored in a four-unit slot at
        /// the start of the block.
        /// </summary>
        Melbenex.TriaLink.CurrentControllerTestSignalCommand Command
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        float Frequency
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        float Amplitude
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        float SignalOffset
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        float Angle
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        /// <summary>
        /// FrameSize and WaitSize are int slots, while the four values before them are floats.
        /// </summary>
        int FrameSize
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        int WaitSize
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 24)] set;
        }
        /// <summary>
        /// This bool still occupies a full slot at 28, which makes it the block's last four units.
        /// </summary>
        bool AddTestSignalToInput
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 28)] set;
        }
    }

    /// <summary>
    /// Writable setup block of 14 slots from 0 to 52. Its first three members use enum types from
    /// Melbenex.Tam.Registers, a different namespace from the Melbenex.Tama.Registers attributes.
    /// EncoderType at 20 is the enum declared in this file.
    /// </summary>
    public interface EnvironmentParameter
    {
        Melbenex.Tam.Registers.CommutationPhasingMethod CommutationPhasingMethod
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        Melbenex.Tam.Registers.EnablingMethod EnablingMethod
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        Melbenex.Tam.Registers.MotorBrakeReleaseAction MotorBrakeReleaseAction
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        int MotorNumberOfPolePairs
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        bool MotorInvertDirection
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        /// <summary>
        /// The property has the same name as its type. Inside this interface, EncoderType in the
        /// declaration resolves to the enum declared above.
        /// </summary>
        EncoderType EncoderType
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        float EncoderPitch
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 24)] set;
        }
        int EncoderCountsPerRevolution
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 28)] set;
        }
        bool EncoderInvertDirection
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 32)] set;
        }
        float MotorPeakCurrent
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 36)] set;
        }
        float MotorNominalCurrent
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 40)] set;
        }
        float MotorI2tTimeConstant
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 44)] set;
        }
        float ReferencePosition
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 48)] set;
        }
        bool DoIndexLatchHoming
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 52)] set;
        }
    }

    /// <summary>
    /// A two-slot block, eight units wide, with a float at 0 and an int at 4. Both slots are
    /// writable. OriginTranslationCommands nests it at 8, so its slots land at 8 and 12 there.
    /// </summary>
    public interface Float40
    {
        float Float32
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        /// <summary>
        /// The int at offset 4 is a separate slot from the float at 0. Each slot is loaded and
        /// stored on its own.
        /// </summary>
        int Extension
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
    }

    /// <summary>
    /// Root block: one hidden slot at 0, then four nested blocks. Their placement can be checked
    /// from the block sizes: Parameters is 80 units and Commands is 68 units.
    /// </summary>
    public interface General
    {
        /// <summary>
        /// EditorBrowsableState.Never hides the member from editor completion lists, but it can
        /// still be called. Its slot at 0 comes before Subscriptions at 4.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int InvalidAddress { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        /// <summary>
        /// Subscriptions starts at 4 in both spaces. Its extent differs between the spaces: it runs
        /// to 804 in the primary space (800 units) and to 724 in the shadow space (720 units), as
        /// the Parameters offsets show.
        /// </summary>
        Subscriptions Subscriptions
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 4, ShadowOffset = 4)] get;
        }
        GeneralParameters Parameters
        {
            // Parameters is the only block here whose two offsets differ. GeneralParameters ends
            // with a slot at 76, so it is 80 units wide. In the primary space it runs from 804 to
            // 883, and in the shadow space from 724 to 803.
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 804, ShadowOffset = 724)] get;
        }
        GeneralCommands Commands
        {
            // Commands is at 884 in both spaces. In the primary space that is exactly where
            // Parameters ends: 804 + 80 = 884.
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 884, ShadowOffset = 884)] get;
        }
        GeneralSignals Signals
        {
            // GeneralCommands has scalars from 0 to 44 plus Internals at 48, and
            // GeneralInternalCommands is 20 units wide, giving 68 units. So Signals follows at 884
            // + 68 = 952.
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 952, ShadowOffset = 952)] get;
        }
    }

    /// <summary>
    /// All four slots are writable, unlike GeneralAxisOutput, which also has a TamRequest slot but
    /// at 8 and load-only.
    /// </summary>
    public interface GeneralAxisCommands
    {
        bool EncoderIndexLatchEnable
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        int TamRequest
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        Melbenex.TriaLink.AxisEvent Event
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        int EventParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
    }

    /// <summary>
    /// Load-only block of 16 slots from 0 to 60, except for its last slot. The count values are
    /// ints and the analog and current values are floats, so each must be read with its declared
    /// type.
    /// </summary>
    public interface GeneralAxisOutput
    {
        Melbenex.TriaLink.AxisState AxisState { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        Melbenex.TriaLink.AxisErrorIdentification AxisError { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        int TamRequest { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        /// <summary>
        /// Unsigned, like GeneralSignals.CommandTimestamp, so a value above int.MaxValue stays
        /// positive here.
        /// </summary>
        uint CommandTimestamp { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        bool EncoderIndex { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        bool EncoderIndexLatch { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float AnalogEncoderSine { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        float AnalogEncoderCosine { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        int LatchedPositionCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        int LatchedPositionCountHigh { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        int CommutationAngleCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        int ActualPositionCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        int ActualPositionCountHigh { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get; }
        float ActualCurrentA { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get; }
        float ActualCurrentC { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 56)] get; }
        /// <summary>
        /// This is the only slot in this output block with a store attribute. It is written and
        /// read back at the same offset 60.
        /// </summary>
        float OffsetCommutationAngleEncoderAngle
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 60)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 60)] set;
        }
    }

    /// <summary>
    /// A mixed block: CommitParameter, Output1, Output2, ExternalError and
    /// PulseTrainCyclicOutputValue1 are writable, and the power and LED flags are load-only. The
    /// nested Internals block follows at 48.
    /// </summary>
    public interface GeneralCommands
    {
        bool CommitParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        /// <summary>
        /// The three power flags have no setter, so they cannot be written through this interface
        /// even though they sit in a commands block.
        /// </summary>
        bool PowerSwitchDisable1 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        bool PowerSwitchDisable2 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        bool PowerBridgeShutdown { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        bool Output1
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        bool Output2
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        /// <summary>
        /// The four LED flags are also load-only, at 24 to 36, between the writable Output2 at 20
        /// and ExternalError at 40.
        /// </summary>
        bool LedPowerGreen { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        bool LedPowerRed { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        bool LedStatusGreen { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        bool LedStatusRed { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        bool ExternalError
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 40)] set;
        }
        float PulseTrainCyclicOutputValue1
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 44)] set;
        }
        /// <summary>
        /// Internals starts right after the 44 slot. Its five slots span 48 to 64, so this whole
        /// block ends at 68.
        /// </summary>
        GeneralInternalCommands Internals
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 48, ShadowOffset = 48)] get;
        }
    }

    /// <summary>
    /// Five writable slots from 0 to 16, a 20-unit block. The two timing selectors use enum types
    /// from Melbenex.Tam.Registers.
    /// </summary>
    public interface GeneralInternalCommands
    {
        int TamRequest
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        Melbenex.TriaLink.DeviceEvent Event
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        int EventParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        Melbenex.Tam.Registers.TimingAnalysisLowPriorityTaskCommand TimingSelectorLowPriorityTask
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        Melbenex.Tam.Registers.TimingAnalysisHighPriorityTaskCommand TimingSelectorHighPriorityTask
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
    }

    /// <summary>
    /// Load-only block that embeds two fixed-length arrays and a nested signal block. Each array
    /// element takes one four-unit slot, so the scalars after an array start at its offset plus
    /// four times its Length.
    /// </summary>
    public interface GeneralInternalSignals
    {
        int MergedStates { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        int MergedErrors { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        int TamRequest { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        /// <summary>
        /// Length = 3 gives three int elements at 12, 16 and 20. That is why
        /// SupervisionLogicMonitor starts at 24.
        /// </summary>
        Melbenex.Tama.Registers.ITamaReadOnlyArray<int> OutputPhases
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 12, ShadowOffset = 12, Length = 3)] get;
        }
        int SupervisionLogicMonitor { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        int SupervisionBridgeMonitor { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        /// <summary>
        /// Length = 2 gives elements at 32 and 36, so TimingLowPriorityTask follows at 40.
        /// </summary>
        Melbenex.Tama.Registers.ITamaReadOnlyArray<int> SwitchStatesAndTimes
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 32, ShadowOffset = 32, Length = 2)] get;
        }
        float TimingLowPriorityTask { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        float TimingHighPriorityTask { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        /// <summary>
        /// The property is named GeneralSignals but its type is GeneralPurposeSignals, not the
        /// GeneralSignals interface. As a worked path, MergedPlcStates2 sits at 36 in that block,
        /// which is at 48 here, which is at 28 in GeneralSignals, which is at 952 in General: 952 +
        /// 28 + 48 + 36 = 1064 from General's start.
        /// </summary>
        GeneralPurposeSignals GeneralSignals
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 48, ShadowOffset = 48)] get;
        }
    }

    /// <summary>
    /// Twenty slots from 0 to 76, an 80-unit block, which sets the Parameters and Commands
    /// placement in General. Six slots are writable: FirmwareFeature at 12 and the five from 60 to
    /// 76. The rest are load-only.
    /// </summary>
    public interface GeneralParameters
    {
        float CycleTimeCurrentController { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        float CycleTimePositionController { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        float CycleTimePathPlanner { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        FirmwareFeatureType FirmwareFeature
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        /// <summary>
        /// This enum type from Melbenex.TriaLink can only be loaded here, unlike FirmwareFeature
        /// just before it.
        /// </summary>
        Melbenex.TriaLink.MotorBaseConfiguration MotorBaseConfiguration { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        float CurrentMeasurementResolution { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float VoltageMeasurementResolution { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        /// <summary>
        /// The only int among this group of floats.
        /// </summary>
        int PwmTimeResolution { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        float DrivePeakCurrentLimit { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        float DriveContinuousCurrentLimit { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        float MaxPeakCurrentSquare { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        float MaxContinuousCurrentSquare { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        float DriveI2tTimeConstant { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get; }
        float I2tTimeConstant { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get; }
        float PowerBridgeVoltageHardwareLimit { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 56)] get; }
        /// <summary>
        /// Upper and lower voltage limits are writable, while PowerBridgeVoltageHardwareLimit just
        /// before them at 56 can only be read.
        /// </summary>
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
        bool EconomicModulation
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 76)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 76)] set;
        }
    }

    /// <summary>
    /// Ten load-only slots: eight float test signals at 0 to 28, then two int slots at 32 and 36, a
    /// 40-unit block.
    /// </summary>
    public interface GeneralPurposeSignals
    {
        float TestSignal0 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        float TestSignal1 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        float TestSignal2 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        float TestSignal3 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        float TestSignal4 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        float TestSignal5 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float TestSignal6 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        float TestSignal7 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        int MergedPlcStates1 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        int MergedPlcStates2 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
    }

    /// <summary>
    /// Seven load-only scalars from 0 to 24, then the nested Internals block. The two timestamps
    /// are uint and InputBits and Supervision are int.
    /// </summary>
    public interface GeneralSignals
    {
        Melbenex.TriaLink.DeviceState DriveState { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        Melbenex.TriaLink.DeviceErrorIdentification DriveError { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        uint TriaLinkTimestamp { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        uint CommandTimestamp { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        int InputBits { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        int Supervision { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float ActualBridgeVoltage { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        /// <summary>
        /// Internals follows the last scalar at 24, so it starts at 28 in both spaces.
        /// </summary>
        GeneralInternalSignals Internals
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 28, ShadowOffset = 28)] get;
        }
    }

    /// <summary>
    /// Both flags are load-only, but the nested Float40 at 8 is writable. Its float is at 8 and its
    /// int is at 12.
    /// </summary>
    public interface OriginTranslationCommands
    {
        bool TranslatePositions { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        bool TranslatePositionsInPositionController { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        Float40 PositionTranslation
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 8, ShadowOffset = 8)] get;
        }
    }

    /// <summary>
    /// Position is a composite given eight units, since Velocity starts at 8 and Acceleration at
    /// 12.
    /// </summary>
    public interface PathInterpolatorOutput
    {
        /// <summary>
        /// The composite is at 0 in both spaces. Its own members are not part of this block's slot
        /// list.
        /// </summary>
        ReadonlyFloat40 Position
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 0, ShadowOffset = 0)] get;
        }
        float Velocity { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        float Acceleration { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
    }
}
