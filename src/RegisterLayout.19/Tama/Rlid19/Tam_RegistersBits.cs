using Melbenex.Tama.Registers;
namespace Melbenex.Tama.Rlid19 {
    [System.CodeDom.Compiler.GeneratedCode(tool: "RegistersToTama.xsl", version: "41765")]
    [TamaRegisterBitField]
    public sealed class LogicInputsBits {
        readonly bool logIn1;
        readonly bool logIn2;
        readonly bool logIn3;
        readonly bool logIn4;
        readonly bool logIn5;
        readonly bool logIn6;
        readonly bool logIn7;
        readonly bool logIn8;
        public bool LogIn1 { [TamaRegisterLoad(Offset = 0)] get { return logIn1; } }
        public bool LogIn2 { [TamaRegisterLoad(Offset = 1)] get { return logIn2; } }
        public bool LogIn3 { [TamaRegisterLoad(Offset = 2)] get { return logIn3; } }
        public bool LogIn4 { [TamaRegisterLoad(Offset = 3)] get { return logIn4; } }
        public bool LogIn5 { [TamaRegisterLoad(Offset = 4)] get { return logIn5; } }
        public bool LogIn6 { [TamaRegisterLoad(Offset = 5)] get { return logIn6; } }
        public bool LogIn7 { [TamaRegisterLoad(Offset = 6)] get { return logIn7; } }
        public bool LogIn8 { [TamaRegisterLoad(Offset = 7)] get { return logIn8; } }
        [TamaRegisterLoad(Offset = uint.MaxValue)]
        public static implicit operator uint(LogicInputsBits value) { return default; }
        [System.Obsolete("Ensure that the expression evaluates to an unsigned value. If you just want to extract one bit, access it with the respective property. Example: bool value = Register.Axes_0.Signals.General.DigitalInputBits.In3; ", error: true)]
        public static implicit operator int(LogicInputsBits value) { return default; }
        [System.Obsolete("Access the whole bit field directly. Example: uint value = Register.Axes_0.Signals.General.DigitalInputBits;", error: true)]
        public uint Word { get { return this; } }
    }
    [System.CodeDom.Compiler.GeneratedCode(tool: "RegistersToTama.xsl", version: "41765")]
    [TamaRegisterBitField]
    public sealed class SafetyOutputsBits {
        readonly bool status1;
        readonly bool status2;
        readonly bool status3;
        readonly bool status4;
        readonly bool status5;
        readonly bool status6;
        readonly uint pad;
        readonly bool out1Axis0;
        readonly bool out2Axis0;
        readonly bool out1Axis1;
        readonly bool out2Axis1;
        public bool Status1 { [TamaRegisterLoad(Offset = 0)] get { return status1; } }
        public bool Status2 { [TamaRegisterLoad(Offset = 1)] get { return status2; } }
        public bool Status3 { [TamaRegisterLoad(Offset = 2)] get { return status3; } }
        public bool Status4 { [TamaRegisterLoad(Offset = 3)] get { return status4; } }
        public bool Status5 { [TamaRegisterLoad(Offset = 4)] get { return status5; } }
        public bool Status6 { [TamaRegisterLoad(Offset = 5)] get { return status6; } }
        [System.ComponentModel.EditorBrowsable(state: System.ComponentModel.EditorBrowsableState.Never)]
        public uint Pad { [TamaRegisterLoad(Offset = 6, Width = 10)] get { return pad; } }
        public bool Out1_Axis0 { [TamaRegisterLoad(Offset = 16)] get { return out1Axis0; } }
        public bool Out2_Axis0 { [TamaRegisterLoad(Offset = 17)] get { return out2Axis0; } }
        public bool Out1_Axis1 { [TamaRegisterLoad(Offset = 18)] get { return out1Axis1; } }
        public bool Out2_Axis1 { [TamaRegisterLoad(Offset = 19)] get { return out2Axis1; } }
        [TamaRegisterLoad(Offset = uint.MaxValue)]
        public static implicit operator uint(SafetyOutputsBits value) { return default; }
        [System.Obsolete("Ensure that the expression evaluates to an unsigned value. If you just want to extract one bit, access it with the respective property. Example: bool value = Register.Axes_0.Signals.General.DigitalInputBits.In3; ", error: true)]
        public static implicit operator int(SafetyOutputsBits value) { return default; }
        [System.Obsolete("Access the whole bit field directly. Example: uint value = Register.Axes_0.Signals.General.DigitalInputBits;", error: true)]
        public uint Word { get { return this; } }
    }
    [System.CodeDom.Compiler.GeneratedCode(tool: "RegistersToTama.xsl", version: "41765")]
    [TamaRegisterBitField]
    public sealed class SafeFunctionBits {
        readonly bool stoAxis0;
        readonly bool sbc1Axis0;
        readonly bool sbc2Axis0;
        readonly bool ss1Axis0;
        readonly bool ss2Axis0;
        readonly bool sosAxis0;
        readonly bool ssp1Axis0;
        readonly bool ssp2Axis0;
        readonly bool spo1Axis0;
        readonly bool spo2Axis0;
        readonly bool sdiAxis0;
        readonly uint pad;
        readonly bool stoAxis1;
        readonly bool sbc1Axis1;
        readonly bool sbc2Axis1;
        readonly bool ss1Axis1;
        readonly bool ss2Axis1;
        readonly bool sosAxis1;
        readonly bool ssp1Axis1;
        readonly bool ssp2Axis1;
        readonly bool spo1Axis1;
        readonly bool spo2Axis1;
        readonly bool sdiAxis1;
        public bool STO_Axis0 { [TamaRegisterLoad(Offset = 0)] get { return stoAxis0; } }
        public bool SBC1_Axis0 { [TamaRegisterLoad(Offset = 1)] get { return sbc1Axis0; } }
        public bool SBC2_Axis0 { [TamaRegisterLoad(Offset = 2)] get { return sbc2Axis0; } }
        public bool SS1_Axis0 { [TamaRegisterLoad(Offset = 3)] get { return ss1Axis0; } }
        public bool SS2_Axis0 { [TamaRegisterLoad(Offset = 4)] get { return ss2Axis0; } }
        public bool SOS_Axis0 { [TamaRegisterLoad(Offset = 5)] get { return sosAxis0; } }
        public bool SSP1_Axis0 { [TamaRegisterLoad(Offset = 6)] get { return ssp1Axis0; } }
        public bool SSP2_Axis0 { [TamaRegisterLoad(Offset = 7)] get { return ssp2Axis0; } }
        public bool SPO1_Axis0 { [TamaRegisterLoad(Offset = 8)] get { return spo1Axis0; } }
        public bool SPO2_Axis0 { [TamaRegisterLoad(Offset = 9)] get { return spo2Axis0; } }
        public bool SDI_Axis0 { [TamaRegisterLoad(Offset = 10)] get { return sdiAxis0; } }
        [System.ComponentModel.EditorBrowsable(state: System.ComponentModel.EditorBrowsableState.Never)]
        public uint Pad { [TamaRegisterLoad(Offset = 11, Width = 5)] get { return pad; } }
        public bool STO_Axis1 { [TamaRegisterLoad(Offset = 16)] get { return stoAxis1; } }
        public bool SBC1_Axis1 { [TamaRegisterLoad(Offset = 17)] get { return sbc1Axis1; } }
        public bool SBC2_Axis1 { [TamaRegisterLoad(Offset = 18)] get { return sbc2Axis1; } }
        public bool SS1_Axis1 { [TamaRegisterLoad(Offset = 19)] get { return ss1Axis1; } }
        public bool SS2_Axis1 { [TamaRegisterLoad(Offset = 20)] get { return ss2Axis1; } }
        public bool SOS_Axis1 { [TamaRegisterLoad(Offset = 21)] get { return sosAxis1; } }
        public bool SSP1_Axis1 { [TamaRegisterLoad(Offset = 22)] get { return ssp1Axis1; } }
        public bool SSP2_Axis1 { [TamaRegisterLoad(Offset = 23)] get { return ssp2Axis1; } }
        public bool SPO1_Axis1 { [TamaRegisterLoad(Offset = 24)] get { return spo1Axis1; } }
        public bool SPO2_Axis1 { [TamaRegisterLoad(Offset = 25)] get { return spo2Axis1; } }
        public bool SDI_Axis1 { [TamaRegisterLoad(Offset = 26)] get { return sdiAxis1; } }
        [TamaRegisterLoad(Offset = uint.MaxValue)]
        public static implicit operator uint(SafeFunctionBits value) { return default; }
        [System.Obsolete("Ensure that the expression evaluates to an unsigned value. If you just want to extract one bit, access it with the respective property. Example: bool value = Register.Axes_0.Signals.General.DigitalInputBits.In3; ", error: true)]
        public static implicit operator int(SafeFunctionBits value) { return default; }
        [System.Obsolete("Access the whole bit field directly. Example: uint value = Register.Axes_0.Signals.General.DigitalInputBits;", error: true)]
        public uint Word { get { return this; } }
    }
    [System.CodeDom.Compiler.GeneratedCode(tool: "RegistersToTama.xsl", version: "41765")]
    [TamaRegisterBitField]
    public sealed class DigitalInputBits {
        readonly bool digIn1;
        readonly bool digIn2;
        readonly bool digIn3;
        readonly bool digIn4;
        readonly bool digIn5;
        readonly bool digIn6;
        readonly uint pad6and7;
        readonly bool encIn0;
        readonly bool encIn1;
        readonly bool encIn2;
        readonly bool encIn3;
        readonly bool optionEncIn0;
        readonly bool optionEncIn1;
        readonly bool optionEncIn2;
        readonly bool optionEncIn3;
        public bool DigIn1 { [TamaRegisterLoad(Offset = 0)] get { return digIn1; } }
        public bool DigIn2 { [TamaRegisterLoad(Offset = 1)] get { return digIn2; } }
        public bool DigIn3 { [TamaRegisterLoad(Offset = 2)] get { return digIn3; } }
        public bool DigIn4 { [TamaRegisterLoad(Offset = 3)] get { return digIn4; } }
        public bool DigIn5 { [TamaRegisterLoad(Offset = 4)] get { return digIn5; } }
        public bool DigIn6 { [TamaRegisterLoad(Offset = 5)] get { return digIn6; } }
        [System.ComponentModel.EditorBrowsable(state: System.ComponentModel.EditorBrowsableState.Never)]
        public uint Pad6and7 { [TamaRegisterLoad(Offset = 6, Width = 2)] get { return pad6and7; } }
        public bool EncIn0 { [TamaRegisterLoad(Offset = 8)] get { return encIn0; } }
        public bool EncIn1 { [TamaRegisterLoad(Offset = 9)] get { return encIn1; } }
        public bool EncIn2 { [TamaRegisterLoad(Offset = 10)] get { return encIn2; } }
        public bool EncIn3 { [TamaRegisterLoad(Offset = 11)] get { return encIn3; } }
        public bool OptionEncIn0 { [TamaRegisterLoad(Offset = 12)] get { return optionEncIn0; } }
        public bool OptionEncIn1 { [TamaRegisterLoad(Offset = 13)] get { return optionEncIn1; } }
        public bool OptionEncIn2 { [TamaRegisterLoad(Offset = 14)] get { return optionEncIn2; } }
        public bool OptionEncIn3 { [TamaRegisterLoad(Offset = 15)] get { return optionEncIn3; } }
        [TamaRegisterLoad(Offset = uint.MaxValue)]
        public static implicit operator uint(DigitalInputBits value) { return default; }
        [System.Obsolete("Ensure that the expression evaluates to an unsigned value. If you just want to extract one bit, access it with the respective property. Example: bool value = Register.Axes_0.Signals.General.DigitalInputBits.In3; ", error: true)]
        public static implicit operator int(DigitalInputBits value) { return default; }
        [System.Obsolete("Access the whole bit field directly. Example: uint value = Register.Axes_0.Signals.General.DigitalInputBits;", error: true)]
        public uint Word { get { return this; } }
    }
    [System.CodeDom.Compiler.GeneratedCode(tool: "RegistersToTama.xsl", version: "41765")]
    [TamaRegisterBitField]
    public sealed class FpgaFlags {
        readonly bool triaLinkLocked;
        readonly bool reserved1;
        readonly bool bridgeOvercurrentLowSide;
        readonly bool bridgeOvercurrentHighSide;
        readonly bool sto1;
        readonly bool sto2;
        readonly uint reserved6to29;
        readonly bool powerBridgeAxis0Shutdown;
        readonly bool powerBridgeAxis1Shutdown;
        public bool TriaLinkLocked { [TamaRegisterLoad(Offset = 0)] get { return triaLinkLocked; } }
        [System.ComponentModel.EditorBrowsable(state: System.ComponentModel.EditorBrowsableState.Never)]
        public bool Reserved1 { [TamaRegisterLoad(Offset = 1)] get { return reserved1; } }
        public bool BridgeOvercurrentLowSide { [TamaRegisterLoad(Offset = 2)] get { return bridgeOvercurrentLowSide; } }
        public bool BridgeOvercurrentHighSide { [TamaRegisterLoad(Offset = 3)] get { return bridgeOvercurrentHighSide; } }
        public bool Sto1 { [TamaRegisterLoad(Offset = 4)] get { return sto1; } }
        public bool Sto2 { [TamaRegisterLoad(Offset = 5)] get { return sto2; } }
        [System.ComponentModel.EditorBrowsable(state: System.ComponentModel.EditorBrowsableState.Never)]
        public uint Reserved6to29 { [TamaRegisterLoad(Offset = 6, Width = 24)] get { return reserved6to29; } }
        public bool PowerBridgeAxis0Shutdown { [TamaRegisterLoad(Offset = 30)] get { return powerBridgeAxis0Shutdown; } }
        public bool PowerBridgeAxis1Shutdown { [TamaRegisterLoad(Offset = 31)] get { return powerBridgeAxis1Shutdown; } }
        [TamaRegisterLoad(Offset = uint.MaxValue)]
        public static implicit operator uint(FpgaFlags value) { return default; }
        [System.Obsolete("Ensure that the expression evaluates to an unsigned value. If you just want to extract one bit, access it with the respective property. Example: bool value = Register.Axes_0.Signals.General.DigitalInputBits.In3; ", error: true)]
        public static implicit operator int(FpgaFlags value) { return default; }
        [System.Obsolete("Access the whole bit field directly. Example: uint value = Register.Axes_0.Signals.General.DigitalInputBits;", error: true)]
        public uint Word { get { return this; } }
    }
}
