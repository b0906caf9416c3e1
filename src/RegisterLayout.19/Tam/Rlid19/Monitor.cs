namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using Melbenex.Tam.Registers;
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class Monitor : RegisterComposite {
        Monitor shadow;
        Monitor(
            RegisterComposite parent
        ,   Monitor shadow
        ,   uint offset
        ,   RegisterAccess access
        ,   System.ComponentModel.EditorBrowsableState browsableState
        ,   string name
        ,   string unit
        ,   string description
        ,   params RegisterTagAttribute[] tags
        ) : base(
                parent
            ,   offset
            ,   access
            ,   browsableState
            ,   name
            ,   unit
            ,   description
            ,   tags
        ) {
            IsRecord = true;
            var createShadow = shadow != null;
            this.shadow = createShadow ? shadow : this;

            AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.Pad1 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Never
            ,   name                    : @"Pad1"
            ,   unit                    : @""
            ,   description             : @"internal"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.Pad2 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Never
            ,   name                    : @"Pad2"
            ,   unit                    : @""
            ,   description             : @"internal"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            TamReadonlyRegister<System.Int32> fromMonHeader = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.FromMonHeader : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonHeader"
            ,   unit                    : @""
            ,   description             : @"header"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(fromMonHeader != null) {
                fromMonHeader.Converter = new HexRegisterValueConverter(fromMonHeader);
            }
            TamReadonlyRegister<System.Int32> fromMonAsy = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.FromMonAsy : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonAsy"
            ,   unit                    : @""
            ,   description             : @"read asy data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(fromMonAsy != null) {
                fromMonAsy.Converter = new HexRegisterValueConverter(fromMonAsy);
            }
            AddTamReadonlyRegister<System.Single>(
                shadow                  : createShadow ? shadow.FromMonPub0 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonPub0"
            ,   unit                    : @""
            ,   description             : @"Cyclic publisher0 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            AddTamReadonlyRegister<System.Single>(
                shadow                  : createShadow ? shadow.FromMonPub1 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonPub1"
            ,   unit                    : @""
            ,   description             : @"Cyclic publisher1 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            TamReadonlyRegister<System.Int32> fromMonPub2 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.FromMonPub2 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonPub2"
            ,   unit                    : @""
            ,   description             : @"Cyclic publisher2 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(fromMonPub2 != null) {
                fromMonPub2.Converter = new UniversalRegisterValueConverter(fromMonPub2);
            }
            TamReadonlyRegister<System.Int32> fromMonPub3 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.FromMonPub3 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonPub3"
            ,   unit                    : @""
            ,   description             : @"Cyclic publisher3 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(fromMonPub3 != null) {
                fromMonPub3.Converter = new UniversalRegisterValueConverter(fromMonPub3);
            }
            TamReadonlyRegister<System.Int32> fromMonPub4 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.FromMonPub4 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonPub4"
            ,   unit                    : @""
            ,   description             : @"Cyclic publisher4 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(fromMonPub4 != null) {
                fromMonPub4.Converter = new UniversalRegisterValueConverter(fromMonPub4);
            }
            TamReadonlyRegister<System.Int32> fromMonPub5 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.FromMonPub5 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FromMonPub5"
            ,   unit                    : @""
            ,   description             : @"Cyclic publisher5 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(fromMonPub5 != null) {
                fromMonPub5.Converter = new HexRegisterValueConverter(fromMonPub5);
            }
            TamReadonlyRegister<System.Int32> toMonHeader = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.ToMonHeader : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonHeader"
            ,   unit                    : @""
            ,   description             : @"header"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(toMonHeader != null) {
                toMonHeader.Converter = new HexRegisterValueConverter(toMonHeader);
            }
            TamReadonlyRegister<System.Int32> toMonAsy = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.ToMonAsy : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonAsy"
            ,   unit                    : @""
            ,   description             : @"write asy data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(toMonAsy != null) {
                toMonAsy.Converter = new HexRegisterValueConverter(toMonAsy);
            }
            TamReadonlyRegister<System.Int32> toMonSub0 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.ToMonSub0 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonSub0"
            ,   unit                    : @""
            ,   description             : @"Cyclic subscriber0 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(toMonSub0 != null) {
                toMonSub0.Converter = new UniversalRegisterValueConverter(toMonSub0);
            }
            TamReadonlyRegister<System.Int32> toMonSub1 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.ToMonSub1 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonSub1"
            ,   unit                    : @""
            ,   description             : @"Cyclic subscriber1 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(toMonSub1 != null) {
                toMonSub1.Converter = new UniversalRegisterValueConverter(toMonSub1);
            }
            TamReadonlyRegister<System.Int32> toMonSub2 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.ToMonSub2 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonSub2"
            ,   unit                    : @""
            ,   description             : @"Cyclic subscriber2 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(toMonSub2 != null) {
                toMonSub2.Converter = new UniversalRegisterValueConverter(toMonSub2);
            }
            TamReadonlyRegister<System.Int32> toMonSub3 = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.ToMonSub3 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonSub3"
            ,   unit                    : @""
            ,   description             : @"Cyclic subscriber3 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(toMonSub3 != null) {
                toMonSub3.Converter = new UniversalRegisterValueConverter(toMonSub3);
            }
            AddTamReadonlyRegister<System.Single>(
                shadow                  : createShadow ? shadow.ToMonSub4 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonSub4"
            ,   unit                    : @""
            ,   description             : @"Cyclic subscriber4 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            AddTamReadonlyRegister<System.Single>(
                shadow                  : createShadow ? shadow.ToMonSub5 : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"ToMonSub5"
            ,   unit                    : @""
            ,   description             : @"Cyclic subscriber5 data"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            TamReadonlyRegister<System.Int32> state = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.State : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"State"
            ,   unit                    : @""
            ,   description             : @"The monitor statemachine state"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(state != null) {
                state.Converter = new HexRegisterValueConverter(state);
            }
            TamReadonlyRegister<System.Int32> firmwareRelease = AddTamReadonlyRegister<System.Int32>(
                shadow                  : createShadow ? shadow.FirmwareRelease : null
            ,   needsShadow             : createShadow
            ,   access                  : access & RegisterAccess.Read
            ,   browsableState          : System.ComponentModel.EditorBrowsableState.Always
            ,   name                    : @"FirmwareRelease"
            ,   unit                    : @""
            ,   description             : @"The firmware release number"
            ,   tags                    : new RegisterTagAttribute[]{
                }
            );
            if(firmwareRelease != null) {
                firmwareRelease.Converter = new HexRegisterValueConverter(firmwareRelease);
            }
        }

        /// <summary>
        /// Factory method for creating an instance of <see cref="Monitor"/>.
        /// </summary>
        /// <param name="parent">Parent of this <see cref="Monitor"/> instance.</param>
        /// <param name="shadow">Instance of <see cref="Monitor"/> used as shadow or null if shadow was not instantiated.</param>
        /// <param name="needsShadow">Indicates if a shadow instance shall be created.</param>
        /// <param name="offset">Start offset of the register composite.</param>
        /// <param name="access">Register composite access.</param>
        /// <param name="browsableState">Requested browsable state of the register composite.</param>
        /// <param name="name">Register composite name.</param>
        /// <param name="unit">Unit of the register composite content.</param>
        /// <param name="description">Description of the register composite.</param>
        /// <param name="tags">Tags of the register composite.</param>
        /// <returns>An instance of <see cref="Monitor"/> is returned.</returns>
        internal static Monitor CreateMonitor(
            RegisterComposite parent
        ,   Monitor shadow
        ,   bool needsShadow
        ,   uint offset
        ,   RegisterAccess access
        ,   System.ComponentModel.EditorBrowsableState browsableState
        ,   string name
        ,   string unit
        ,   string description
        ,   params RegisterTagAttribute[] tags
        ) {
            if(shadow == null && needsShadow) {
                shadow = new Monitor(
                        parent
                    ,   null
                    ,   offset
                    ,   access & RegisterAccess.Read
                    ,   browsableState
                    ,   name
                    ,   unit
                    ,   "<Shadow>"
                    ,   tags
                );
                offset += (uint)shadow.SingleSize;
            }
            return new Monitor(
                    parent
                ,   shadow
                ,   offset
                ,   access
                ,   browsableState
                ,   name
                ,   unit
                ,   description
                ,   tags
            );
        }
        #region Register Accessors
        /// <summary><para>Pad1 (0)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Description("internal []")]
        public TamReadonlyRegister<System.Int32> Pad1 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("Pad1", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>Pad2 (4)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Description("internal []")]
        public TamReadonlyRegister<System.Int32> Pad2 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("Pad2", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>FromMonHeader (8)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("header []")]
        public TamReadonlyRegister<System.Int32> FromMonHeader {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonHeader", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>FromMonAsy (12)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("read asy data []")]
        public TamReadonlyRegister<System.Int32> FromMonAsy {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonAsy", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>FromMonPub0 (16)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic publisher0 data []")]
        public TamReadonlyRegister<System.Single> FromMonPub0 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonPub0", out nameNode);
                return nameNode as TamReadonlyRegister<System.Single>;
            }
        }
        /// <summary><para>FromMonPub1 (20)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic publisher1 data []")]
        public TamReadonlyRegister<System.Single> FromMonPub1 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonPub1", out nameNode);
                return nameNode as TamReadonlyRegister<System.Single>;
            }
        }
        /// <summary><para>FromMonPub2 (24)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic publisher2 data []")]
        public TamReadonlyRegister<System.Int32> FromMonPub2 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonPub2", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>FromMonPub3 (28)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic publisher3 data []")]
        public TamReadonlyRegister<System.Int32> FromMonPub3 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonPub3", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>FromMonPub4 (32)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic publisher4 data []")]
        public TamReadonlyRegister<System.Int32> FromMonPub4 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonPub4", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>FromMonPub5 (36)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic publisher5 data []")]
        public TamReadonlyRegister<System.Int32> FromMonPub5 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FromMonPub5", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>ToMonHeader (40)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("header []")]
        public TamReadonlyRegister<System.Int32> ToMonHeader {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonHeader", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>ToMonAsy (44)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("write asy data []")]
        public TamReadonlyRegister<System.Int32> ToMonAsy {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonAsy", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>ToMonSub0 (48)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic subscriber0 data []")]
        public TamReadonlyRegister<System.Int32> ToMonSub0 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonSub0", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>ToMonSub1 (52)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic subscriber1 data []")]
        public TamReadonlyRegister<System.Int32> ToMonSub1 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonSub1", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>ToMonSub2 (56)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic subscriber2 data []")]
        public TamReadonlyRegister<System.Int32> ToMonSub2 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonSub2", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>ToMonSub3 (60)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic subscriber3 data []")]
        public TamReadonlyRegister<System.Int32> ToMonSub3 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonSub3", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>ToMonSub4 (64)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic subscriber4 data []")]
        public TamReadonlyRegister<System.Single> ToMonSub4 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonSub4", out nameNode);
                return nameNode as TamReadonlyRegister<System.Single>;
            }
        }
        /// <summary><para>ToMonSub5 (68)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Cyclic subscriber5 data []")]
        public TamReadonlyRegister<System.Single> ToMonSub5 {
            get {
                IRegisterComponent nameNode;
                TryGetNode("ToMonSub5", out nameNode);
                return nameNode as TamReadonlyRegister<System.Single>;
            }
        }
        /// <summary><para>State (72)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("The monitor statemachine state []")]
        public TamReadonlyRegister<System.Int32> State {
            get {
                IRegisterComponent nameNode;
                TryGetNode("State", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        /// <summary><para>FirmwareRelease (76)</para></summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("The firmware release number []")]
        public TamReadonlyRegister<System.Int32> FirmwareRelease {
            get {
                IRegisterComponent nameNode;
                TryGetNode("FirmwareRelease", out nameNode);
                return nameNode as TamReadonlyRegister<System.Int32>;
            }
        }
        #endregion
        /// <inheritdoc/>
        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;
        /// <inheritdoc/>
        public override bool IsCommittable => this != shadow;
    }
}
