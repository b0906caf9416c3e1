using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
    /// <summary>
    /// A group of option module values.</summary>
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Matching type name is intended when using RCP protocol")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class OptionModuleIdentifications : RegisterComposite {

        #region Properties

        /// <summary>
        /// Gets HardwareId.</summary>
        [Browsable(false)]
        [Description("Option module identification")]
        public ITamReadonlyRegister<uint> HardwareId {
            get {
                this.TryGetNode("HardwareId", out IRegisterComponent component);
                return component as ITamReadonlyRegister<uint>;
            }
        }

        /// <summary>
        /// Gets HardwareRev.</summary>
        [Browsable(false)]
        [Description("Hardware Revision")]
        public ITamReadonlyRegister<uint> HardwareRev {
            get {
                this.TryGetNode("HardwareRev", out IRegisterComponent component);
                return component as ITamReadonlyRegister<uint>;
            }
        }

        /// <summary>
        /// Gets HardwareSerial.</summary>
        [Browsable(false)]
        [Description("Hardware serial number")]
        public ITamReadonlyRegister<uint> HardwareSerial {
            get {
                this.TryGetNode("HardwareSerial", out IRegisterComponent component);
                return component as ITamReadonlyRegister<uint>;
            }
        }

        /// <summary>
        /// Gets FirmwareRelease.</summary>
        [Browsable(false)]
        [Description("The firmware release of the standard image (alternative)")]
        public ITamReadonlyRegister<uint> FirmwareRelease {
            get {
                this.TryGetNode("FirmwareRelease", out IRegisterComponent component);
                return component as ITamReadonlyRegister<uint>;
            }
        }

        /// <summary>
        /// Gets FirmwareReleaseFactory.</summary>
        [Browsable(false)]
        [Description("The firmware release of the factory image")]
        public ITamReadonlyRegister<uint> FirmwareReleaseFactory {
            get {
                this.TryGetNode("FirmwareReleaseFactory", out IRegisterComponent component);
                return component as ITamReadonlyRegister<uint>;
            }
        }

        /// <summary>
        /// Gets FirmwareReleaseMinimum.</summary>
        [Browsable(false)]
        [Description("The minimum option module firmware release that can be supported by the main firmware")]
        public ITamReadonlyRegister<uint> FirmwareReleaseMinimum {
            get {
                this.TryGetNode("FirmwareReleaseMinimum", out IRegisterComponent component);
                return component as ITamReadonlyRegister<uint>;
            }
        }
        #endregion

        // ReSharper disable UnusedParameter.Local
        #region Constructors
        OptionModuleIdentifications shadow;

        OptionModuleIdentifications(RegisterComposite parent, OptionModuleIdentifications shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var isShadow = shadow != null;
            this.shadow = isShadow ? shadow : this;
            var hardwareId = AddTamReadonlyRegister(isShadow ? shadow.HardwareId : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HardwareId", "-", "Option module identification");
            if (hardwareId != null) {
                hardwareId.Converter = new HexRegisterValueConverter<uint>(hardwareId);
            }

            var hardwareRev = AddTamReadonlyRegister(isShadow ? shadow.HardwareRev : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HardwareRev", "-", "Hardware Revision");
            if (hardwareRev != null) {
                hardwareRev.Converter = new HexRegisterValueConverter<uint>(hardwareRev);
            }

            var hardwareSerial =  AddTamReadonlyRegister(isShadow ? shadow.HardwareSerial : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HardwareSerial", "-", "Hardware serial number");
            var firmwareRelease = AddTamReadonlyRegister(isShadow ? shadow.FirmwareRelease : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareRelease", "-", "The firmware release of the standard image (alternative)");
            if (firmwareRelease != null) {
                firmwareRelease.Converter = new FirmwareReleaseRegisterValueConverter<uint>(firmwareRelease);
            }

            var firmwareReleaseFactory = AddTamReadonlyRegister(isShadow ? shadow.FirmwareReleaseFactory : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareReleaseFactory", "-", "The firmware release of the factory image");
            if (firmwareReleaseFactory != null) {
                firmwareReleaseFactory.Converter = new FirmwareReleaseRegisterValueConverter<uint>(firmwareReleaseFactory);
            }

            var firmwareReleaseMinimum = AddTamReadonlyRegister(isShadow ? shadow.FirmwareReleaseMinimum : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareReleaseMinimum", "-", "The minimum option module firmware release that can be supported by the main firmware");
            if (firmwareReleaseMinimum != null) {
                firmwareReleaseMinimum.Converter = new FirmwareReleaseRegisterValueConverter<uint>(firmwareReleaseMinimum);
            }
        }

        internal static OptionModuleIdentifications CreateOptionModuleIdentifications(RegisterComposite parent, OptionModuleIdentifications shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new OptionModuleIdentifications(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            return new OptionModuleIdentifications(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        #endregion

        #region ShadowOffset

        /// <summary>
        /// Gets the offset of the shadow.</summary>
        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

        #endregion

        #region IsCommittable

        /// <summary>
        /// Gets a value indicating whether the register is committable.</summary>
        public override bool IsCommittable => !ReferenceEquals(this, shadow);

        #endregion

    }

}
