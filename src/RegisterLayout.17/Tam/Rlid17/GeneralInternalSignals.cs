using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid17 {
    /// <summary>
    ///<para>Registerlayout-ID  7.0.0.0</para>
    /// <para> (Type: Composite) [-]</para>
    /// __Merge
    /// </summary>
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class GeneralInternalSignals : RegisterComposite {
        
        private GeneralInternalSignals shadow;
        
        private GeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow, uint offset
                    , RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool isShadow = shadow != null;
            this.shadow = isShadow ? shadow : this;        
            TamReadonlyRegister<float> reg1 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<float>)(isShadow ? shadow.CpuTemperature : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CpuTemperature", "°C", "Temperature of the main CPU");
            
            TamReadonlyRegister<int> reg3 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.MergedStates : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MergedStates", "struct", "The merged drive and axes states and the transition bit set", 
                        new RegisterTagAttribute("GeneralSignals.States"), new RegisterTagAttribute("GeneralSignals.StateTransition"));
            if ((reg3 != null)) {
                reg3.Converter = new HexRegisterValueConverter(reg3);
            }
            TamReadonlyRegister<int> reg6 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.MergedErrors : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MergedErrors", "struct", "The merged drive and axes error identification", 
                        new RegisterTagAttribute("GeneralSignals.Errors"));
            if ((reg6 != null)) {
                reg6.Converter = new HexRegisterValueConverter(reg6);
            }
            TamReadonlyRegister<int> reg7 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.TamRequest : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last executed drive control request", 
                        new RegisterTagAttribute("GeneralSignals.DeviceRequest"));
            if ((reg7 != null)) {
                reg7.Converter = new HexRegisterValueConverter(reg7);
            }
            TamRegister<int> reg8 = this.AddTamRegister(((ITamRegister<int>)(isShadow ? shadow.Pad : null))
                        , isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
            TamReadonlyRegister<bool> reg09 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<bool>)(isShadow ? shadow.WasPersistent : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "WasPersistent", "1", "The drive did startup from persistent parameters");
            
            TamReadonlyArray<int> reg10 = this.AddTamReadonlyArray(((TamReadonlyArray<int>)(isShadow ? shadow.ParameterChecksum : null))
                        , isShadow, ((ushort)(4)), access & RegisterAccess.Read, EditorBrowsableState.Always, "ParameterChecksum", "1", "The checksum over all persistent parameters. Calculated during startup");
            
            GeneralInternalSignalsMonitorsFloat reg11 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, (isShadow ? shadow.MonitorRow2 : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow2", "-", "Monitor cyclic abo values");
            this.AddComponent(reg11);
            GeneralInternalSignalsMonitorsFloat reg12 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, (isShadow ? shadow.MonitorRow3 : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow3", "-", "Monitor cyclic abo values");
            this.AddComponent(reg12);
            GeneralInternalSignalsMonitorsFloat reg13 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, (isShadow ? shadow.MonitorRow4 : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow4", "-", "Monitor cyclic abo values");
            this.AddComponent(reg13);
            GeneralInternalSignalsMonitorsFloat reg14 = GeneralInternalSignalsMonitorsFloat.CreateGeneralInternalSignalsMonitorsFloat(this, (isShadow ? shadow.MonitorRow5 : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow5", "-", "Monitor cyclic abo values");
            this.AddComponent(reg14);
            GeneralInternalSignalsMonitorsInt reg15 = GeneralInternalSignalsMonitorsInt.CreateGeneralInternalSignalsMonitorsInt(this, (isShadow ? shadow.MonitorRow6 : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorRow6", "-", "Monitor cyclic abo values");
            this.AddComponent(reg15);
            GeneralInternalSignalsMonitorsInt reg16 = GeneralInternalSignalsMonitorsInt.CreateGeneralInternalSignalsMonitorsInt(this, (isShadow ? shadow.MonitorErrors : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorErrors", "-", "Monitor cyclic abo values");
            this.AddComponent(reg16);
            GeneralPurposeSignals reg17 = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, (isShadow ? shadow.GeneralSignalsFast : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "GeneralSignalsFast", "-", "General purpose test signals to scope at 100kHz");
            this.AddComponent(reg17);
            GeneralPurposeSignals reg18 = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, (isShadow ? shadow.GeneralSignalsSlow : null)
                        , isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "GeneralSignalsSlow", "-", "General purpose test signals to scope at 10kHz");
            this.AddComponent(reg18);
        }
        internal static GeneralInternalSignals CreateGeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow
                    , bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (((shadow == null) 
                        && needsShadow)) {
                shadow = new GeneralInternalSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new GeneralInternalSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>
        ///<para>Register address offset: +0x00</para>
        ///<para>Type: Register Readonly&lt;Float&gt;</para>
        /// Temperature of the main CPU
        /// <para> [°C]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Temperature of the main CPU [°C]")]
        public TamReadonlyRegister<float> CpuTemperature {
            get {
                return (this[0] as TamReadonlyRegister<float>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x04</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// The merged drive and axes states and the transition bit set
        /// <para> [struct]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("The merged drive and axes states and the transition bit set [struct]")]
        public TamReadonlyRegister<int> MergedStates {
            get {
                return (this[1] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x08</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// The merged drive and axes error identification
        /// <para> [struct]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("The merged drive and axes error identification [struct]")]
        public TamReadonlyRegister<int> MergedErrors {
            get {
                return (this[2] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x0C</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// Identifies the last executed drive control request
        /// <para> [struct]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Identifies the last executed drive control request [struct]")]
        public TamReadonlyRegister<int> TamRequest {
            get {
                return (this[3] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x10</para>
        ///<para>Type: Register&lt;Int32&gt;</para>
        /// Make the enclosing struct divisable by 8
        /// <para> [-]</para>
        /// </summary>
        private TamRegister<int> Pad {
            get {
                return (this[4] as TamRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x14</para>
        ///<para>Type: Register Readonly&lt;Boolean&gt;</para>
        /// The drive did startup from persistent parameters
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("The drive did startup from persistent parameters [1]")]
        public TamReadonlyRegister<bool> WasPersistent {
            get {
                return (this[5] as TamReadonlyRegister<bool>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x18, Array element count: +0x04</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;[] </para>
        /// The checksum over all persistent parameters. Calculated during startup
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("The checksum over all persistent parameters. Calculated during startup [1]")]
        public TamReadonlyArray<int> ParameterChecksum {
            get {
                return (this[6] as TamReadonlyArray<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x28</para>
        ///<para>Type: Composite</para>
        /// Monitor cyclic abo values
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Monitor cyclic abo values")]
        public GeneralInternalSignalsMonitorsFloat MonitorRow2 {
            get {
                return (this[7] as GeneralInternalSignalsMonitorsFloat);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x38</para>
        ///<para>Type: Composite</para>
        /// Monitor cyclic abo values
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Monitor cyclic abo values")]
        public GeneralInternalSignalsMonitorsFloat MonitorRow3 {
            get {
                return (this[8] as GeneralInternalSignalsMonitorsFloat);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x48</para>
        ///<para>Type: Composite</para>
        /// Monitor cyclic abo values
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Monitor cyclic abo values")]
        public GeneralInternalSignalsMonitorsFloat MonitorRow4 {
            get {
                return (this[9] as GeneralInternalSignalsMonitorsFloat);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x58</para>
        ///<para>Type: Composite</para>
        /// Monitor cyclic abo values
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Monitor cyclic abo values")]
        public GeneralInternalSignalsMonitorsFloat MonitorRow5 {
            get {
                return (this[10] as GeneralInternalSignalsMonitorsFloat);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x68</para>
        ///<para>Type: Composite</para>
        /// Monitor cyclic abo values
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Monitor cyclic abo values")]
        public GeneralInternalSignalsMonitorsInt MonitorRow6 {
            get {
                return (this[11] as GeneralInternalSignalsMonitorsInt);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x78</para>
        ///<para>Type: Composite</para>
        /// Monitor cyclic abo values
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Monitor cyclic abo values")]
        public GeneralInternalSignalsMonitorsInt MonitorErrors {
            get {
                return (this[12] as GeneralInternalSignalsMonitorsInt);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x88</para>
        ///<para>Type: Composite</para>
        /// General purpose test signals to scope at 100kHz
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("General purpose test signals to scope at 100kHz")]
        public GeneralPurposeSignals GeneralSignalsFast {
            get {
                return (this[13] as GeneralPurposeSignals);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x144</para>
        ///<para>Type: Composite</para>
        /// General purpose test signals to scope at 10kHz
        /// <para> [-]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("General purpose test signals to scope at 10kHz")]
        public GeneralPurposeSignals GeneralSignalsSlow {
            get {
                return (this[14] as GeneralPurposeSignals);
            }
        }
        /// <summary>
        /// Offset in block refering to the element with all uninitialized values
        /// </summary>
        [SuppressMessageAttribute("ReSharper"
                    , "ConvertToAutoProperty")]
        public override uint ShadowOffset {
            get {
                return ((IRegisterComponent)(shadow)).Offset;
            }
        }
        /// <summary>
        /// Returns a value indicating whether this instance has a distinct shadow object
        /// </summary>
        public override bool IsCommittable {
            get {
                return this != shadow;
            }
        }
    }
}
