/*
 * Provides typed wrappers for controller registers and a safety monitor configuration sub-device
 * built from them. The logic input test control register comes as a read-only class and a writable
 * subclass: reads cast the value from PeripheryUInt to LogicInputTestControl, and writes convert
 * it back to uint. SafeFunctionConfig creates seven registers in its constructor, at addresses 0x0
 * to 0x6, and exposes them as properties. Three flag enums then define logging input modes,
 * encoder period tests and safety monitor selection.
 */
namespace Melbenex.Tam.Periphery {
    
    /// <summary>
    /// Type of periphery register of the controller.
    /// </summary>
    /// <seealso cref="PeripheryUInt"/>
    [global::System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal class PeripheryReadonlyLogicInputTestControl : PeripheryUInt {
        
        /// <summary>
        /// Callers give only device, name, description, access and address; the string "-" and the
        /// byte 32 are fixed here, so every instance of this register type passes the same values
        /// to PeripheryUInt.
        /// </summary>
        internal PeripheryReadonlyLogicInputTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
                base(device, name, description, "-", access, address, ((byte)(32))) {
        }
        
        /// <summary>
        /// Reads the value of this register.
        /// </summary>
        public new global::Melbenex.Tam.Periphery.LogicInputTestControl ReadValue() {
            // The new modifier hides the base ReadValue rather than overriding it, so only a
            // reference of this type or a subclass returns the typed value; a reference typed as
            // PeripheryUInt still calls the base method.
            return ((global::Melbenex.Tam.Periphery.LogicInputTestControl)(base.ReadValue()));
        }
    }
    
    /// <summary>
    /// Represents a periphery register.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal class PeripheryLogicInputTestControl : PeripheryReadonlyLogicInputTestControl {
        
        /// <summary>
        /// Adds no state and passes its arguments through unchanged, so it differs from the
        /// read-only base only by the WriteValue method below.
        /// </summary>
        internal PeripheryLogicInputTestControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
                base(device, name, description, access, address) {
        }
        
        /// <summary>
        /// Writes the value of this register.
        /// </summary>
        /// <param name="value">Value to write.</param>
        public void WriteValue(global::Melbenex.Tam.Periphery.LogicInputTestControl value) {
            // Converts the typed value to uint before the base write, the reverse of the cast in
            // ReadValue.
            base.WriteValue((uint)(value));
        }
    }
}
namespace Melbenex.Tam.Periphery {
    using System;
    
    
    /// <summary>
    /// The safety monitor configuration device.
    /// </summary>
    public sealed class SafeFunctionConfig : PeripherySubDevice {
        
        /// <summary>
        /// Each offset matches the literal address given to the register of the same name in the
        /// constructor, counting up from 0x0 for Config to 0x6 for Param4.
        /// </summary>
        private const uint OffsetSafeFunConfigRegister = 0x0;
        
        private const uint OffsetSafeFunTimes12Register = 0x1;
        
        private const uint OffsetSafeFunTimes34Register = 0x2;
        
        private const uint OffsetSafeFunParam1Register = 0x3;
        
        private const uint OffsetSafeFunParam2Register = 0x4;
        
        private const uint OffsetSafeFunParam3Register = 0x5;
        
        private const uint OffsetSafeFunParam4Register = 0x6;
        
