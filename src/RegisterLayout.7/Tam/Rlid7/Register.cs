#pragma warning disable 1591

namespace Melbenex.Tam.Rlid7 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;

    
    /// <summary>Selector for the commutation phasing method</summary>
    [Description("Selector for the commutation phasing method")]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public enum CommutationPhasingMethod {
        /// <summary>No commutation phasing will be performed (standard for DC motors)</summary>
        [Description("No commutation phasing will be performed (standard for DC motors)")]
        NoPhasing = 0,
        /// <summary>Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation</summary>
        [Description("Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation")]
        RotorAlignmentThenEncoder = 1,
        /// <summary>Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation</summary>
        [Description("Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation")]
        RotorAngleSearchThenEncoder = 2,
        /// <summary>Commutation phasing at actual position, then switch to encoder based commutation</summary>
        [Description("Commutation phasing at actual position, then switch to encoder based commutation")]
        PhaseAtPositionThenEncoder = 3,
    }
    
    /// <summary>Selector for the enabling method</summary>
    [Description("Selector for the enabling method")]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public enum EnablingMethod {
        /// <summary>Perform axis enable always with selected phasing method.</summary>
        [Description("Perform axis enable always with selected phasing method.")]
        ForcePhasing = 0,
        /// <summary>Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables.</summary>
        [Description("Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables.")]
        Automatic = 1,
    }
    
    /// <summary>Characterization of the connected encoder</summary>
    [Description("Characterization of the connected encoder")]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public enum EncoderType {
        /// <summary>No encoder used</summary>
        [Description("No encoder used")]
        NoEncoder = 0,
        /// <summary>First digital encoder used</summary>
        [Description("First digital encoder used")]
        Digital1 = 1,
        /// <summary>Second digital encoder used</summary>
        [Description("Second digital encoder used")]
        Digital2 = 2,
        /// <summary>Analog encoder used</summary>
        [Description("Analog encoder used")]
        Analog = 4,
    }
    
    /// <summary>Characterization of the selected filter</summary>
    [Description("Characterization of the selected filter")]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public enum FilterType {
        /// <summary>No filtering</summary>
        [Description("No filtering")]
        Bypassed = 0,
        /// <summary>1st order low pass filter</summary>
        [Description("1st order low pass filter")]
        Lowpass1 = 1,
        /// <summary>1st order high pass filter</summary>
        [Description("1st order high pass filter")]
        HighPass1 = 2,
        /// <summary>1st order lead lag filter</summary>
        [Description("1st order lead lag filter")]
        LeadLag1 = 3,
        /// <summary>2nd order low pass filter</summary>
        [Description("2nd order low pass filter")]
        Lowpass2 = 4,
        /// <summary>2nd order high pass filter</summary>
        [Description("2nd order high pass filter")]
        HighPass2 = 5,
        /// <summary>2nd order band pass filter</summary>
        [Description("2nd order band pass filter")]
        BandPass2 = 6,
        /// <summary>2nd order notch filter</summary>
        [Description("2nd order notch filter")]
        Notch2 = 7,
    }
    
    /// <summary>Test signal generator command</summary>
    [Description("Test signal generator command")]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public enum PositionControllerTestSignalCommand {
        /// <summary>No command</summary>
        [Description("No command")]
        NoCommand = 0,
        /// <summary>Activate the test signal generator</summary>
        [Description("Activate the test signal generator")]
        SignalActive = 1,
        /// <summary>Stop the test signal generator</summary>
        [Description("Stop the test signal generator")]
        Stop = 2,
    }
    
    /// <summary>Characterization of the modulation method used in space vector modulation and pulse width modulation</summary>
    [Description("Characterization of the modulation method used in space vector modulation and pulse width modulation")]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public enum VectorModulationType {
        /// <summary>Continuous sinusoidal PWM</summary>
        [Description("Continuous sinusoidal PWM")]
        SinusoidalPwm = 0,
        /// <summary>Continuous 3rd harmonic injection PWM</summary>
        [Description("Continuous 3rd harmonic injection PWM")]
        ThirdHarmonicInjectionPwm = 1,
        /// <summary>Continuous symmetrical PWM</summary>
        [Description("Continuous symmetrical PWM")]
        SymmetricalPwm = 2,
        /// <summary>Discontinuous maximum PWM</summary>
        [Description("Discontinuous maximum PWM")]
        DiscontinuousMaxPwm = 3,
        /// <summary>Discontinuous minimum PWM</summary>
        [Description("Discontinuous minimum PWM")]
        DiscontinuousMinPwm = 4,
    }
}

