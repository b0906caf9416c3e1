namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public sealed class MonitorSubscribe1 : Melbenex.Tam.Registers.RegisterComposite {
        
        private MonitorSubscribe1 shadow;
        
        private MonitorSubscribe1(Melbenex.Tam.Registers.RegisterComposite parent, MonitorSubscribe1 shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool needsShadow = (((shadow != null) 
                        == false));
            this.shadow = ((MonitorSubscribe1)(needsShadow ? this : shadow));
            Melbenex.Tam.Registers.TamReadonlyRegister<int> tcMonitorRegister;
            tcMonitorRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? null : shadow.TcMonitor)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "TcMonitor", "1", "internal");
            if ((tcMonitorRegister != null)) {
                tcMonitorRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(tcMonitorRegister);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<float> bridgeMonitorRegister;
            bridgeMonitorRegister = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? null : shadow.BridgeMonitor)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "BridgeMonitor", "°C", "internal");
            Melbenex.Tam.Registers.TamReadonlyRegister<int> digIoMonitorRegister;
            digIoMonitorRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? null : shadow.DigIoMonitor)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "DigIoMonitor", "1", "internal");
            if ((digIoMonitorRegister != null)) {
                digIoMonitorRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(digIoMonitorRegister);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<int> safetyMonitorARegister;
            safetyMonitorARegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? null : shadow.SafetyMonitorA)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "SafetyMonitorA", "1", "internal");
            if ((safetyMonitorARegister != null)) {
                safetyMonitorARegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(safetyMonitorARegister);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<int> safetyMonitorBRegister;
            safetyMonitorBRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? null : shadow.SafetyMonitorB)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "SafetyMonitorB", "1", "internal");
            if ((safetyMonitorBRegister != null)) {
                safetyMonitorBRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(safetyMonitorBRegister);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<float> optionModuleARegister;
            optionModuleARegister = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? null : shadow.OptionModuleA)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "OptionModuleA", "", "internal");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> optionModuleBRegister;
            optionModuleBRegister = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? null : shadow.OptionModuleB)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "OptionModuleB", "-", "internal");
            Melbenex.Tam.Registers.TamReadonlyRegister<int> motorTemperatureRegister;
            motorTemperatureRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? null : shadow.MotorTemperature)), (needsShadow == false), ((Melbenex.Tam.Registers.RegisterAccess)(((uint)(access) 
                            & ((uint)(Melbenex.Tam.Registers.RegisterAccess.Read)))))
                        , EditorBrowsableState.Always, "MotorTemperature", "1", "internal");
            if ((motorTemperatureRegister != null)) {
                motorTemperatureRegister.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(motorTemperatureRegister);
            }
        }
        
        internal static MonitorSubscribe1 CreateMonitorSubscribe1(Melbenex.Tam.Registers.RegisterComposite parent, MonitorSubscribe1 shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if (((shadow == null) 
                        && needsShadow)) {
                shadow = new MonitorSubscribe1(parent, null, offset, ((Melbenex.Tam.Registers.RegisterAccess)((access 
                                & ((Melbenex.Tam.Registers.RegisterAccess)(Melbenex.Tam.Registers.RegisterAccess.Read))))), browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new MonitorSubscribe1(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> TcMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("TcMonitor", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [°C]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> BridgeMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("BridgeMonitor", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> DigIoMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("DigIoMonitor", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> SafetyMonitorA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("SafetyMonitorA", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> SafetyMonitorB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("SafetyMonitorB", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [Browsable(false)]
        [Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> OptionModuleA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("OptionModuleA", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [-]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> OptionModuleB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("OptionModuleB", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [Browsable(false)]
        [Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> MotorTemperature {
            get {
                Melbenex.Tam.Registers.IRegisterComponent registerComponent;
                this.TryGetNode("MotorTemperature", out registerComponent);
                return (registerComponent as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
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
