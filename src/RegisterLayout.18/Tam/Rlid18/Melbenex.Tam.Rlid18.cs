/*
 * Defines two register blocks that hold the same eight read-only monitor registers. One exposes
 * most of them as float and the other exposes all of them as int, and each can be paired with a
 * shadow copy of itself. Each class's static factory can build the shadow first, at the given
 * offset and with read-only access, and then builds the main block right after it with the shadow
 * passed in. The constructor adds each register together with the matching register taken from the
 * shadow, and the typed properties later fetch those registers back by name. ShadowOffset and
 * IsCommittable both depend on whether the shadow field points at another instance or at the block
 * itself.
 */
namespace Melbenex.Tam.Rlid18 {
    using Melbenex.Tam.Registers;
    
    
    /// <summary>
    /// Block where seven monitors are float registers with no unit and MotorTemperature is an int
    /// register with a hex converter; all eight carry the description "internal".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public sealed class GeneralInternalSignalsMonitorsFloat : RegisterComposite {
        
        /// <summary>
        /// The paired shadow block, or this instance when none was supplied; it is never null after
        /// construction, which ShadowOffset and IsCommittable depend on.
        /// </summary>
        private GeneralInternalSignalsMonitorsFloat shadow;
        
        /// <summary>
        /// Private so instances come from the factory, which makes sure any shadow passed in is
        /// already fully built, because its register properties are read below.
        /// </summary>
        private GeneralInternalSignalsMonitorsFloat(RegisterComposite parent, GeneralInternalSignalsMonitorsFloat shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool hasShadow = shadow != null;
            // A null shadow makes the block its own shadow, so ShadowOffset then returns its own
            // offset and IsCommittable is false.
            this.shadow = (hasShadow ? shadow : this);
            // Each register gets its counterpart from the shadow (null when there is none), the
            // hasShadow flag, and only the Read bit of the block's access, which masks off any
            // write bits. The shadow's register is fetched through its property by name, so this
            // name string must match the one that getter looks up.
            this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(hasShadow ? shadow.TcMonitor : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "TcMonitor", "", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(hasShadow ? shadow.BridgeMonitor : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "BridgeMonitor", "", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(hasShadow ? shadow.DigIoMonitor : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIoMonitor", "", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(hasShadow ? shadow.SafetyMonitorA : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "SafetyMonitorA", "", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(hasShadow ? shadow.SafetyMonitorB : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "SafetyMonitorB", "", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(hasShadow ? shadow.OptionModuleA : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionModuleA", "", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            this.AddTamReadonlyRegister<float>(((Melbenex.Tam.Registers.ITamReadonlyRegister<float>)(hasShadow ? shadow.OptionModuleB : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionModuleB", "", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            // MotorTemperature is added as int with unit "1", unlike the unitless float registers
            // above, and its result is kept so a converter can be attached.
            var motorTemperatureRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.MotorTemperature : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "MotorTemperature", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            // AddTamReadonlyRegister may return null, so the converter is set only when a register
            // came back; the cast reaches the Converter property through RegisterComponent.
            if ((motorTemperatureRegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(motorTemperatureRegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(motorTemperatureRegister);
            }
        }
        
        /// <summary>
        /// Creates an instance of GeneralInternalSignalsMonitorsFloat.
        /// </summary>
        internal static GeneralInternalSignalsMonitorsFloat CreateGeneralInternalSignalsMonitorsFloat(RegisterComposite parent, GeneralInternalSignalsMonitorsFloat shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            // A shadow is built only when none is passed and needsShadow is set; with a
            // caller-supplied shadow, or with needsShadow false, the offset is left as given.
            if (((shadow == null) 
                        && needsShadow)) {
                // The shadow is built first, with no shadow of its own, read-only access and the
                // description "<Shadow>", so it points at itself and is not committable.
                shadow = new GeneralInternalSignalsMonitorsFloat(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                // The main block moves past the shadow: an offset of 0x100 with a shadow
                // SingleSize of 0x20 places the main block at 0x120, and its ShadowOffset then
                // reports 0x100.
                offset = (offset + shadow.SingleSize);
            }
            // The main block keeps the caller's full access and description and gets the shadow,
            // which is still null when needsShadow is false and no shadow was passed.
            return new GeneralInternalSignalsMonitorsFloat(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> TcMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // Looks up the node by the name used in the constructor; the TryGetNode result is
                // ignored, so a missing node falls through as null.
                this.TryGetNode("TcMonitor", out component);
                // The as cast gives null when the node is absent or is not a float read-only
                // register.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> BridgeMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // Same lookup by name; renaming the register in the constructor without changing
                // this string would make the property return null.
                this.TryGetNode("BridgeMonitor", out component);
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> DigIoMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // A null result here also reaches the shadow side, because the constructor of a
                // shadowed block reads this property from its shadow.
                this.TryGetNode("DigIoMonitor", out component);
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> SafetyMonitorA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // Returns the float register registered as "SafetyMonitorA", or null if no such
                // node exists.
                this.TryGetNode("SafetyMonitorA", out component);
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> SafetyMonitorB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // Returns the float register registered as "SafetyMonitorB", or null if no such
                // node exists.
                this.TryGetNode("SafetyMonitorB", out component);
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> OptionModuleA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // Returns the float register registered as "OptionModuleA", or null if no such
                // node exists.
                this.TryGetNode("OptionModuleA", out component);
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal []")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<float> OptionModuleB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // Returns the float register registered as "OptionModuleB", or null if no such
                // node exists.
                this.TryGetNode("OptionModuleB", out component);
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> MotorTemperature {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                // Unlike the other properties of this block, this one casts to an int register,
                // matching the int type MotorTemperature was added with.
                this.TryGetNode("MotorTemperature", out component);
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        public override uint ShadowOffset {
            get {
                // The shadow field is never null, so this cast and read cannot see a null
                // reference; without a separate shadow the block reports its own offset.
                IRegisterComponent shadowProvider = (IRegisterComponent)(this.shadow);
                return shadowProvider.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                // True only for the main block of a shadowed pair; the shadow itself and an
                // unshadowed block both point at themselves and return false.
                return !object.ReferenceEquals(this, this.shadow);
            }
        }
    }
    
    /// <summary>
    /// Same layout and shadow handling as the float block, but all eight monitors are int registers
    /// with unit "1", and each one gets a hex converter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public sealed class GeneralInternalSignalsMonitorsInt : RegisterComposite {
        
        /// <summary>
        /// The paired shadow block, or this instance when there is none; always set by the
        /// constructor.
        /// </summary>
        private GeneralInternalSignalsMonitorsInt shadow;
        
        /// <summary>
        /// Private so the factory controls construction order and the shadow is complete before its
        /// properties are read here.
        /// </summary>
        private GeneralInternalSignalsMonitorsInt(RegisterComposite parent, GeneralInternalSignalsMonitorsInt shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool hasShadow = shadow != null;
            // A null shadow makes the block its own shadow, which turns IsCommittable off and
            // makes ShadowOffset return the block's own offset.
            this.shadow = (hasShadow ? shadow : this);
            // The counterpart comes from the shadow's int property of the same name, and access is
            // reduced to its Read bit so the register is read-only.
            var tcMonitorRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.TcMonitor : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "TcMonitor", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            // The converter is attached only when AddTamReadonlyRegister actually returned a
            // register; the same guard repeats for every register below.
            if ((tcMonitorRegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(tcMonitorRegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(tcMonitorRegister);
            }
            // Every register in this block follows the same add-then-convert pattern, so a new
            // monitor needs both steps and a matching property getter.
            var bridgeMonitorRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.BridgeMonitor : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "BridgeMonitor", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            if ((bridgeMonitorRegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(bridgeMonitorRegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(bridgeMonitorRegister);
            }
            // Adds the int register named "DigIoMonitor", paired with the shadow's register of the
            // same name when there is a shadow.
            var digIoMonitorRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.DigIoMonitor : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIoMonitor", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            if ((digIoMonitorRegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(digIoMonitorRegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(digIoMonitorRegister);
            }
            // Adds the int register named "SafetyMonitorA", paired with the shadow's register of
            // the same name when there is a shadow.
            var safetyMonitorARegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.SafetyMonitorA : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "SafetyMonitorA", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            if ((safetyMonitorARegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(safetyMonitorARegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(safetyMonitorARegister);
            }
            // Adds the int register named "SafetyMonitorB", paired with the shadow's register of
            // the same name when there is a shadow.
            var safetyMonitorBRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.SafetyMonitorB : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "SafetyMonitorB", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            if ((safetyMonitorBRegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(safetyMonitorBRegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(safetyMonitorBRegister);
            }
            // Adds the int register named "OptionModuleA", paired with the shadow's register of
            // the same name when there is a shadow.
            var optionModuleARegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.OptionModuleA : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionModuleA", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            if ((optionModuleARegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(optionModuleARegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(optionModuleARegister);
            }
            // Adds the int register named "OptionModuleB", paired with the shadow's register of
            // the same name when there is a shadow.
            var optionModuleBRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.OptionModuleB : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionModuleB", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            if ((optionModuleBRegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(optionModuleBRegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(optionModuleBRegister);
            }
            // Adds the int register named "MotorTemperature" and keeps the result so a converter
            // can be attached; it is declared the same way as in the float block.
            var motorTemperatureRegister = this.AddTamReadonlyRegister<int>(((Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(hasShadow ? shadow.MotorTemperature : null)), hasShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "MotorTemperature", "1", "internal", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            if ((motorTemperatureRegister != null)) {
                ((Melbenex.Tam.Registers.RegisterComponent)(motorTemperatureRegister)).Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(motorTemperatureRegister);
            }
        }
        
        /// <summary>
        /// Creates an instance of GeneralInternalSignalsMonitorsInt.
        /// </summary>
        internal static GeneralInternalSignalsMonitorsInt CreateGeneralInternalSignalsMonitorsInt(RegisterComposite parent, GeneralInternalSignalsMonitorsInt shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            // No shadow is built when the caller passes one or sets needsShadow false; in those
            // cases the offset is used as given.
            if (((shadow == null) 
                        && needsShadow)) {
                // The shadow is built first, with its own shadow left null, read-only access and
                // the "<Shadow>" description, so it is its own shadow.
                shadow = new GeneralInternalSignalsMonitorsInt(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                // The shadow takes the first SingleSize bytes of the range: an offset of 0x40 with
                // a SingleSize of 0x20 places the main block at 0x60.
                offset = (offset + shadow.SingleSize);
            }
            // The main block gets the caller's full access and description, plus the shadow when
            // there is one.
            return new GeneralInternalSignalsMonitorsInt(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> TcMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("TcMonitor", out component);
                // Gives null when the name is not found or the node is not an int read-only
                // register, because the TryGetNode result is not checked.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> BridgeMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("BridgeMonitor", out component);
                // The constructor of a shadowed block reads this property from its shadow, so this
                // lookup must succeed for pairing to work.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> DigIoMonitor {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("DigIoMonitor", out component);
                // Returns the int register registered as "DigIoMonitor", or null if no such node
                // exists.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> SafetyMonitorA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("SafetyMonitorA", out component);
                // Returns the int register registered as "SafetyMonitorA", or null if no such node
                // exists.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> SafetyMonitorB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("SafetyMonitorB", out component);
                // Returns the int register registered as "SafetyMonitorB", or null if no such node
                // exists.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> OptionModuleA {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("OptionModuleA", out component);
                // Returns the int register registered as "OptionModuleA", or null if no such node
                // exists.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> OptionModuleB {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("OptionModuleB", out component);
                // Returns the int register registered as "OptionModuleB", or null if no such node
                // exists.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// internal [1]
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description("internal [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> MotorTemperature {
            get {
                Melbenex.Tam.Registers.IRegisterComponent component;
                this.TryGetNode("MotorTemperature", out component);
                // Returns the int register registered as "MotorTemperature", or null if no such
                // node exists.
                return (component as Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        public override uint ShadowOffset {
            get {
                // The shadow field is never null after construction, so this always reports an
                // offset: the shadow's when one exists, otherwise the block's own.
                IRegisterComponent shadowProvider = (IRegisterComponent)(this.shadow);
                return shadowProvider.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                // False for a shadow block and for a block without a shadow, because in both cases
                // the field refers back to this instance.
                return !object.ReferenceEquals(this, this.shadow);
            }
        }
    }
}