namespace Melbenex.Tama.Rlid7 {
    using System.ComponentModel;
    using Melbenex.Tama.Registers;

    public interface AngleSearchParameter {
        
        float StartTime { [TamaRegisterLoadAttribute(Offset = 0)] get; [TamaRegisterStoreAttribute(Offset = 0)] set; }
        
        float RampRiseTime { [TamaRegisterLoadAttribute(Offset = 4)] get; [TamaRegisterStoreAttribute(Offset = 4)] set; }
        
        float RampConstTime { [TamaRegisterLoadAttribute(Offset = 8)] get; [TamaRegisterStoreAttribute(Offset = 8)] set; }
        
        float CurrentAmplitude { [TamaRegisterLoadAttribute(Offset = 12)] get; [TamaRegisterStoreAttribute(Offset = 12)] set; }
        
        float SineAmplitude { [TamaRegisterLoadAttribute(Offset = 16)] get; [TamaRegisterStoreAttribute(Offset = 16)] set; }
        
        float SineFrequency { [TamaRegisterLoadAttribute(Offset = 20)] get; [TamaRegisterStoreAttribute(Offset = 20)] set; }

    }

    public interface AngleSearchSignalOutput {

        float SignalAmplitude { [TamaRegisterLoadAttribute(Offset = 0)] get; }

        float SignalAngle { [TamaRegisterLoadAttribute(Offset = 4)] get; }
    }

    public interface Axis {
        
        AxisParameters Parameters { [TamaRegisterCompositeAttribute(Offset = 364, ShadowOffset = 0)] get; }
        
        AxisCommands Commands { [TamaRegisterCompositeAttribute(Offset = 728, ShadowOffset = 728)] get; }
        
        AxisSignals Signals { [TamaRegisterCompositeAttribute(Offset = 876, ShadowOffset = 876)] get; }

    }
    
    public interface AxisCommands {
        
        GeneralAxisCommands General { [TamaRegisterCompositeAttribute(Offset = 0, ShadowOffset = 0)] get; }
        
        PathPlannerCommands PathPlanner { [TamaRegisterCompositeAttribute(Offset = 16, ShadowOffset = 16)] get; }
        
        PositionControllerCommands PositionController { [TamaRegisterCompositeAttribute(Offset = 64, ShadowOffset = 64)] get; }

        OriginTranslationCommands OriginTranslation { [TamaRegisterCompositeAttribute(Offset = 96, ShadowOffset = 96)] get; }

        CurrentControllerCommands CurrentController { [TamaRegisterCompositeAttribute(Offset = 112, ShadowOffset = 112)] get; }
    }
    
    public interface AxisParameters {
        
        EnvironmentParameter Environment { [TamaRegisterCompositeAttribute(Offset = 0, ShadowOffset = 0)] get; }
        
        PathPlannerParameter PathPlanner { [TamaRegisterCompositeAttribute(Offset = 52, ShadowOffset = 52)] get; }
        
        PositionControllerParameter PositionController { [TamaRegisterCompositeAttribute(Offset = 84, ShadowOffset = 84)] get; }
        
        PositionControllerParameter AngleTuningController { [TamaRegisterCompositeAttribute(Offset = 192, ShadowOffset = 192)] get; }

        AngleSearchParameter AngleSearch { [TamaRegisterCompositeAttribute(Offset = 300, ShadowOffset = 300)] get; }

        CurrentControllerParameter CurrentController { [TamaRegisterCompositeAttribute(Offset = 324, ShadowOffset = 324)] get; }
    }
    
    public interface AxisSignals {
        
        GeneralAxisOutput General { [TamaRegisterCompositeAttribute(Offset = 0, ShadowOffset = 0)] get; }
        
        PathPlannerOutput PathPlanner { [TamaRegisterCompositeAttribute(Offset = 64, ShadowOffset = 64)] get; }
        
