using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19{
    /// <summary>
    /// Internal identification registers, consisting of
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// The product and revision id
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// The firmware package release and the releases of all touched firmware elements (both active and in factory)
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// The firmware tag of the active firmware elements (both active and stored in factory)
    /// </description>
    /// </item>
    /// </list>
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class InternalIdentifications: RegisterComposite{
        internal static InternalIdentifications CreateInternalIdentifications(RegisterComposite parent, InternalIdentifications shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState = EditorBrowsableState.Always, string name = null, string unit = null, string description = null, params RegisterTagAttribute[] tags){
            if (shadow == null && needsShadow){
                shadow = new InternalIdentifications(parent, null, offset: offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new InternalIdentifications(parent, shadow, offset: offset, access, browsableState, name, unit, description, tags);
        }

        InternalIdentifications shadow;
        InternalIdentifications(RegisterComposite parent, InternalIdentifications shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState = EditorBrowsableState.Always, string name = null, string unit = null, string description = null, params RegisterTagAttribute[] tags): base(parent, offset: offset, access: access, browsableState: browsableState, name: name, unit: unit, description: description, tags: tags){
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var product = AddTamReadonlyRegister(needsShadow ? shadow.Product : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "Product", unit: "-", description: "The product id", tags: new RegisterTagAttribute("ProductId", null));
            if (product != null){
                product.Converter = new HexRegisterValueConverter<uint>(product);
            }
            var productRevision = AddTamReadonlyRegister(needsShadow ? shadow.ProductRevision : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "ProductRevision", unit: "-", description: "The product revision");
            if (productRevision != null){
                productRevision.Converter = new HexRegisterValueConverter<uint>(productRevision);
            }
            var firmwareRelease = AddTamReadonlyRegister(needsShadow ? shadow.FirmwareRelease : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "FirmwareRelease", unit: "-", description: "The firmware package release");
            if (firmwareRelease != null){
                firmwareRelease.Converter = new HexRegisterValueConverter<uint>(firmwareRelease);
            }
            var firmwareReleaseFactory = AddTamReadonlyRegister(needsShadow ? shadow.FirmwareReleaseFactory : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "FirmwareReleaseFactory", unit: "-", description: "The firmware package release saved in the factory (backup)");
            if (firmwareReleaseFactory != null){
                firmwareReleaseFactory.Converter = new HexRegisterValueConverter<uint>(firmwareReleaseFactory);
            }
            var firmwareTag = AddTamReadonlyArray(needsShadow ? shadow.FirmwareTag : null, needsShadow, length: 7, access: access & RegisterAccess.Read, EditorBrowsableState.Always, name: "FirmwareTag", unit: "-", description: "The actual firmware tag");
            if (firmwareTag != null){
                firmwareTag.Converter = new StringRegisterValueConverter(firmwareTag);
                firmwareTag.ElementConverterFactory = element => new HexRegisterValueConverter(element);
            }
            var firmwareTagFactory = AddTamReadonlyArray(needsShadow ? shadow.FirmwareTagFactory : null, needsShadow, length: 7, access: access & RegisterAccess.Read, EditorBrowsableState.Always, name: "FirmwareTagFactory", unit: "-", description: "The original firmware tag saved in the factory (backup)");
            if (firmwareTagFactory != null){
                firmwareTagFactory.Converter = new StringRegisterValueConverter(firmwareTagFactory);
                firmwareTagFactory.ElementConverterFactory = element => new HexRegisterValueConverter(element);
            }
        }

        /// <summary>
        /// The product id
        /// </summary>
        [Browsable(false), Description("The product id")]
        public TamReadonlyRegister<uint> Product => TryGetNode("Product", out var r) ? r as TamReadonlyRegister<uint> : null;

        /// <summary>
        /// The product revision
        /// </summary>
        [Browsable(false), Description("The product revision")]
        public TamReadonlyRegister<uint> ProductRevision => TryGetNode("ProductRevision", out var r) ? r as TamReadonlyRegister<uint> : null;

        /// <summary>
        /// The firmware package release
        /// </summary>
        [Browsable(false), Description("The firmware package release")]
        public TamReadonlyRegister<uint> FirmwareRelease => TryGetNode("FirmwareRelease", out var r) ? r as TamReadonlyRegister<uint> : null;

        /// <summary>
        /// The firmware package release saved in the factory (backup)
        /// </summary>
        [Browsable(false), Description("The firmware package release saved in the factory (backup)")]
        public TamReadonlyRegister<uint> FirmwareReleaseFactory => TryGetNode("FirmwareReleaseFactory", out var r) ? r as TamReadonlyRegister<uint> : null;

        /// <summary>
        /// The actual firmware tag
        /// </summary>
        [Browsable(false), Description("The actual firmware tag")]
        public TamReadonlyArray<Int32> FirmwareTag => TryGetNode("FirmwareTag", out var r) ? r as TamReadonlyArray<Int32> : null;

        /// <summary>
        /// The original firmware tag saved in the factory (backup)
        /// </summary>
        [Browsable(false), Description("The original firmware tag saved in the factory (backup)")]
        public TamReadonlyArray<Int32> FirmwareTagFactory => TryGetNode("FirmwareTagFactory", out var r) ? r as TamReadonlyArray<Int32> : null;

        /// <summary>
        /// Offset of the "shadow" of this register layout node in the local memory.
        /// </summary>
        /// <value>
        /// The shadow offset in bytes.
        /// </value>
        /// <remarks>
        /// It's relative to the start address of the enclosing composite.
        /// The "shadow" makes uncommitted modifications and their verification possible in the local memory.
        /// </remarks>
        public override uint ShadowOffset => shadow.Offset;

        /// <summary>
        /// Value indicating whether this instance is committable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is committable; otherwise, <c>false</c>.
        /// </value>
        public override bool IsCommittable => this != shadow;
    }
}