        /// <summary>
        /// The base constructor runs first with the parent monitor device and subAddress; after
        /// that each register is created with this sub-device as its device.
        /// </summary>
        internal SafeFunctionConfig(SafetyIIMonitorDevice safetyMonitorDevice, string name, string description, uint subAddress) : 
                base(safetyMonitorDevice, name, description, subAddress) {
            // Config and the two Times registers use their own register classes. The four Param
            // registers are plain signed PeripherySInt registers that pass "-" and 32, the same
            // values the logic input register fixes.
            this.Config = new PeripherySafeFuncConfigReg(this, "SafeFunction_Config", "The safe function configuration register.", PeripheryAccess.ReadWrite, 0x0);
            // Times12 and Times34 share one register class and differ only in name, description
            // and address (0x1 against 0x2).
            this.Times12 = new PeripherySafeFunctionTimes(this, "SafeFunction_Times12", "The safe function times 1..2 configuration register.", PeripheryAccess.ReadWrite, 0x1);
            this.Times34 = new PeripherySafeFunctionTimes(this, "SafeFunction_Times34", "The safe function times 3..4 configuration register.", PeripheryAccess.ReadWrite, 0x2);
            // Param1 to Param4 follow at addresses 0x3 to 0x6, one step apart, in the same order
            // as the offset constants above.
            this.Param1 = new PeripherySInt(this, "SafeFunction_Param1", "The safe function parameter 1 configuration register.", "-", PeripheryAccess.ReadWrite, 0x3, 32);
            this.Param2 = new PeripherySInt(this, "SafeFunction_Param2", "The safe function parameter 2 configuration register.", "-", PeripheryAccess.ReadWrite, 0x4, 32);
            this.Param3 = new PeripherySInt(this, "SafeFunction_Param3", "The safe function parameter 3 configuration register.", "-", PeripheryAccess.ReadWrite, 0x5, 32);
            this.Param4 = new PeripherySInt(this, "SafeFunction_Param4", "The safe function parameter 4 configuration register.", "-", PeripheryAccess.ReadWrite, 0x6, 32);
        }
        
        /// <summary>
        /// All seven properties have a private setter and are set only in the constructor, so the
        /// register objects stay the same for the life of this sub-device.
        /// </summary>
        internal PeripherySafeFuncConfigReg Config {
            get;
            private set;
        }
        
        internal PeripherySafeFunctionTimes Times12 {
            get;
            private set;
        }
        
        internal PeripherySafeFunctionTimes Times34 {
            get;
            private set;
        }
        
        /// <summary>
        /// The Param registers are public, while Config, Times12 and Times34 are internal, so code
        /// outside the assembly can reach only the four parameters.
        /// </summary>
        public PeripherySInt Param1 {
            get;
            private set;
        }
        
        public PeripherySInt Param2 {
            get;
            private set;
        }
        
        public PeripherySInt Param3 {
            get;
            private set;
        }
        
        public PeripherySInt Param4 {
            get;
            private set;
        }
    }
}
namespace Melbenex.Tam.Periphery {
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The supported logging input modes
    /// </summary>
    [Flags()]
    [XmlType(IncludeInSchema=false, TypeName="ExcludedLogInputMode", Namespace="Excluded")]
    [global::System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal enum LogInputMode {
        
        /// <summary>
        /// Not used
        /// </summary>
        NotUsed = 0,
        
        /// <summary>
        /// One channel mode with positive logic
        /// </summary>
        OneChannelModePosLogic = 1,
        
        /// <summary>
        /// One channel mode with negative logic
        /// </summary>
        OneChannelModeNegLogic = 2,
        
        /// <summary>
        /// Two channel mode
        /// </summary>
        TwoChannelMode = 3,
    }
    
    /// <summary>
    /// The encoder period tests.
    /// </summary>
    [Flags()]
    [XmlType(IncludeInSchema=false, TypeName="ExcludedSafeEncoderTests", Namespace="Excluded")]
    [global::System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal enum SafeEncoderTests {
        
        /// <summary>
        /// Encoder period test 1.
        /// </summary>
        EncTest1 = 0,
        
        /// <summary>
        /// Encoder period test 2.
        /// </summary>
        EncTest2 = 1,
        
        /// <summary>
        /// Encoder period test 3.
        /// </summary>
        EncTest3 = 2,
    }
    
    /// <summary>
    /// Safety monitor select
    /// </summary>
    [Flags()]
    [XmlType(IncludeInSchema=false, TypeName="ExcludedSafetyMonitorSelect", Namespace="Excluded")]
    [global::System.CodeDom.Compiler.GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal enum SafetyMonitorSelect {
        
        /// <summary>
        /// Monitor A
        /// </summary>
        MonitorA = 0,
        
        /// <summary>
        /// Monitor B
        /// </summary>
        MonitorB = 1,
    }
}
