namespace Melbenex.Tam.Rlid17 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Registers;
    [GeneratedCode(@"RegistersToCsharp.xsl", @"24974")]
    public sealed class PublicationParameters : Melbenex.Tam.Registers.RegisterComposite {

        private PublicationParameters shadow;

        private PublicationParameters(Melbenex.Tam.Registers.RegisterComposite parent, PublicationParameters shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) :
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            {
                bool hasShadow = shadow != null;
                this.shadow = hasShadow ? shadow : this;
                Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.PublicationCommand> registerActivation = base.AddTamReadonlyRegister<Melbenex.TriaLink.PublicationCommand>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<Melbenex.TriaLink.PublicationCommand>) shadow.Activation : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"Activation", @"-", @"Activation and trigger condition of a publication", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Activation"));
                Melbenex.Tam.Registers.TamReadonlyRegister<int> registerPublicationId = base.AddTamReadonlyRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<int>) shadow.PublicationId : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PublicationId", @"1", @"Identification of the publication", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Id"));
                Melbenex.Tam.Registers.TamReadonlyRegister<int> registerPublicationOwner = base.AddTamReadonlyRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<int>) shadow.PublicationOwner : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PublicationOwner", @"1", @"Address of the publication owner", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Owner"));
                Melbenex.Tam.Registers.TamReadonlyRegister<int> registerPublicationDestination = base.AddTamReadonlyRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<int>) shadow.PublicationDestination : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PublicationDestination", @"1", @"Destination address of the publication", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Destination"));
                Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.Port> registerPublicationDestinationPort = base.AddTamReadonlyRegister<Melbenex.TriaLink.Port>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<Melbenex.TriaLink.Port>) shadow.PublicationDestinationPort : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PublicationDestinationPort", @"-", @"Destination address port of the publication", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"DestinationPort"));
                Melbenex.Tam.Registers.TamReadonlyRegister<uint> registerDownsamplingTicks = base.AddTamReadonlyRegister<uint>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<uint>) shadow.DownsamplingTicks : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"DownsamplingTicks", @"1", @"Downsampling in Tria-Link ticks which defines the publication rate", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Downsampling"));
                Melbenex.Tam.Registers.TamReadonlyArray<int> arrayPRegister = base.AddTamReadonlyArray<int>(hasShadow ? shadow.PRegister : null, hasShadow, 5, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PRegister", @"bytes", @"Word addresses of the publication registers", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Registers", Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
                if (arrayPRegister != null) {
                    arrayPRegister.ElementConverterFactory = delegate (Melbenex.Tam.Registers.ITamReadonlyRegister<int> element) {
                        return new Melbenex.Tam.Registers.HexRegisterValueConverter(element);
                    };
                }
                Melbenex.Tam.Registers.TamReadonlyRegister<int> registerTriggerSignalOffset = base.AddTamReadonlyRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<int>) shadow.TriggerSignalOffset : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"TriggerSignalOffset", @"1", @"Word address of the trigger signal register", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Trigger"));
                Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.TriggerDataType> registerTriggerSignalDataType = base.AddTamReadonlyRegister<Melbenex.TriaLink.TriggerDataType>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<Melbenex.TriaLink.TriggerDataType>) shadow.TriggerSignalDataType : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"TriggerSignalDataType", @"-", @"Data type of the trigger signal", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"TriggerDataType"));
                Melbenex.Tam.Registers.TamReadonlyRegister<int> registerTriggerLevelOrEpsilon = base.AddTamReadonlyRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<int>) shadow.TriggerLevelOrEpsilon : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"TriggerLevelOrEpsilon", @"trigger level or epsilon depends on trigger signal", @"Trigger level or AnyEdge Epsilon of the publication", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"TriggerLevel"));
                Melbenex.Tam.Registers.TamReadonlyRegister<uint> registerHighSpeed = base.AddTamReadonlyRegister<uint>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<uint>) shadow.HighSpeed : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"HighSpeed", @"-", @"Selector for high speed publication", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"Highspeed"));
                Melbenex.Tam.Registers.TamReadonlyRegister<bool> registerEndpointOne = base.AddTamReadonlyRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<bool>) shadow.EndpointOne : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"EndpointOne", @"-", @"Address the endpoint one if this selector is set, otherwise endpoint two is used", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Publication", @"EndpointOne"));
            }
        }

        [Browsable(false)]
        [Description(@"Activation and trigger condition of a publication")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.PublicationCommand> Activation {
            get {
                return this[((int)(0))] as TamReadonlyRegister<Melbenex.TriaLink.PublicationCommand>;
            }
        }

        [Browsable(false)]
        [Description(@"Identification of the publication [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> PublicationId {
            get {
                return this[((int)(1))] as TamReadonlyRegister<int>;
            }
        }

        [Browsable(false)]
        [Description(@"Address of the publication owner [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> PublicationOwner {
            get {
                return this[((int)(2))] as TamReadonlyRegister<int>;
            }
        }

        [Browsable(false)]
        [Description(@"Destination address of the publication [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> PublicationDestination {
            get {
                return this[((int)(3))] as TamReadonlyRegister<int>;
            }
        }

        [Browsable(false)]
        [Description(@"Destination address port of the publication")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.Port> PublicationDestinationPort {
            get {
                return this[((int)(4))] as TamReadonlyRegister<Melbenex.TriaLink.Port>;
            }
        }

        [Browsable(false)]
        [Description(@"Downsampling in Tria-Link ticks which defines the publication rate [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<uint> DownsamplingTicks {
            get {
                return this[((int)(5))] as TamReadonlyRegister<uint>;
            }
        }
        #region Property arrayPRegister
        /// <summary>
        /// Word addresses of the publication registers [bytes]
        /// </summary>
        [Browsable(false)]
        [Description(@"Word addresses of the publication registers [bytes]")]
        public Melbenex.Tam.Registers.TamReadonlyArray<int> PRegister {
            get {
                return this[((int)(6))] as TamReadonlyArray<int>;
            }
        }
        #endregion


        [Browsable(false)]
        [Description(@"Word address of the trigger signal register [1]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> TriggerSignalOffset {
            get {
                return this[((int)(7))] as TamReadonlyRegister<int>;
            }
        }

        [Browsable(false)]
        [Description(@"Data type of the trigger signal")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.TriggerDataType> TriggerSignalDataType {
            get {
                return this[((int)(8))] as TamReadonlyRegister<Melbenex.TriaLink.TriggerDataType>;
            }
        }

        [Browsable(false)]
        [Description(@"Trigger level or AnyEdge Epsilon of the publication [trigger level or epsilon depends on trigger signal]")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> TriggerLevelOrEpsilon {
            get {
                return this[((int)(9))] as TamReadonlyRegister<int>;
            }
        }

        [Browsable(false)]
        [Description(@"Selector for high speed publication")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<uint> HighSpeed {
            get {
                return this[((int)(10))] as TamReadonlyRegister<uint>;
            }
        }

        [Browsable(false)]
        [Description(@"Address the endpoint one if this selector is set, otherwise endpoint two is used")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<bool> EndpointOne {
            get {
                return this[((int)(11))] as TamReadonlyRegister<bool>;
            }
        }

        internal static PublicationParameters CreatePublicationParameters(Melbenex.Tam.Registers.RegisterComposite parent, PublicationParameters shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if ((shadow == null) && needsShadow) {
                shadow = new PublicationParameters(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, @"<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new PublicationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        public override uint ShadowOffset {
            get {
                return ((Melbenex.Tam.Registers.IRegisterComponent)this.shadow).Offset;
            }
        }

        /// <summary>
        /// Gets whether values of the receiver may be altered effectless;
        /// for example deferred.
        /// </summary>
        public override bool IsCommittable {
            get {
                bool hasShadow = this.shadow != this;
                return hasShadow;
            }
        }
    }
}