        PositionControllerOutput PositionController { [TamaRegisterCompositeAttribute(Offset = 96, ShadowOffset = 96)] get; }

        AngleSearchSignalOutput AngleSearch { [TamaRegisterCompositeAttribute(Offset = 156, ShadowOffset = 156)] get; }
        
        PathInterpolatorOutput PathInterpolator { [TamaRegisterCompositeAttribute(Offset = 164, ShadowOffset = 164)] get; }

        CurrentControllerOutput CurrentController { [TamaRegisterCompositeAttribute(Offset = 180, ShadowOffset = 180)] get; }
    }
    
    /// <summary>Selector for the commutation phasing method</summary>
    public enum CommutationPhasingMethod {
        NoPhasing = 0,
        RotorAlignmentThenEncoder = 1,
        RotorAngleSearchThenEncoder = 2,
        PhaseAtPositionThenEncoder = 3,
    }
    
    public interface CurrentControllerCommands {

        bool CommitParameter { [TamaRegisterLoadAttribute(Offset = 0)] get; [TamaRegisterStoreAttribute(Offset = 0)] set; }

        CurrentControllerTestSignalCommands TestSignal { [TamaRegisterCompositeAttribute(Offset = 4, ShadowOffset = 4)] get; }
    }
    
    public interface CurrentControllerOutput {
        
        float ActualCurrentD { [TamaRegisterLoadAttribute(Offset = 0)] get; }

        float CurrentErrorD { [TamaRegisterLoadAttribute(Offset = 4)] get; }

        float ControlOutputVoltageD { [TamaRegisterLoadAttribute(Offset = 8)] get; }

        float ActualCurrentQ { [TamaRegisterLoadAttribute(Offset = 12)] get; }

        float CurrentErrorQ { [TamaRegisterLoadAttribute(Offset = 16)] get; }
        
        float ControllerOutputQ { [TamaRegisterLoadAttribute(Offset = 20)] get; }

        float ControlOutputVoltageQ { [TamaRegisterLoadAttribute(Offset = 24)] get; }
        
        float PosControlOutputCurrentQAndTestSignal { [TamaRegisterLoadAttribute(Offset = 28)] get; }
        
        float TestSignal { [TamaRegisterLoadAttribute(Offset = 32)] get; }
        
        int TestSignalFrameCount { [TamaRegisterLoadAttribute(Offset = 36)] get; }
        
        int TestSignalFrameCountSampled { [TamaRegisterLoadAttribute(Offset = 40)] get; }
        
        float CommutationAngle { [TamaRegisterLoadAttribute(Offset = 44)] get; }
        
        float CosinePhi { [TamaRegisterLoadAttribute(Offset = 48)] get; }
        
        float SinePhi { [TamaRegisterLoadAttribute(Offset = 52)] get; }
        
        bool Enabled { [TamaRegisterLoadAttribute(Offset = 56)] get; }
        
        bool Error { [TamaRegisterLoadAttribute(Offset = 60)] get; }
        
    }
    
    public interface CurrentControllerParameter {
        
        float KrD { [TamaRegisterLoadAttribute(Offset = 0)] get; [TamaRegisterStoreAttribute(Offset = 0)] set; }

        float TnD { [TamaRegisterLoadAttribute(Offset = 4)] get; [TamaRegisterStoreAttribute(Offset = 4)] set; }

        float CurrentErrorLimitD { [TamaRegisterLoadAttribute(Offset = 8)] get; [TamaRegisterStoreAttribute(Offset = 8)] set; }

        float IntegratorOutputLimitD { [TamaRegisterLoadAttribute(Offset = 12)] get; [TamaRegisterStoreAttribute(Offset = 12)] set; }
        
        float OutputLimitD { [TamaRegisterLoadAttribute(Offset = 16)] get; [TamaRegisterStoreAttribute(Offset = 16)] set; }
        
        float KrQ { [TamaRegisterLoadAttribute(Offset = 20)] get; [TamaRegisterStoreAttribute(Offset = 20)] set; }

        float TnQ { [TamaRegisterLoadAttribute(Offset = 24)] get; [TamaRegisterStoreAttribute(Offset = 24)] set; }

        float CurrentErrorLimitQ { [TamaRegisterLoadAttribute(Offset = 28)] get; [TamaRegisterStoreAttribute(Offset = 28)] set; }

