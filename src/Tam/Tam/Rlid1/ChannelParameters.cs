using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1
{
    /// <summary>
    /// Part of register record TriaLinkChannelParametersArray[32]
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    internal sealed class TriaLinkChannelParametersArray : RegisterComposite
    {
        private TriaLinkChannelParametersArray shadow;

        private TriaLinkChannelParametersArray(RegisterComposite parent, TriaLinkChannelParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;

            for (int i = 0; i < length; i++)
            {
                var component = TriaLinkChannelParameters.CreateTriaLinkChannelParameters(this,
                     needsShadow ? shadow[i] : null, needsShadow,
                     this.ComponentOffset,
                     access, browsableState,
                     name + "[" + i + "]", unit, description);
                this.AddComponent(component);
            }
        }

        internal static TriaLinkChannelParametersArray CreateTriaLinkChannelParametersArray(RegisterComposite parent, TriaLinkChannelParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow)
            {
                shadow = new TriaLinkChannelParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new TriaLinkChannelParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
        }

        [Category("Register")]
        [Description("The number of elements in the register array")]
        public int Length
        {
            get
            {
                return Count;
            }
        }

        public override bool IsArray
        {
            get
            {
                return true;
            }
        }

        public override uint ShadowOffset
        {
            get
            {
                IRegisterComponent that = shadow;
                return that.Offset;
            }
        }

        public override bool IsCommittable
        {
            get
            {
                return !(this == shadow);
            }
        }

        public TriaLinkChannelParameters this[int index]
        {
            get
            {
                return base[index] as TriaLinkChannelParameters;
            }
        }

        [Browsable (false)]
        public override TamNodeImage PredefinedImage
        {
        	get { return TamNodeImage.RegisterComponentArray; }
        }
    }

    /// <summary>
    /// Register record TriaLinkChannelParameters
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    internal sealed class TriaLinkChannelParameters : RegisterComposite
    {
        private TriaLinkChannelParameters shadow;

        private TriaLinkChannelParameters(RegisterComposite parent, TriaLinkChannelParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
           IsRecord = true;
            bool needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;

            var componentChannel = AddTamReadonlyRegister<int>(
                (needsShadow) ? shadow.Channel : null, needsShadow,
                access & RegisterAccess.Read, EditorBrowsableState.Always, "Channel", "-", "Specify to which channel the data should be published");

            var componentPad = AddTamReadonlyRegister<int>(
                (needsShadow) ? shadow.Pad : null, needsShadow,
                access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad", "-", "Pending");
           
            if (componentPad != null)
                componentPad.Converter = new HexRegisterValueConverter(componentPad);
        }

        internal static TriaLinkChannelParameters CreateTriaLinkChannelParameters(RegisterComposite parent, TriaLinkChannelParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow)
            {
                shadow = new TriaLinkChannelParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new TriaLinkChannelParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        [Browsable (false), Description("Specify to which channel the data should be published")]
        public ITamReadonlyRegister<int> Channel
        {
            get
            {
                IRegisterComponent value;
                this.TryGetNode("Channel", out value);
                return value as ITamReadonlyRegister<int>;
            }
        }

        [Browsable (false), EditorBrowsable(EditorBrowsableState.Never), Description("Pending")]
        public ITamReadonlyRegister<int> Pad
        {
            get
            {
                IRegisterComponent value;
                this.TryGetNode("Pad", out value);
                return value as ITamReadonlyRegister<int>;
            }
        }

        public override uint ShadowOffset
        {
            get
            {
                IRegisterComponent that = shadow;
                return that.Offset;
            }
        }

        public override bool IsCommittable
        {
            get
            {
                return !(this == shadow);
            }
        }
    }
}
