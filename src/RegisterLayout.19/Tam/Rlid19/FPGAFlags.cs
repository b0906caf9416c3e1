namespace Melbenex.Tam.Rlid19 {
    using Melbenex.Tam.Registers;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

        [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "41676")]
        public sealed class FpgaFlags : TamReadonlyBitField {

            private FpgaFlags(RegisterComposite parent, FpgaFlags shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
                : base(parent, offset, access, browsableState, name, unit, description, tags) {
                var hasShadow = shadow != null;
                this.shadow = hasShadow ? shadow : this;
                var triaLinkLockedBuilder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.TriaLinkLocked : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriaLinkLocked", "-", "Whether the Tria-Link real-time clock is established.");
                var reserved1Builder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.Reserved1 : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Reserved1", "-", "Reserved");
                var bridgeOvercurrentLowSideBuilder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.BridgeOvercurrentLowSide : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BridgeOvercurrentLowSide", "-", "Whether there is overcurrent on the low side of the bridge.");
                var bridgeOvercurrentHighSideBuilder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.BridgeOvercurrentHighSide : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BridgeOvercurrentHighSide", "-", "Whether there is overcurrent on the high side of the bridge.");
                var sto1Builder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.Sto1 : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Sto1", "-", "Whether STO channel 1 is asserted.");
                var sto2Builder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.Sto2 : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Sto2", "-", "Whether STO channel 2 is asserted.");
                var reserved6to29Builder
                    = AddTamReadonlyArray<uint>((hasShadow ? shadow.Reserved6to29 : null), hasShadow, 24, access & RegisterAccess.Read, EditorBrowsableState.Never, "Reserved6to29", "-", "Reserved");
                var powerBridgeAxis0ShutdownBuilder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.PowerBridgeAxis0Shutdown : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PowerBridgeAxis0Shutdown", "-", "Whether the power bridge of axis 0 is switched off.");
                var powerBridgeAxis1ShutdownBuilder
                    = AddTamReadonlyRegister<bool>((hasShadow ? shadow.PowerBridgeAxis1Shutdown : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PowerBridgeAxis1Shutdown", "-", "Whether the power bridge of axis 1 is switched off.");
            }

            internal static FpgaFlags CreateFpgaFlags(RegisterComposite parent, FpgaFlags shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
                if ((shadow == null) && needsShadow) {
                    shadow = new FpgaFlags(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                    offset += shadow.SingleSize;
                }
                return new FpgaFlags(parent, shadow, offset, access, browsableState, name, unit, description, tags);
            }

            /// <summary>
            /// Whether the Tria-Link real-time clock is established.
            /// </summary>
            [global::System.ComponentModel.Description("Whether the Tria-Link real-time clock is established")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<bool> TriaLinkLocked {
                get {
                    ((IRegisterComposite)this).TryGetNode("TriaLinkLocked", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            /// <summary>
            /// Reserved
            /// </summary>
            [global::System.ComponentModel.Description("Reserved")]
            [global::System.ComponentModel.Browsable(false)]
            [global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
            public ITamReadonlyRegister<bool> Reserved1 {
                get {
                    ((IRegisterComposite)this).TryGetNode("Reserved1", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            /// <summary>
            /// Whether there is overcurrent on the low side of the bridge.
            /// </summary>
            [global::System.ComponentModel.Description("Whether there is overcurrent on the low side of the bridge")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<bool> BridgeOvercurrentLowSide {
                get {
                    ((IRegisterComposite)this).TryGetNode("BridgeOvercurrentLowSide", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            /// <summary>
            /// Whether there is overcurrent on the high side of the bridge.
            /// </summary>
            [global::System.ComponentModel.Description("Whether there is overcurrent on the high side of the bridge")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<bool> BridgeOvercurrentHighSide {
                get {
                    ((IRegisterComposite)this).TryGetNode("BridgeOvercurrentHighSide", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            /// <summary>
            /// Whether STO channel 1 is asserted.
            /// </summary>
            [global::System.ComponentModel.Description("Whether STO channel 1 is asserted")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<bool> Sto1 {
                get {
                    ((IRegisterComposite)this).TryGetNode("Sto1", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            /// <summary>
            /// Whether STO channel 2 is asserted.
            /// </summary>
            [global::System.ComponentModel.Description("Whether STO channel 2 is asserted")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<bool> Sto2 {
                get {
                    ((IRegisterComposite)this).TryGetNode("Sto2", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            /// <summary>
            /// Reserved
            /// </summary>
            [global::System.ComponentModel.Description("Reserved")]
            [global::System.ComponentModel.Browsable(false)]
            [global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
            public ITamReadonlyRegister<uint> Reserved6to29 {
                get {
                    ((IRegisterComposite)this).TryGetNode("Reserved6to29", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<uint>);
                }
            }

            /// <summary>
            /// Whether the power bridge of axis 0 is switched off.
            /// </summary>
            [global::System.ComponentModel.Description("Whether the power bridge of axis 0 is switched off")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<bool> PowerBridgeAxis0Shutdown {
                get {
                    ((IRegisterComposite)this).TryGetNode("PowerBridgeAxis0Shutdown", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            /// <summary>
            /// Whether the power bridge of axis 1 is switched off.
            /// </summary>
            [global::System.ComponentModel.Description("Whether the power bridge of axis 1 is switched off")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<bool> PowerBridgeAxis1Shutdown {
                get {
                    ((IRegisterComposite)this).TryGetNode("PowerBridgeAxis1Shutdown", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<bool>);
                }
            }

            private FpgaFlags shadow;

            /// <summary>
            /// Gets the offset of the shadow register.
            /// </summary>
            public override uint ShadowOffset
                => ((IRegisterComponent)this.shadow).Offset;
        }
}
