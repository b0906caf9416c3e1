#pragma warning disable C0301 // Line is too long
#pragma warning disable C0111 // Missing XML summary
#pragma warning disable C1669 // Summarize what is special about this member
#pragma warning disable C1900
#pragma warning disable C1903 // Add a summary element to this documentation comment
#pragma warning disable C1904 // The 'value' node of this documentation comment is not closed with a '/value'.
#pragma warning disable C1905 // This documentation comment contains invalid '<value>' tag content. Only unit suffix abbreviations and the concat operator are allowed within <value></value>
#pragma warning disable SA1600 // Elements must be documented

namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    using Melbenex.Tam;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;

    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class AxisActiveMessages : RegisterComposite {
        AxisActiveMessages shadow;

        private AxisActiveMessages(RegisterComposite parent, AxisActiveMessages shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            IsRecord = true;
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var reg00028 = AddTamReadonlyRegister(needsShadow ? shadow.ErrorsEncoder6784 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsEncoder6784", "1", "encoder errors");
            if (reg00028 != null) {
                reg00028.Converter = new HexRegisterValueConverter<ulong>(reg00028);
            }
            var reg00029 = AddTamReadonlyRegister(needsShadow ? shadow.ErrorsAxis6272 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsAxis6272", "1", "axis errors");
            if (reg00029 != null) {
                reg00029.Converter = new HexRegisterValueConverter<ulong>(reg00029);
            }
            var reg00030 = AddTamReadonlyRegister(needsShadow ? shadow.ErrorsAxis6336 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsAxis6336", "1", "axis errors");
            if (reg00030 != null) {
                reg00030.Converter = new HexRegisterValueConverter<ulong>(reg00030);
            }
        }
        internal static AxisActiveMessages CreateAxisActiveMessages(RegisterComposite parent, AxisActiveMessages shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new AxisActiveMessages(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new AxisActiveMessages(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>encoder errors [1]</summary>
        [Browsable(false)]
        [Description("encoder errors [1]")]
        public TamReadonlyRegister<ulong> ErrorsEncoder6784 {
            get {
                TryGetNode("ErrorsEncoder6784", out var node);
                return node as TamReadonlyRegister<ulong>;
            }
        }

        /// <summary>axis errors [1]</summary>
        [Browsable(false)]
        [Description("axis errors [1]")]
        public TamReadonlyRegister<ulong> ErrorsAxis6272 {
            get {
                TryGetNode("ErrorsAxis6272", out var node);
                return node as TamReadonlyRegister<ulong>;
            }
        }

        /// <summary>axis errors [1]</summary>
        [Browsable(false)]
        [Description("axis errors [1]")]
        public TamReadonlyRegister<ulong> ErrorsAxis6336 {
            get {
                TryGetNode("ErrorsAxis6336", out var node);
                return node as TamReadonlyRegister<ulong>;
            }
        }

        /// <inheritdoc/>
        public override uint ShadowOffset {
            get {
                IRegisterComponent s = shadow;
                return s.Offset;
            }
        }

        /// <inheritdoc/>
        public override bool IsCommittable => this != shadow;
    }
}
