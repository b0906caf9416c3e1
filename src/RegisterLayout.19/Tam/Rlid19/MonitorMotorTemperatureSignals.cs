namespace Melbenex.Tam.Rlid19 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToCsharp.xsl", "37655")]
    public sealed class MonitorMotorTemperatureSignals : Melbenex.Tam.Registers.RegisterComposite {
        
        private MonitorMotorTemperatureSignals shadow;
        
        private MonitorMotorTemperatureSignals(Melbenex.Tam.Registers.RegisterComposite parent, MonitorMotorTemperatureSignals shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            this.IsRecord = true;
            bool needsShadow = !((object)shadow is null);
            this.shadow = needsShadow ? shadow : this;
            Melbenex.Tam.Registers.TamReadonlyRegister<int> pad1 = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad1 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Never, "Pad1", "", "internal");
            Melbenex.Tam.Registers.TamReadonlyRegister<int> pad2 = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad2 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Never, "Pad2", "", "internal");
            Melbenex.Tam.Registers.TamReadonlyRegister<int> fromMonHeader = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.FromMonHeader : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonHeader", "", "header");
            if ((fromMonHeader != null)) {
                fromMonHeader.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(fromMonHeader);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<int> fromMonAsy = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.FromMonAsy : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonAsy", "", "read asy data");
            if ((fromMonAsy != null)) {
                fromMonAsy.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(fromMonAsy);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<float> fromMonPub0 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.FromMonPub0 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonPub0", "", "Cyclic publisher0 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> fromMonPub1 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.FromMonPub1 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonPub1", "", "Cyclic publisher1 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> fromMonPub2 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.FromMonPub2 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonPub2", "", "Cyclic publisher2 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> fromMonPub3 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.FromMonPub3 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonPub3", "", "Cyclic publisher3 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> fromMonPub4 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.FromMonPub4 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonPub4", "", "Cyclic publisher4 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<int> fromMonPub5 = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.FromMonPub5 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FromMonPub5", "", "Cyclic publisher5 data");
            if ((fromMonPub5 != null)) {
                fromMonPub5.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(fromMonPub5);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<int> toMonHeader = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.ToMonHeader : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonHeader", "", "header");
            if ((toMonHeader != null)) {
                toMonHeader.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(toMonHeader);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<int> toMonAsy = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.ToMonAsy : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonAsy", "", "write asy data");
            if ((toMonAsy != null)) {
                toMonAsy.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(toMonAsy);
            }
            Melbenex.Tam.Registers.TamReadonlyRegister<float> toMonSub0 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.ToMonSub0 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonSub0", "", "Cyclic subscriber0 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> toMonSub1 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.ToMonSub1 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonSub1", "", "Cyclic subscriber1 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> toMonSub2 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.ToMonSub2 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonSub2", "", "Cyclic subscriber2 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> toMonSub3 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.ToMonSub3 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonSub3", "", "Cyclic subscriber3 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> toMonSub4 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.ToMonSub4 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonSub4", "", "Cyclic subscriber4 data");
            Melbenex.Tam.Registers.TamReadonlyRegister<float> toMonSub5 = this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(needsShadow ? shadow.ToMonSub5 : null)), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ToMonSub5", "", "Cyclic subscriber5 data");
        }
        
        internal static MonitorMotorTemperatureSignals CreateMonitorMotorTemperatureSignals(Melbenex.Tam.Registers.RegisterComposite parent, MonitorMotorTemperatureSignals shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if (((shadow is null) 
                        && needsShadow)) {
                shadow = new MonitorMotorTemperatureSignals(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new MonitorMotorTemperatureSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DescriptionAttribute("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad1 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(Pad1), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DescriptionAttribute("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad2 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(Pad2), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("header []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> FromMonHeader {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonHeader), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("read asy data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> FromMonAsy {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonAsy), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic publisher0 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> FromMonPub0 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonPub0), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic publisher1 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> FromMonPub1 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonPub1), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic publisher2 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> FromMonPub2 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonPub2), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic publisher3 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> FromMonPub3 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonPub3), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic publisher4 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> FromMonPub4 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonPub4), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic publisher5 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> FromMonPub5 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(FromMonPub5), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("header []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> ToMonHeader {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonHeader), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("write asy data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> ToMonAsy {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonAsy), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic subscriber0 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> ToMonSub0 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonSub0), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic subscriber1 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> ToMonSub1 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonSub1), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic subscriber2 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> ToMonSub2 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonSub2), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic subscriber3 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> ToMonSub3 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonSub3), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic subscriber4 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> ToMonSub4 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonSub4), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Cyclic subscriber5 data []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> ToMonSub5 {
            get {
                Melbenex.Tam.Registers.IRegisterComponent __result;
                this.TryGetNode(nameof(ToMonSub5), out __result);
                return (__result as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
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