        float IntegratorOutputLimitQ { [TamaRegisterLoadAttribute(Offset = 32)] get; [TamaRegisterStoreAttribute(Offset = 32)] set; }
        
        float OutputLimitQ { [TamaRegisterLoadAttribute(Offset = 36)] get; [TamaRegisterStoreAttribute(Offset = 36)] set; }
        
    }
    
    public interface CurrentControllerTestSignalCommands {

        Melbenex.TriaLink.CurrentControllerTestSignalCommand Command { [TamaRegisterLoadAttribute(Offset = 0)] get; [TamaRegisterStoreAttribute(Offset = 0)] set; }

        float Frequency { [TamaRegisterLoadAttribute(Offset = 4)] get; [TamaRegisterStoreAttribute(Offset = 4)] set; }
        
        float Amplitude { [TamaRegisterLoadAttribute(Offset = 8)] get; [TamaRegisterStoreAttribute(Offset = 8)] set; }
        
        float SignalOffset { [TamaRegisterLoadAttribute(Offset = 12)] get; [TamaRegisterStoreAttribute(Offset = 12)] set; }
        
        float Angle { [TamaRegisterLoadAttribute(Offset = 16)] get; [TamaRegisterStoreAttribute(Offset = 16)] set; }

        int FrameSize { [TamaRegisterLoadAttribute(Offset = 20)] get; [TamaRegisterStoreAttribute(Offset = 20)] set; }
        
        int WaitSize { [TamaRegisterLoadAttribute(Offset = 24)] get; [TamaRegisterStoreAttribute(Offset = 24)] set; }

        bool AddTestSignalToInput { [TamaRegisterLoadAttribute(Offset = 28)] get; [TamaRegisterStoreAttribute(Offset = 28)] set; }
    }
    
    /// <summary>Selector for the enabling method</summary>
    public enum EnablingMethod {
        ForcePhasing = 0,
        Automatic = 1,
    }
    
    /// <summary>Characterization of the connected encoder</summary>
    public enum EncoderType {
        NoEncoder = 0,
        Digital1 = 1,
        Digital2 = 2,
        Analog = 4,
    }
    
    public interface EnvironmentParameter {
        
        CommutationPhasingMethod CommutationPhasingMethod { [TamaRegisterLoadAttribute(Offset = 0)] get; [TamaRegisterStoreAttribute(Offset = 0)] set; }
        
        EnablingMethod EnablingMethod { [TamaRegisterLoadAttribute(Offset = 4)] get; [TamaRegisterStoreAttribute(Offset = 4)] set; }
        
        Melbenex.Tam.Registers.MotorBrakeReleaseAction MotorBrakeReleaseAction { [TamaRegisterLoadAttribute(Offset = 8)] get; [TamaRegisterStoreAttribute(Offset = 8)] set; }
        
        int MotorNumberOfPolePairs { [TamaRegisterLoadAttribute(Offset = 12)] get; [TamaRegisterStoreAttribute(Offset = 12)] set; }
        
        bool MotorInvertDirection { [TamaRegisterLoadAttribute(Offset = 16)] get; [TamaRegisterStoreAttribute(Offset = 16)] set; }
        
        EncoderType EncoderType { [TamaRegisterLoadAttribute(Offset = 20)] get; [TamaRegisterStoreAttribute(Offset = 20)] set; }
        
        float EncoderPitch { [TamaRegisterLoadAttribute(Offset = 24)] get; [TamaRegisterStoreAttribute(Offset = 24)] set; }
        
        int EncoderCountsPerRevolution { [TamaRegisterLoadAttribute(Offset = 28)] get; [TamaRegisterStoreAttribute(Offset = 28)] set; }
        
        bool EncoderInvertDirection { [TamaRegisterLoadAttribute(Offset = 32)] get; [TamaRegisterStoreAttribute(Offset = 32)] set; }
        
        float NominalCurrent { [TamaRegisterLoadAttribute(Offset = 36)] get; [TamaRegisterStoreAttribute(Offset = 36)] set; }
        
        float I2tLimitTime { [TamaRegisterLoadAttribute(Offset = 40)] get; [TamaRegisterStoreAttribute(Offset = 40)] set; }
        
