namespace Melbenex.Tam.Rlid19 {
    using Melbenex.Tam.Registers;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

        [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "41676")]
        public sealed class TriaLinkCounters : RegisterComposite {

            private TriaLinkCounters(RegisterComposite parent, TriaLinkCounters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
                : base(parent, offset, access, browsableState, name, unit, description, tags) {
                IsRecord = true;
                var hasShadow = shadow != null;
                this.shadow = hasShadow ? shadow : this;
                var linkCrcBuilder
                    = AddTamReadonlyRegister<int>((hasShadow ? shadow.LinkCrc : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LinkCrc", "-", "Counts CRC errors on the link in number of packets");
                var linkCrc2Builder
                    = AddTamReadonlyRegister<int>((hasShadow ? shadow.LinkCrc2 : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "LinkCrc2", "1", "Counts CRC errors on the link in number of packets");
                var linkFifoFullBuilder
                    = AddTamReadonlyRegister<int>((hasShadow ? shadow.LinkFifoFull : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LinkFifoFull", "1", "Counts every packet that was dropped due to incoming fifo full");
                var linkFifoFullIsoBuilder
                    = AddTamReadonlyRegister<int>((hasShadow ? shadow.LinkFifoFullIso : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "LinkFifoFullIso", "1", "Counts every packet that was dropped due to incoming fifo iso full");
                var linkFifoTxFullBuilder
                    = AddTamReadonlyRegister<int>((hasShadow ? shadow.LinkFifoTxFull : null), hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LinkFifoTxFull", "1", "Counts every packet that was dropped due to incoming fifo full");
                var padBuilder
                    = AddTamRegister<int>((hasShadow ? shadow.Pad : null), hasShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "1", "Counts every packet that was dropped due to incoming fifo full");
            }

            internal static TriaLinkCounters CreateTriaLinkCounters(RegisterComposite parent, TriaLinkCounters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
                if ((shadow == null) && needsShadow) {
                    shadow = new TriaLinkCounters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                    offset += shadow.SingleSize;
                }
                return new TriaLinkCounters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
            }

            /// <summary>
            /// Counts CRC errors on the link in number of packets
            /// </summary>
            [global::System.ComponentModel.Description("Counts CRC errors on the link in number of packets")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<int> LinkCrc {
                get {
                    this.TryGetNode("LinkCrc", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<int>);
                }
            }

            /// <summary>
            /// Counts CRC errors on the link in number of packets
            /// </summary>
            /// <remarks>
            /// Counts CRC errors on the link in number of packets [1]
            /// </remarks>
            [global::System.ComponentModel.Description("Counts CRC errors on the link in number of packets [1]")]
            [global::System.ComponentModel.Browsable(false)]
            [global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
            public ITamReadonlyRegister<int> LinkCrc2 {
                get {
                    this.TryGetNode("LinkCrc2", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<int>);
                }
            }

            /// <summary>
            /// Counts every packet that was dropped due to incoming fifo full
            /// </summary>
            /// <remarks>
            /// Counts every packet that was dropped due to incoming fifo full [1]
            /// </remarks>
            [global::System.ComponentModel.Description("Counts every packet that was dropped due to incoming fifo full [1]")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<int> LinkFifoFull {
                get {
                    this.TryGetNode("LinkFifoFull", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<int>);
                }
            }

            /// <summary>
            /// Counts every packet that was dropped due to incoming fifo iso full
            /// </summary>
            /// <remarks>
            /// Counts every packet that was dropped due to incoming fifo iso full [1]
            /// </remarks>
            [global::System.ComponentModel.Description("Counts every packet that was dropped due to incoming fifo iso full [1]")]
            [global::System.ComponentModel.Browsable(false)]
            [global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
            public ITamReadonlyRegister<int> LinkFifoFullIso {
                get {
                    this.TryGetNode("LinkFifoFullIso", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<int>);
                }
            }

            /// <summary>
            /// Counts every packet that was dropped due to incoming fifo full
            /// </summary>
            /// <remarks>
            /// Counts every packet that was dropped due to incoming fifo full [1]
            /// </remarks>
            [global::System.ComponentModel.Description("Counts every packet that was dropped due to incoming fifo full [1]")]
            [global::System.ComponentModel.Browsable(false)]
            public ITamReadonlyRegister<int> LinkFifoTxFull {
                get {
                    this.TryGetNode("LinkFifoTxFull", out IRegisterComponent node);
                    return (node as ITamReadonlyRegister<int>);
                }
            }

            private ITamRegister<int> Pad {
                get {
                    this.TryGetNode("Pad", out IRegisterComponent node);
                    return (node as ITamRegister<int>);
                }
            }

            private TriaLinkCounters shadow;

            /// <summary>
            /// Gets the offset of the shadow register.
            /// </summary>
            public override uint ShadowOffset
                => ((IRegisterComponent)this.shadow).Offset;

            /// <summary>
            /// Gets a value indicating whether this register component provides writable registers which
            /// support to be committed.
            /// </summary>
            public override bool IsCommittable
                => this != this.shadow;
        }
}
