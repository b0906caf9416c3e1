/*
 * Describes the block of read-only registers for one publication: activation, identity,
 * destination, rate, five register offsets, trigger settings, high-speed options and a
 * twenty-entry signal buffer. The static factory is the entry point. When a shadow is needed and
 * none is given, the factory builds a read-only shadow first and places the live block directly
 * after it. The constructor then adds each register, pairing it with the same register of the
 * shadow, and the typed properties read the registers back by position. PublicationParametersArray
 * calls the factory once per element, passing the matching element of its own shadow.
 */
namespace Melbenex.Tam.Rlid7 {
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Parameters belonging to a publication.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class PublicationParameters : global::Melbenex.Tam.Registers.RegisterComposite {
        
        /// <summary>
        /// Holds the read-only mirror of this block, or this instance itself when no separate
        /// shadow exists; ShadowOffset and IsCommittable both derive from it, and the constructor
        /// sets it before any register is added.
        /// </summary>
        private PublicationParameters shadow;
        
        /// <summary>
        /// Private, so instances come only from CreatePublicationParameters, which decides where
        /// the shadow goes and how far to shift the offset. The order of the Add calls below fixes
        /// positions 0 to 12, which the properties index, so inserting or reordering a register
        /// changes what each property returns. Each shadow register is fetched through the shadow's
        /// own properties, so the shadow must have been built by this same constructor in the same
        /// order.
        /// </summary>
        private PublicationParameters(global::Melbenex.Tam.Registers.RegisterComposite parent, PublicationParameters shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            // Whether a shadow exists is decided only by the argument being non-null; the
            // factory's needsShadow flag does not reach this constructor, so a shadow that is
            // passed in is always used.
            bool needsShadow = (shadow != null);
            // Without a separate shadow the instance points at itself, which makes IsCommittable
            // false and ShadowOffset equal to its own offset.
            this.shadow = needsShadow?shadow:this;
            // Every register is masked to the Read bit of the composite's access, so write and
            // persistent bits never reach the registers; for example Read|Write|Persistent becomes
            // Read, and an access without Read becomes none. When no shadow exists the counterpart
            // argument is null.
            var activation = this.AddTamReadonlyRegister<PublicationCommand>(needsShadow?shadow.Activation:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "Activation", "-", "Activation and trigger condition of a publication", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Activation"));
            var publicationId = this.AddTamReadonlyRegister<int>(needsShadow?shadow.PublicationId:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "PublicationId", "1", "Identification of the publication", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Id"));
            var publicationDestination = this.AddTamReadonlyRegister<int>(needsShadow?shadow.PublicationDestination:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "PublicationDestination", "1", "Destination address of the publication", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Destination"));
            var publicationDestinationType = this.AddTamReadonlyRegister<Port>(needsShadow?shadow.PublicationDestinationType:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "PublicationDestinationType", "-", "Destination address type of the publication", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "DestinationPort"));
            var downsamplingFactor = this.AddTamReadonlyRegister<int>(needsShadow?shadow.DownsamplingFactor:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "DownsamplingFactor", "1", "Downsampling factor which defines the publication rate", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Downsampling"));
            // The literal fixes this array at five entries, the same count as
            // Register.MaximumValuesPerSubscription, but changing that constant does not change
            // this length. This is the only tag here that passes Inherit; the other tags pass no
            // inheritance argument.
            var registerOffsets = this.AddTamReadonlyArray<int>(needsShadow?shadow.RegisterOffsets:null, needsShadow, 5, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "RegisterOffsets", "bytes", "Word addresses of the publication registers", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Registers", global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
            var triggerSignalOffset = this.AddTamReadonlyRegister<int>(needsShadow?shadow.TriggerSignalOffset:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "TriggerSignalOffset", "1", "Word address of the trigger signal register", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Trigger"));
            var triggerSignalDataType = this.AddTamReadonlyRegister<TriggerDataType>(needsShadow?shadow.TriggerSignalDataType:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "TriggerSignalDataType", "-", "Data type of the trigger signal", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "TriggerDataType"));
            // The unit is free text because how this value is read depends on the data type held
            // in TriggerSignalDataType, the register added just before it.
            var triggerLevelOrEpsilon = this.AddTamReadonlyRegister<int>(needsShadow?shadow.TriggerLevelOrEpsilon:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "TriggerLevelOrEpsilon", "trigger level or epsilon depends on trigger signal", "Trigger level or AnyEdge Epsilon of the publication", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "TriggerLevel"));
            var highSpeed = this.AddTamReadonlyRegister<bool>(needsShadow?shadow.HighSpeed:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "HighSpeed", "-", "Selector for high speed publication", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "Highspeed"));
            var endpointOne = this.AddTamReadonlyRegister<bool>(needsShadow?shadow.EndpointOne:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "EndpointOne", "-", "Address the endpoint one if this selector is set, otherwise endpoint two is used", new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Publication", "EndpointOne"));
            // WriteIndexBase and HighSpeedSignalBuffer are added without any tag attribute, so
            // unlike the registers above they carry no publication tag.
            var writeIndexBase = this.AddTamReadonlyRegister<int>(needsShadow?shadow.WriteIndexBase:null, needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "WriteIndexBase", "1", "Actual write index base used in high speed publication");
            // This array has twenty entries, which matches
            // Register.HighSpeedSubscriptionBufferSize only by value. As the last component it
            // takes position 12.
            var highSpeedSignalBuffer = this.AddTamReadonlyArray<int>(needsShadow?shadow.HighSpeedSignalBuffer:null, needsShadow, 20, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "HighSpeedSignalBuffer", "1", "Signal buffer for high speed publication");
        }
        
        /// <summary>
        /// Builds a publication block at offset inside parent. If needsShadow is true and no shadow
        /// is given, a shadow is created first at offset and the live block is shifted past it. For
        /// example, offset 0x100 with a shadow of SingleSize S puts the shadow at 0x100 and the
        /// live block at 0x100 + S. When a parent's shadow already supplies the matching element,
        /// as PublicationParametersArray does with shadow[i], no new shadow is made and offset is
        /// used unchanged.
        /// </summary>
        internal static PublicationParameters CreatePublicationParameters(global::Melbenex.Tam.Registers.RegisterComposite parent, PublicationParameters shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if ((shadow == null) 
                        && needsShadow) {
                // The shadow is built with a null shadow of its own, so it is its own shadow and
                // not committable. Its access is cut to Read and its description is "<Shadow>",
                // while parent, name, unit and tags are the same as the live block's.
                shadow = new PublicationParameters(parent, null, offset, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                // Moves the live block directly after the shadow so the two do not overlap;
                // without this both would start at the same offset.
                offset = (offset + shadow.SingleSize);
            }
            // Reached in every case. With a shadow, whether given or just made, the result is
            // committable; without one it is its own shadow.
            return new PublicationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// this register defines activation and trigger condition
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Activation and trigger condition of a publication")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<PublicationCommand> Activation {
            get {
                // Each property casts the component at its fixed position with as, so a mismatched
                // type caused by a reordered Add call yields null rather than an exception.
                return (this[0] as global::Melbenex.Tam.Registers.TamReadonlyRegister<PublicationCommand>);
            }
        }
        
        /// <summary>
        /// this register defines the identification of the publication
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Identification of the publication [1]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> PublicationId {
            get {
                return (this[1] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// this register defines the destination address of the publication
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Destination address of the publication [1]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> PublicationDestination {
            get {
                return (this[2] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// this register defines the destination address type of the publication
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Destination address type of the publication")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<Port> PublicationDestinationType {
            get {
                return (this[3] as global::Melbenex.Tam.Registers.TamReadonlyRegister<Port>);
            }
        }
        
        /// <summary>
        /// this register defines the publication rate
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Downsampling factor which defines the publication rate [1]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> DownsamplingFactor {
            get {
                return (this[4] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// these registers defines the word addresses of the publication registers
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Word addresses of the publication registers [bytes]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyArray<int> RegisterOffsets {
            get {
                // Position 5 holds the five-entry array rather than a single register, so the
                // registers after it keep consecutive positions 6 to 12.
                return (this[5] as global::Melbenex.Tam.Registers.TamReadonlyArray<int>);
            }
        }
        
        /// <summary>
        /// this registers defines the word address of the trigger signal
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Word address of the trigger signal register [1]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> TriggerSignalOffset {
            get {
                return (this[6] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// this registers defines the type the trigger signal
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Data type of the trigger signal")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<TriggerDataType> TriggerSignalDataType {
            get {
                return (this[7] as global::Melbenex.Tam.Registers.TamReadonlyRegister<TriggerDataType>);
            }
        }
        
        /// <summary>
        /// this register defines trigger level or absolute epsilon of the publication
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Trigger level or AnyEdge Epsilon of the publication [trigger level or epsilon dep" +
            "ends on trigger signal]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> TriggerLevelOrEpsilon {
            get {
                return (this[8] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// this register defines whether high speed publication is turned on or off
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Selector for high speed publication")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<bool> HighSpeed {
            get {
                return (this[9] as global::Melbenex.Tam.Registers.TamReadonlyRegister<bool>);
            }
        }
        
        /// <summary>
        /// this register defines the endpoint of the publication
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Address the endpoint one if this selector is set, otherwise endpoint two is used")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<bool> EndpointOne {
            get {
                return (this[10] as global::Melbenex.Tam.Registers.TamReadonlyRegister<bool>);
            }
        }
        
        /// <summary>
        /// this register defines the actual write index base
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Actual write index base used in high speed publication [1]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> WriteIndexBase {
            get {
                return (this[11] as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// this register defines the signal buffer
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Signal buffer for high speed publication [1]")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Melbenex.Tam.Registers.TamReadonlyArray<int> HighSpeedSignalBuffer {
            get {
                return (this[12] as global::Melbenex.Tam.Registers.TamReadonlyArray<int>);
            }
        }
        
        /// <remarks/>
        public override uint ShadowOffset {
            get {
                // Read through IRegisterComponent. For a block that is its own shadow this is the
                // block's own offset; for a shadowed block it is where the factory placed the
                // shadow, such as 0x100 in the factory example.
                var component = ((global::Melbenex.Tam.Registers.IRegisterComponent)(this.shadow));
                return component.Offset;
            }
        }
        
        /// <summary>
        /// Indicates whether the <see cref="RegisterComposite.Shadow"/> of the <see cref="RegisterComposite"/> is versioned.
        /// </summary>
        public override bool IsCommittable {
            get {
                // True only when a separate shadow was given to the constructor; a block that is
                // its own shadow, including each shadow the factory creates, is not committable.
                return !(this == this.shadow);
            }
        }
    }
}
