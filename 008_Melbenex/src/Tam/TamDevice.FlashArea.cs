namespace Melbenex.Tam
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using Melbenex.Configuration;
    using Melbenex.Firmware;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Firmware;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Requests;
    using Melbenex.Threading;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Modules;
    using Melbenex.Tam.Periphery;
    using Melbenex.Tam.Schedules;
    using static System.Convert;

    /// <summary>
    /// Part of the <see cref="TamDevice"/> class which implements the <see cref="ITamFlashArea"/>
    /// interface.
    /// </summary>
    /// <remarks>
    /// The members in this region directly refer to the device which contains this flash area.
    /// </remarks>
    public partial class TamDevice : IModuleComponentParent, ITamFlashArea
    {
        /// <summary>
        /// Name of the flash area.
        /// </summary>
        string IFlashArea.FlashName => "Firmware";

        /// <summary>
        /// The device counts as reachable only once all four layout ID locations have been read and
        /// agree.
        /// </summary>
        bool IFlashArea.Ping() => RegisterLayoutIsStable;
        /// <summary>
        /// A new flash access wrapper over the application interface is created on every read of
        /// this property.
        /// </summary>
        ProductInfo ITamFlashArea.ProductInfo => FirmwareInfo.GetCpuProductInfo(new TamFlashAccess(Register.IfApp));

        #region E2prom, NVRAM, Flash

        /// <summary>
        /// Position of the flash area.
        /// </summary>
        string IFlashArea.Position => "";

        /// <summary>
        /// Release number of flashed firmware.
        /// </summary>
        ushort IFlashArea.MajorRevision => (ushort)(Reg.FlashAreaInfo.Value >> 20);

        #endregion

        #region Firmware

        /// <summary>
        /// Protects the firmware flash.
        /// </summary>
        readonly BlockLock flashEraseLock = new BlockLock(6000);

        /// <summary>
        /// Shared with update code; the 6000 passed at construction is the lock's value as
        /// BlockLock defines it.
        /// </summary>
        internal BlockLock FlashEraseLock => flashEraseLock;

        /// <summary>
        /// Whether the register layout has a well-known value.
        /// </summary>
        /// <remarks>
        /// This implies the device has reached application mode of the boot loader,
        /// and the register layout ID is readable.
        /// </remarks>        
        internal bool RegisterLayoutIsStable => Reg.ParameterLayoutId.Count == 4;

        /// <summary>
        /// Gets the firmware image currently running on the device.
        /// </summary>
        [Category("Behavior")]
        [Description("The identification of the firmware image currently running on the device.")]
        [DisplayName("Active Firmware")]
        [NonAdvanced]
        public FirmwareLocation ActiveFirmware
        {
            // The success result is discarded, so a failed read returns whatever location
            // TryReadActiveFirmware leaves.
            get
            {
                FirmwareLocation location;
                TryReadActiveFirmware(out location);
                return location;
            }
        }

        #endregion

        #region module methods

        /// <summary>
        /// Backing field; set only through Module so IsModuleChanging brackets the change.
        /// </summary>
        TamModule? module;

        /// <summary>
        /// Gets or sets the module configured on this device.
        /// </summary>
        [Browsable(false)]
        public TamModule? Module
        {
            get => module;
            set
            {
                // Flag raised before the assignment so code reacting during the change can see it.
                IsModuleChanging = true;
                try
                {
                    module = value;
                }
                finally
                {
                    // Cleared in finally so the flag never stays set if the assignment throws.
                    IsModuleChanging = false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the module of this device is being changed.
        /// </summary>
        [Browsable(false)]
        public bool IsModuleChanging { get; private set; }

        /// <summary>
        /// Gets the device which contains the periphery.
        /// </summary>
        ITamDevice IModuleComponentParent.Device => this;

        #endregion
    }
}
