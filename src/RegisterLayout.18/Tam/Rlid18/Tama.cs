namespace Melbenex.Tam.Rlid18 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    
    
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class Tama : RegisterComposite {
        
        private Tama shadow;
        
        private Tama(RegisterComposite parent, Tama @shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool needsShadow = @shadow != null;
            this.shadow = needsShadow ? @shadow : this;
            TamArray<int> arrayCodeMemory = base.AddTamArray<int>(needsShadow ? @shadow.CodeMemory : default, needsShadow, 10000, (access & (RegisterAccess.Read | RegisterAccess.Write)), EditorBrowsableState.Advanced, "CodeMemory", "-", "Memory for Tama binary code", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.TamaDownloadTarget", null, RegisterTagInheritance.Inherit)});
            if ((arrayCodeMemory != null)) {
                arrayCodeMemory.ElementConverterFactory = ((ITamReadonlyRegister<int> element) => new HexRegisterValueConverter(element));
            }
            TamReadonlyRegister<TamaVirtualMachineState> registerAsynchronousVirtualMachineState = base.AddTamReadonlyRegister<TamaVirtualMachineState>(needsShadow ? @shadow.AsynchronousVirtualMachineState : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "AsynchronousVirtualMachineState", "-", "State of the asynchronous Tama virtual machine", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.TamaAsynchronousVMState")});
            TamRegister<int> registerAsynchronousMainCommand = base.AddTamRegister<int>(needsShadow ? @shadow.AsynchronousMainCommand : default, needsShadow, (access & (RegisterAccess.Read | RegisterAccess.Write)), EditorBrowsableState.Always, "AsynchronousMainCommand", "-", "Command for the asynchronous Tama main application", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.AsynchronousMainCommand")});
            TamRegister<int> registerAsynchronousMainState = base.AddTamRegister<int>(needsShadow ? @shadow.AsynchronousMainState : default, needsShadow, (access & (RegisterAccess.Read | RegisterAccess.Write)), EditorBrowsableState.Always, "AsynchronousMainState", "-", "State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.AsynchronousMainState")});
            TamReadonlyRegister<int> registerAsynchronousStackOffset = base.AddTamReadonlyRegister<int>(needsShadow ? @shadow.AsynchronousStackOffset : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "AsynchronousStackOffset", "-", "The word offset from the register memory to the stack memory of the asynchronous Tama main application", new RegisterTagAttribute[0]);
            TamReadonlyRegister<TamaVirtualMachineState> registerIsochronousVirtualMachineState = base.AddTamReadonlyRegister<TamaVirtualMachineState>(needsShadow ? @shadow.IsochronousVirtualMachineState : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "IsochronousVirtualMachineState", "-", "State of the isochronous Tama virtual machine", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.TamaIsochronousVMState")});
            TamRegister<int> registerIsochronousMainCommand = base.AddTamRegister<int>(needsShadow ? @shadow.IsochronousMainCommand : default, needsShadow, (access & (RegisterAccess.Read | RegisterAccess.Write)), EditorBrowsableState.Always, "IsochronousMainCommand", "-", "Command for the isochronous Tama main application", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.IsochronousMainCommand")});
            TamRegister<int> registerIsochronousMainState = base.AddTamRegister<int>(needsShadow ? @shadow.IsochronousMainState : default, needsShadow, (access & (RegisterAccess.Read | RegisterAccess.Write)), EditorBrowsableState.Always, "IsochronousMainState", "-", "State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.IsochronousMainState")});
            TamReadonlyRegister<int> registerIsochronousStackOffset = base.AddTamReadonlyRegister<int>(needsShadow ? @shadow.IsochronousStackOffset : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "IsochronousStackOffset", "-", "The word offset from the register memory to the stack memory of the isochronous Tama main application", new RegisterTagAttribute[0]);
        }
        
        internal static Tama CreateTama(RegisterComposite parent, Tama @shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (((@shadow == null) 
                        && needsShadow)) {
                @shadow = new Tama(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + @shadow.SingleSize);
            }
            return new Tama(parent, @shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Memory for Tama binary code
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Description("Memory for Tama binary code")]
        public TamArray<int> CodeMemory {
            get {
                IRegisterComponent component;
                TryGetNode("CodeMemory", out component);
                return (component as TamArray<int>);
            }
        }
        
        /// <summary>
        /// State of the asynchronous Tama virtual machine
        /// </summary>
        [Browsable(false)]
        [Description("State of the asynchronous Tama virtual machine")]
        public TamReadonlyRegister<TamaVirtualMachineState> AsynchronousVirtualMachineState {
            get {
                IRegisterComponent component;
                TryGetNode("AsynchronousVirtualMachineState", out component);
                return (component as TamReadonlyRegister<TamaVirtualMachineState>);
            }
        }
        
        /// <summary>
        /// Command for the asynchronous Tama main application
        /// </summary>
        [Browsable(false)]
        [Description("Command for the asynchronous Tama main application")]
        public TamRegister<int> AsynchronousMainCommand {
            get {
                IRegisterComponent component;
                TryGetNode("AsynchronousMainCommand", out component);
                return (component as TamRegister<int>);
            }
        }
        
        /// <summary>
        /// State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!
        /// </summary>
        [Browsable(false)]
        [Description("State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!")]
        public TamRegister<int> AsynchronousMainState {
            get {
                IRegisterComponent component;
                TryGetNode("AsynchronousMainState", out component);
                return (component as TamRegister<int>);
            }
        }
        
        /// <summary>
        /// The word offset from the register memory to the stack memory of the asynchronous Tama main application
        /// </summary>
        [Browsable(false)]
        [Description("The word offset from the register memory to the stack memory of the asynchronous Tama main application")]
        public TamReadonlyRegister<int> AsynchronousStackOffset {
            get {
                IRegisterComponent component;
                TryGetNode("AsynchronousStackOffset", out component);
                return (component as TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// State of the isochronous Tama virtual machine
        /// </summary>
        [Browsable(false)]
        [Description("State of the isochronous Tama virtual machine")]
        public TamReadonlyRegister<TamaVirtualMachineState> IsochronousVirtualMachineState {
            get {
                IRegisterComponent component;
                TryGetNode("IsochronousVirtualMachineState", out component);
                return (component as TamReadonlyRegister<TamaVirtualMachineState>);
            }
        }
        
        /// <summary>
        /// Command for the isochronous Tama main application
        /// </summary>
        [Browsable(false)]
        [Description("Command for the isochronous Tama main application")]
        public TamRegister<int> IsochronousMainCommand {
            get {
                IRegisterComponent component;
                TryGetNode("IsochronousMainCommand", out component);
                return (component as TamRegister<int>);
            }
        }
        
        /// <summary>
        /// State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!
        /// </summary>
        [Browsable(false)]
        [Description("State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!")]
        public TamRegister<int> IsochronousMainState {
            get {
                IRegisterComponent component;
                TryGetNode("IsochronousMainState", out component);
                return (component as TamRegister<int>);
            }
        }
        
        /// <summary>
        /// The word offset from the register memory to the stack memory of the isochronous Tama main application
        /// </summary>
        [Browsable(false)]
        [Description("The word offset from the register memory to the stack memory of the isochronous Tama main application")]
        public TamReadonlyRegister<int> IsochronousStackOffset {
            get {
                IRegisterComponent component;
                TryGetNode("IsochronousStackOffset", out component);
                return (component as TamReadonlyRegister<int>);
            }
        }
        
        public override uint ShadowOffset {
            get {
                IRegisterComponent tmp0 = shadow;
                return tmp0.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return (this != shadow);
            }
        }
    }
}
