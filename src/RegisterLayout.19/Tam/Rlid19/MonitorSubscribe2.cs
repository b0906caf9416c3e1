namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public sealed class MonitorSubscribe2 : Melbenex.Tam.Registers.RegisterComposite {
        
        private MonitorSubscribe2 shadow;
        
        private MonitorSubscribe2(Melbenex.Tam.Registers.RegisterComposite parent, MonitorSubscribe2 shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            this.IsRecord = true;
            bool needsShadow = (((shadow != null) 
                        == false));
            this.shadow = ((MonitorSubscribe2)(needsShadow ? this : shadow));
            Melbenex.Tam.Registers.TamRegister<int> tcMonitorRegister;
            tcMonitorRegister = this.AddTamRegister<int>(((Melbenex.Tam.Registers.ITamRegister<int>)(needsShadow ? null : shadow.TcMonitor)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "TcMonitor", "1", "internal");
            if ((tcMonitorRegister != null)) {
                tcMonitorRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(tcMonitorRegister);
            }
            Melbenex.Tam.Registers.TamRegister<float> bridgeMonitorRegister;
            bridgeMonitorRegister = this.AddTamRegister<float>(((Melbenex.Tam.Registers.ITamRegister<float>)(needsShadow ? null : shadow.BridgeMonitor)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "BridgeMonitor", "°C", "internal");
            Melbenex.Tam.Registers.TamRegister<int> digIoMonitorRegister;
            digIoMonitorRegister = this.AddTamRegister<int>(((Melbenex.Tam.Registers.ITamRegister<int>)(needsShadow ? null : shadow.DigIoMonitor)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "DigIoMonitor", "1", "internal");
            if ((digIoMonitorRegister != null)) {
                digIoMonitorRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(digIoMonitorRegister);
            }
            Melbenex.Tam.Registers.TamRegister<int> safetyMonitorARegister;
            safetyMonitorARegister = this.AddTamRegister<int>(((Melbenex.Tam.Registers.ITamRegister<int>)(needsShadow ? null : shadow.SafetyMonitorA)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "SafetyMonitorA", "1", "internal");
            if ((safetyMonitorARegister != null)) {
                safetyMonitorARegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(safetyMonitorARegister);
            }
            Melbenex.Tam.Registers.TamRegister<int> safetyMonitorBRegister;
            safetyMonitorBRegister = this.AddTamRegister<int>(((Melbenex.Tam.Registers.ITamRegister<int>)(needsShadow ? null : shadow.SafetyMonitorB)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "SafetyMonitorB", "1", "internal");
            if ((safetyMonitorBRegister != null)) {
                safetyMonitorBRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(safetyMonitorBRegister);
            }
            Melbenex.Tam.Registers.TamRegister<float> optionModuleARegister;
            optionModuleARegister = this.AddTamRegister<float>(((Melbenex.Tam.Registers.ITamRegister<float>)(needsShadow ? null : shadow.OptionModuleA)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "OptionModuleA", "", "internal");
            Melbenex.Tam.Registers.TamRegister<float> optionModuleBRegister;
            optionModuleBRegister = this.AddTamRegister<float>(((Melbenex.Tam.Registers.ITamRegister<float>)(needsShadow ? null : shadow.OptionModuleB)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "OptionModuleB", "-", "internal");
            Melbenex.Tam.Registers.TamRegister<int> motorTemperatureRegister;
            motorTemperatureRegister = this.AddTamRegister<int>(((Melbenex.Tam.Registers.ITamRegister<int>)(needsShadow ? null : shadow.MotorTemperature)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.ReadWrite)))))
                        , EditorBrowsableState.Always, "MotorTemperature", "1", "internal");
            if ((motorTemperatureRegister != null)) {
                motorTemperatureRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(motorTemperatureRegister);
            }
        }
        
        internal static MonitorSubscribe2 CreateMonitorSubscribe2(Melbenex.Tam.Registers.RegisterComposite parent, MonitorSubscribe2 shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if (((shadow == null) 
                        && needsShadow)) {
                shadow = new MonitorSubscribe2(parent, null, offset, ((Melbenex.Tam.Registers.RegisterAccess)((access 
                                & ((Melbenex.Tam.Registers.RegisterAccess)(Melbenex.Tam.Registers.RegisterAccess.Read))))), browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new MonitorSubscribe2(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamRegister<int> TcMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("TcMonitor", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [°C]")]
        public Melbenex.Tam.Registers.TamRegister<float> BridgeMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("BridgeMonitor", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<float>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamRegister<int> DigIoMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("DigIoMonitor", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamRegister<int> SafetyMonitorA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("SafetyMonitorA", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamRegister<int> SafetyMonitorB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("SafetyMonitorB", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal []")]
        public Melbenex.Tam.Registers.TamRegister<float> OptionModuleA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("OptionModuleA", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<float>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [-]")]
        public Melbenex.Tam.Registers.TamRegister<float> OptionModuleB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("OptionModuleB", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<float>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamRegister<int> MotorTemperature {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("MotorTemperature", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamRegister<int>);
            }
        }
        
        public override uint ShadowOffset {
            get {
                return ((Melbenex.Tam.Registers.IRegisterComponent)(this.shadow)).Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return (this != this.shadow);
            }
        }
    }
}
