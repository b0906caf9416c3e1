using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19{
    /// <summary>
    /// General internal signals to identify firmware.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class GeneralSignalsInternalFirmware: RegisterComposite{
        internal static GeneralSignalsInternalFirmware CreateGeneralSignalsInternalFirmware(RegisterComposite parent, GeneralSignalsInternalFirmware shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState = EditorBrowsableState.Always, string name = null, string unit = null, string description = null, params RegisterTagAttribute[] tags){
            if (shadow == null && needsShadow){
                shadow = new GeneralSignalsInternalFirmware(parent, null, offset: offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new GeneralSignalsInternalFirmware(parent, shadow, offset: offset, access, browsableState, name, unit, description, tags);
        }

        GeneralSignalsInternalFirmware shadow;
        GeneralSignalsInternalFirmware(RegisterComposite parent, GeneralSignalsInternalFirmware shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState = EditorBrowsableState.Always, string name = null, string unit = null, string description = null, params RegisterTagAttribute[] tags): base(parent, offset: offset, access: access, browsableState: browsableState, name: name, unit: unit, description: description, tags: tags){
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var name1 = AddTamReadonlyRegister(needsShadow ? shadow.Name : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "Name", unit: "-", description: "The firmware name");
            if (name1 != null){
                name1.Converter = new HexRegisterValueConverter(name1);
            }
            var hc = AddTamReadonlyRegister(needsShadow ? shadow.Hc : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "Hc", unit: "-", description: "The firmware hardware compatibility");
            var release = AddTamReadonlyRegister(needsShadow ? shadow.Release : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "Release", unit: "-", description: "The firmware release");
            if (release != null){
                release.Converter = new HexRegisterValueConverter(release);
            }
            var rlid = AddTamReadonlyRegister(needsShadow ? shadow.Rlid : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "Rlid", unit: "-", description: "The register layout id");
            var vmid = AddTamReadonlyRegister(needsShadow ? shadow.Vmid : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, name: "Vmid", unit: "-", description: "The virtual machine id");
            var pad = AddTamRegister(needsShadow ? shadow.Pad : null, needsShadow, access & RegisterAccess.None, EditorBrowsableState.Always, name: "Pad", unit: "-", description: "pad");
        }

        /// <summary>
        /// The firmware name
        /// </summary>
        [Browsable(false), Description("The firmware name")]
        public TamReadonlyRegister<Int32> Name => TryGetNode("Name", out var r) ? r as TamReadonlyRegister<Int32> : null;

        /// <summary>
        /// The firmware hardware compatibility
        /// </summary>
        [Browsable(false), Description("The firmware hardware compatibility")]
        public TamReadonlyRegister<Int32> Hc => TryGetNode("Hc", out var r) ? r as TamReadonlyRegister<Int32> : null;

        /// <summary>
        /// The firmware release
        /// </summary>
        [Browsable(false), Description("The firmware release")]
        public TamReadonlyRegister<Int32> Release => TryGetNode("Release", out var r) ? r as TamReadonlyRegister<Int32> : null;

        /// <summary>
        /// The register layout id
        /// </summary>
        [Browsable(false), Description("The register layout id")]
        public TamReadonlyRegister<Int32> Rlid => TryGetNode("Rlid", out var r) ? r as TamReadonlyRegister<Int32> : null;

        /// <summary>
        /// The virtual machine id
        /// </summary>
        [Browsable(false), Description("The virtual machine id")]
        public TamReadonlyRegister<Int32> Vmid => TryGetNode("Vmid", out var r) ? r as TamReadonlyRegister<Int32> : null;

        /// <summary>
        /// pad
        /// </summary>
        TamRegister<Int32> Pad => TryGetNode("Pad", out var r) ? r as TamRegister<Int32> : null;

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
