using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid17 {
    /// <summary>
    ///<para>Registerlayout-ID  7.0.0.0</para>
    /// Monitor cyclic abo values
    /// <para> (Type: Composite) [-]</para>
    /// __Merge
    /// </summary>
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class GeneralInternalSignalsMonitorsInt : RegisterComposite {
        
        private GeneralInternalSignalsMonitorsInt shadow;
        
        private GeneralInternalSignalsMonitorsInt(RegisterComposite parent, GeneralInternalSignalsMonitorsInt shadow
                    , uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool isShadow = shadow != null;
            this.shadow = isShadow ? shadow : this;        
            TamReadonlyRegister<int> reg13 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.TcMonitor : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TcMonitor", "1", "internal");
            if ((reg13 != null)) {
                reg13.Converter = new HexRegisterValueConverter(reg13);
            }
            TamReadonlyRegister<int> reg14 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.BridgeMonitor : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BridgeMonitor", "1", "internal");
            if ((reg14 != null)) {
                reg14.Converter = new HexRegisterValueConverter(reg14);
            }
            TamReadonlyRegister<int> reg15 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.DigIoMonitor : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DigIoMonitor", "1", "internal");
            if ((reg15 != null)) {
                reg15.Converter = new HexRegisterValueConverter(reg15);
            }
            TamReadonlyRegister<int> reg16 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.SafetyMonitorA : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorA", "1", "internal");
            if ((reg16 != null)) {
                reg16.Converter = new HexRegisterValueConverter(reg16);
            }
            TamReadonlyRegister<int> reg17 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.SafetyMonitorB : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorB", "1", "internal");
            if ((reg17 != null)) {
                reg17.Converter = new HexRegisterValueConverter(reg17);
            }
            TamReadonlyRegister<int> reg18 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.OptionModuleA : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleA", "1", "internal");
            if ((reg18 != null)) {
                reg18.Converter = new HexRegisterValueConverter(reg18);
            }
            TamReadonlyRegister<int> reg19 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.OptionModuleB : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleB", "1", "internal");
            if ((reg19 != null)) {
                reg19.Converter = new HexRegisterValueConverter(reg19);
            }
            TamReadonlyRegister<int> reg20 = this.AddTamReadonlyRegister(((ITamReadonlyRegister<int>)(isShadow ? shadow.NotUsed : null))
                        , isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "NotUsed", "1", "internal");
            if ((reg20 != null)) {
                reg20.Converter = new HexRegisterValueConverter(reg20);
            }
        }
        internal static GeneralInternalSignalsMonitorsInt CreateGeneralInternalSignalsMonitorsInt(RegisterComposite parent
                    , GeneralInternalSignalsMonitorsInt shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (((shadow == null) 
                        && needsShadow)) {
                shadow = new GeneralInternalSignalsMonitorsInt(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new GeneralInternalSignalsMonitorsInt(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>
        ///<para>Register address offset: +0x00</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> TcMonitor {
            get {
                return (this[0] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x04</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> BridgeMonitor {
            get {
                return (this[1] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x08</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> DigIoMonitor {
            get {
                return (this[2] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x0C</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> SafetyMonitorA {
            get {
                return (this[3] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x10</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> SafetyMonitorB {
            get {
                return (this[4] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x14</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> OptionModuleA {
            get {
                return (this[5] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x18</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> OptionModuleB {
            get {
                return (this[6] as TamReadonlyRegister<int>);
            }
        }
        /// <summary>
        ///<para>Register address offset: +0x1C</para>
        ///<para>Type: Register Readonly&lt;Int32&gt;</para>
        /// internal
        /// <para> [1]</para>
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("internal [1]")]
        public TamReadonlyRegister<int> NotUsed {
            get {
                return (this[7] as TamReadonlyRegister<int>);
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