        float ReferencePosition { [TamaRegisterLoadAttribute(Offset = 44)] get; [TamaRegisterStoreAttribute(Offset = 44)] set; }

        bool DoIndexLatchHoming { [TamaRegisterLoadAttribute(Offset = 48)] get; [TamaRegisterStoreAttribute(Offset = 48)] set; }
    }
    
    /// <summary>Characterization of the selected filter</summary>
    public enum FilterType {
        Bypassed = 0,
        Lowpass1 = 1,
        HighPass1 = 2,
        LeadLag1 = 3,
        Lowpass2 = 4,
        HighPass2 = 5,
        BandPass2 = 6,
        Notch2 = 7,
    }

    public interface Float40 {
        
        float Float32 { [TamaRegisterLoadAttribute(Offset = 0)] get; [TamaRegisterStoreAttribute(Offset = 0)] set; }
        
        int Extension { [TamaRegisterLoadAttribute(Offset = 4)] get; [TamaRegisterStoreAttribute(Offset = 4)] set; }
    }
    
    public interface General {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        int InvalidAddress { [TamaRegisterLoadAttribute(Offset = 0)] get; }
        
        Subscriptions Subscriptions { [TamaRegisterCompositeAttribute(Offset = 4, ShadowOffset = 4)] get; }

        GeneralParameters Parameters { [TamaRegisterCompositeAttribute(Offset = 752, ShadowOffset = 692)] get; }

        GeneralCommands Commands { [TamaRegisterCompositeAttribute(Offset = 812, ShadowOffset = 812)] get; }

        GeneralSignals Signals { [TamaRegisterCompositeAttribute(Offset = 880, ShadowOffset = 880)] get; }
    }

    public interface GeneralAxisCommands {
        
        bool EncoderIndexLatchClear { [TamaRegisterLoadAttribute(Offset = 0)] get; [TamaRegisterStoreAttribute(Offset = 0)] set; }

        int TamRequest { [TamaRegisterLoadAttribute(Offset = 4)] get; [TamaRegisterStoreAttribute(Offset = 4)] set; }
        
        Melbenex.TriaLink.AxisEvent Event { [TamaRegisterLoadAttribute(Offset = 8)] get; }
        
        int EventParameter { [TamaRegisterLoadAttribute(Offset = 12)] get; }
    }
    
    public interface GeneralAxisOutput {
        
        Melbenex.TriaLink.AxisState AxisState { [TamaRegisterLoadAttribute(Offset = 0)] get; }
        
        Melbenex.TriaLink.AxisErrorIdentification AxisError { [TamaRegisterLoadAttribute(Offset = 4)] get; }
        
        int TamRequest { [TamaRegisterLoadAttribute(Offset = 8)] get; }

        uint CommandTimestamp { [TamaRegisterLoadAttribute(Offset = 12)] get; }

        bool EncoderIndex { [TamaRegisterLoadAttribute(Offset = 16)] get; }

        bool EncoderIndexLatch { [TamaRegisterLoadAttribute(Offset = 20)] get; }
        
        float AnalogEncoderSine { [TamaRegisterLoadAttribute(Offset = 24)] get; }
        
        float AnalogEncoderCosine { [TamaRegisterLoadAttribute(Offset = 28)] get; }
        
        int LatchedPositionCount { [TamaRegisterLoadAttribute(Offset = 32)] get; }

        int LatchedPositionCountHigh { [TamaRegisterLoadAttribute(Offset = 36)] get; }
        
        int CommutationAngleCount { [TamaRegisterLoadAttribute(Offset = 40)] get; }

        int ActualPositionCount { [TamaRegisterLoadAttribute(Offset = 44)] get; }

        int ActualPositionCountHigh { [TamaRegisterLoadAttribute(Offset = 48)] get; }

        float ActualCurrentA { [TamaRegisterLoadAttribute(Offset = 52)] get; }

        float ActualCurrentC { [TamaRegisterLoadAttribute(Offset = 56)] get; }

        float OffsetCommutationAngleEncoderAngle { [TamaRegisterLoadAttribute(Offset = 60)] get; [TamaRegisterStoreAttribute(Offset = 60)] set; }

    }
}
#pragma warning restore 1591
