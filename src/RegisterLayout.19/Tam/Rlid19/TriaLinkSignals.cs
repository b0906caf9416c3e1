namespace Melbenex.Tam.Rlid19 {
    using Melbenex.Tam.Registers;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

        [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "41676")]
        public sealed class TriaLinkSignals : RegisterComposite {

            private TriaLinkSignals(RegisterComposite parent, TriaLinkSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
                : base(parent, offset, access, browsableState, name, unit, description, tags) {
                var hasShadow = shadow != null;
                this.shadow = hasShadow ? shadow : this;
                var subscribersBuilder
                    = ChannelSubscriberSignalsArray.CreateChannelSubscriberSignalsArray(this, (hasShadow ? shadow.Subscribers : null), hasShadow, this.ComponentOffset, 3, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Subscribers", "-", "Incoming channel data");
                AddComponent(subscribersBuilder);
                var countersBuilder
                    = TriaLinkCounters.CreateTriaLinkCounters(this, (hasShadow ? shadow.Counters : null), hasShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Counters", "-", "Trialink counters");
                AddComponent(countersBuilder);
            }

            internal static TriaLinkSignals CreateTriaLinkSignals(RegisterComposite parent, TriaLinkSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
                if ((shadow == null) && needsShadow) {
                    shadow = new TriaLinkSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                    offset += shadow.SingleSize;
                }
                return new TriaLinkSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
            }

            /// <summary>
            /// Incoming channel data
            /// </summary>
            [global::System.ComponentModel.Description("Incoming channel data")]
            [global::System.ComponentModel.Browsable(false)]
            public ChannelSubscriberSignalsArray Subscribers {
                get {
                    this.TryGetNode("Subscribers", out IRegisterComponent node);
                    return (node as ChannelSubscriberSignalsArray);
                }
            }

            /// <summary>
            /// Trialink counters
            /// </summary>
            [global::System.ComponentModel.Description("Trialink counters")]
            [global::System.ComponentModel.Browsable(false)]
            public TriaLinkCounters Counters {
                get {
                    this.TryGetNode("Counters", out IRegisterComponent node);
                    return (node as TriaLinkCounters);
                }
            }

            private TriaLinkSignals shadow;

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
