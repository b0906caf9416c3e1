namespace Melbenex.Tam.Rlid19 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToCsharp.xsl", "37655")]
    public sealed class MonitorSignals : Melbenex.Tam.Registers.RegisterComposite {
        
        private MonitorSignals shadow;
        
        private MonitorSignals(Melbenex.Tam.Registers.RegisterComposite parent, MonitorSignals shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool needsShadow = !((object)shadow is null);
            this.shadow = needsShadow ? shadow : this;
            MonitorSummary summary = MonitorSummary.CreateMonitorSummary(this, needsShadow ? shadow.Summary : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "Summary", "-", "Summary");
            this.AddComponent(summary);
            Monitor bridgeA = Monitor.CreateMonitor(this, needsShadow ? shadow.BridgeA : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "BridgeA", "-", "bridge monitor A");
            this.AddComponent(bridgeA);
            Monitor bridgeB = Monitor.CreateMonitor(this, needsShadow ? shadow.BridgeB : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "BridgeB", "-", "bridge monitor B");
            this.AddComponent(bridgeB);
            Monitor bridgeC = Monitor.CreateMonitor(this, needsShadow ? shadow.BridgeC : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "BridgeC", "-", "bridge monitor C");
            this.AddComponent(bridgeC);
            Monitor safetyA = Monitor.CreateMonitor(this, needsShadow ? shadow.SafetyA : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "SafetyA", "-", "safety monitor A");
            this.AddComponent(safetyA);
            Monitor safetyB = Monitor.CreateMonitor(this, needsShadow ? shadow.SafetyB : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "SafetyB", "-", "safety monitor B");
            this.AddComponent(safetyB);
            MonitorMotorTemperatureSignals motorTemperature = MonitorMotorTemperatureSignals.CreateMonitorMotorTemperatureSignals(this, needsShadow ? shadow.MotorTemperature : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "MotorTemperature", "-", "motorTemperature monitor");
            this.AddComponent(motorTemperature);
            MonitorTcuSignals tcu = MonitorTcuSignals.CreateMonitorTcuSignals(this, needsShadow ? shadow.Tcu : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "Tcu", "-", "Tc monitor A");
            this.AddComponent(tcu);
            MonitorOptionSignals optionA = MonitorOptionSignals.CreateMonitorOptionSignals(this, needsShadow ? shadow.OptionA : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionA", "-", "Option monitor A");
            this.AddComponent(optionA);
            MonitorOptionSignals optionB = MonitorOptionSignals.CreateMonitorOptionSignals(this, needsShadow ? shadow.OptionB : null, needsShadow, this.ComponentOffset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionB", "-", "Option monitor B");
            this.AddComponent(optionB);
        }
        
        internal static MonitorSignals CreateMonitorSignals(Melbenex.Tam.Registers.RegisterComposite parent, MonitorSignals shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if (((shadow is null) 
                        && needsShadow)) {
                shadow = new MonitorSignals(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new MonitorSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Summary")]
        public MonitorSummary Summary {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(Summary), out __result);
                return (__result as MonitorSummary);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("bridge monitor A")]
        public Monitor BridgeA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(BridgeA), out __result);
                return (__result as Monitor);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("bridge monitor B")]
        public Monitor BridgeB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(BridgeB), out __result);
                return (__result as Monitor);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("bridge monitor C")]
        public Monitor BridgeC {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(BridgeC), out __result);
                return (__result as Monitor);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("safety monitor A")]
        public Monitor SafetyA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(SafetyA), out __result);
                return (__result as Monitor);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("safety monitor B")]
        public Monitor SafetyB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(SafetyB), out __result);
                return (__result as Monitor);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("motorTemperature monitor")]
        public MonitorMotorTemperatureSignals MotorTemperature {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(MotorTemperature), out __result);
                return (__result as MonitorMotorTemperatureSignals);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Tc monitor A")]
        public MonitorTcuSignals Tcu {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(Tcu), out __result);
                return (__result as MonitorTcuSignals);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Option monitor A")]
        public MonitorOptionSignals OptionA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(OptionA), out __result);
                return (__result as MonitorOptionSignals);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Option monitor B")]
        public MonitorOptionSignals OptionB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(OptionB), out __result);
                return (__result as MonitorOptionSignals);
            }
        }
        
        public override uint ShadowOffset {
            get {
                Melbenex.Tam.Registers.IRegisterComponent tmp = this.shadow;
                return tmp.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return (this != this.shadow);
            }
        }
    }
}
