namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Registers;
    
    
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class PublicationConfiguration : RegisterComposite {
        
        PublicationConfiguration shadow;
        
        PublicationConfiguration(RegisterComposite parent, PublicationConfiguration shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            this.IsRecord = true;
            bool needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            TamReadonlyRegister<PublicationCommand> activation = this.AddTamReadonlyRegister<PublicationCommand>(needsShadow ? shadow.Activation : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Activation", "-", "Activation and trigger condition of a publication", new RegisterTagAttribute("InternalTags.Publication", "Activation"));
            TamReadonlyRegister<int> publicationId = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PublicationId : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PublicationId", "1", "Identification of the publication", new RegisterTagAttribute("InternalTags.Publication", "Id"));
            TamReadonlyRegister<int> header1 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.Header1 : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Header1", "1", "First header word", new RegisterTagAttribute("InternalTags.Publication", "Destination"));
            if ((header1 != null)) {
                header1.Converter = new HexRegisterValueConverter(header1);
            }
            TamReadonlyRegister<bool> fromTrialink = this.AddTamReadonlyRegister<bool>(needsShadow ? shadow.FromTrialink : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "FromTrialink", "-", "This publication was activated from a Tria-Link source");
            TamReadonlyRegister<int> publicationOwner = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PublicationOwner : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PublicationOwner", "1", "Address of the publication owner", new RegisterTagAttribute("InternalTags.Publication", "Owner"));
            TamReadonlyRegister<uint> downsamplingTicks = this.AddTamReadonlyRegister<uint>(needsShadow ? shadow.DownsamplingTicks : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "DownsamplingTicks", "1", "Downsampling in Tria-Link ticks which defines the publication rate", new RegisterTagAttribute("InternalTags.Publication", "Downsampling"));
            TamReadonlyRegister<int> pRegister0 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PRegister0 : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PRegister0", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "0"));
            if ((pRegister0 != null)) {
                pRegister0.Converter = new HexRegisterValueConverter(pRegister0);
            }
            TamReadonlyRegister<int> pRegister1 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PRegister1 : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PRegister1", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "1"));
            if ((pRegister1 != null)) {
                pRegister1.Converter = new HexRegisterValueConverter(pRegister1);
            }
            TamReadonlyRegister<int> pRegister2 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PRegister2 : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PRegister2", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "2"));
            if ((pRegister2 != null)) {
                pRegister2.Converter = new HexRegisterValueConverter(pRegister2);
            }
            TamReadonlyRegister<int> pRegister3 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PRegister3 : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PRegister3", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "3"));
            if ((pRegister3 != null)) {
                pRegister3.Converter = new HexRegisterValueConverter(pRegister3);
            }
            TamReadonlyRegister<int> pRegister4 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PRegister4 : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PRegister4", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "4"));
            if ((pRegister4 != null)) {
                pRegister4.Converter = new HexRegisterValueConverter(pRegister4);
            }
            TamReadonlyRegister<int> pRegisterExt = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PRegisterExt : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PRegisterExt", "1", "Pointer of the trigger signal register");
            TamReadonlyRegister<int> pRegisterTrigger = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.PRegisterTrigger : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "PRegisterTrigger", "1", "Pointer of the trigger signal register", new RegisterTagAttribute("InternalTags.Publication", "Trigger"));
            TamReadonlyRegister<TriggerDataType> triggerSignalDataType = this.AddTamReadonlyRegister<TriggerDataType>(needsShadow ? shadow.TriggerSignalDataType : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "TriggerSignalDataType", "-", "Data type of the trigger signal", new RegisterTagAttribute("InternalTags.Publication", "TriggerDataType"));
            TamReadonlyRegister<int> triggerLevelOrEpsilon = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.TriggerLevelOrEpsilon : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "TriggerLevelOrEpsilon", "trigger level or epsilon depends on trigger signal", "Trigger level or AnyEdge Epsilon of the publication", new RegisterTagAttribute("InternalTags.Publication", "TriggerLevel"));
            TamReadonlyRegister<uint> highSpeed = this.AddTamReadonlyRegister<uint>(needsShadow ? shadow.HighSpeed : null, needsShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "HighSpeed", "-", "Selector for high speed publication", new RegisterTagAttribute("InternalTags.Publication", "Highspeed"));
        }
        
        internal static PublicationConfiguration CreatePublicationConfiguration(RegisterComposite parent, PublicationConfiguration shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (((shadow == null) 
                        && needsShadow)) {
                shadow = new PublicationConfiguration(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new PublicationConfiguration(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        ///   <para>Activation and trigger condition of a publication</para>
        /// </summary>
        [Browsable(false)]
        [Description("Activation and trigger condition of a publication")]
        public TamReadonlyRegister<PublicationCommand> Activation {
            get {
                IRegisterComponent register;
                this.TryGetNode("Activation", out register);
                return register as TamReadonlyRegister<PublicationCommand>;
            }
        }
        
        /// <summary>
        ///   <para>Identification of the publication [1]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Identification of the publication [1]")]
        public TamReadonlyRegister<int> PublicationId {
            get {
                IRegisterComponent register;
                this.TryGetNode("PublicationId", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>First header word [1]</para>
        /// </summary>
        [Browsable(false)]
        [Description("First header word [1]")]
        public TamReadonlyRegister<int> Header1 {
            get {
                IRegisterComponent register;
                this.TryGetNode("Header1", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>This publication was activated from a Tria-Link source</para>
        /// </summary>
        [Browsable(false)]
        [Description("This publication was activated from a Tria-Link source")]
        public TamReadonlyRegister<bool> FromTrialink {
            get {
                IRegisterComponent register;
                this.TryGetNode("FromTrialink", out register);
                return register as TamReadonlyRegister<bool>;
            }
        }
        
        /// <summary>
        ///   <para>Address of the publication owner [1]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Address of the publication owner [1]")]
        public TamReadonlyRegister<int> PublicationOwner {
            get {
                IRegisterComponent register;
                this.TryGetNode("PublicationOwner", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Downsampling in Tria-Link ticks which defines the publication rate [1]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Downsampling in Tria-Link ticks which defines the publication rate [1]")]
        public TamReadonlyRegister<uint> DownsamplingTicks {
            get {
                IRegisterComponent register;
                this.TryGetNode("DownsamplingTicks", out register);
                return register as TamReadonlyRegister<uint>;
            }
        }
        
        /// <summary>
        ///   <para>Pointer of the publication registers [bytes]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Pointer of the publication registers [bytes]")]
        public TamReadonlyRegister<int> PRegister0 {
            get {
                IRegisterComponent register;
                this.TryGetNode("PRegister0", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Pointer of the publication registers [bytes]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Pointer of the publication registers [bytes]")]
        public TamReadonlyRegister<int> PRegister1 {
            get {
                IRegisterComponent register;
                this.TryGetNode("PRegister1", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Pointer of the publication registers [bytes]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Pointer of the publication registers [bytes]")]
        public TamReadonlyRegister<int> PRegister2 {
            get {
                IRegisterComponent register;
                this.TryGetNode("PRegister2", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Pointer of the publication registers [bytes]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Pointer of the publication registers [bytes]")]
        public TamReadonlyRegister<int> PRegister3 {
            get {
                IRegisterComponent register;
                this.TryGetNode("PRegister3", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Pointer of the publication registers [bytes]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Pointer of the publication registers [bytes]")]
        public TamReadonlyRegister<int> PRegister4 {
            get {
                IRegisterComponent register;
                this.TryGetNode("PRegister4", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Pointer of the trigger signal register [1]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Pointer of the trigger signal register [1]")]
        public TamReadonlyRegister<int> PRegisterExt {
            get {
                IRegisterComponent register;
                this.TryGetNode("PRegisterExt", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Pointer of the trigger signal register [1]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Pointer of the trigger signal register [1]")]
        public TamReadonlyRegister<int> PRegisterTrigger {
            get {
                IRegisterComponent register;
                this.TryGetNode("PRegisterTrigger", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Data type of the trigger signal</para>
        /// </summary>
        [Browsable(false)]
        [Description("Data type of the trigger signal")]
        public TamReadonlyRegister<TriggerDataType> TriggerSignalDataType {
            get {
                IRegisterComponent register;
                this.TryGetNode("TriggerSignalDataType", out register);
                return register as TamReadonlyRegister<TriggerDataType>;
            }
        }
        
        /// <summary>
        ///   <para>Trigger level or AnyEdge Epsilon of the publication [trigger level or epsilon depends on trigger signal]</para>
        /// </summary>
        [Browsable(false)]
        [Description("Trigger level or AnyEdge Epsilon of the publication [trigger level or epsilon depends on trigger signal]")]
        public TamReadonlyRegister<int> TriggerLevelOrEpsilon {
            get {
                IRegisterComponent register;
                this.TryGetNode("TriggerLevelOrEpsilon", out register);
                return register as TamReadonlyRegister<int>;
            }
        }
        
        /// <summary>
        ///   <para>Selector for high speed publication</para>
        /// </summary>
        [Browsable(false)]
        [Description("Selector for high speed publication")]
        public TamReadonlyRegister<uint> HighSpeed {
            get {
                IRegisterComponent register;
                this.TryGetNode("HighSpeed", out register);
                return register as TamReadonlyRegister<uint>;
            }
        }
        
        public override uint ShadowOffset {
            get {
                IRegisterComponent shdw = shadow;
                return shdw.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return !object.ReferenceEquals(this, shadow);
            }
        }
    }
}
