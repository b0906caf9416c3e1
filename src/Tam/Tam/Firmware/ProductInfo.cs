using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Melbenex.Configuration;
using Melbenex.Firmware;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// Contains information sufficient to fetch the firmware, to configure
    /// the main parameters and the IO configuration of a product.
    /// </summary>
    [System.ComponentModel.TypeConverter("Melbenex.Tam.Firmware.ProductInfoConverter, Tam.UI")]
    public sealed class ProductInfo : FirmwareUnit
    {
        private readonly Func<OptionModuleInfo> _optionAProvider;
        private readonly Func<OptionModuleInfo> _optionBProvider;
        private readonly Func<bool, string> _peripheralEnumerator;
        private readonly Lazy<IFirmwareRelease> _firmwareRelease;
        private bool _optionARetrieved;
        private bool _optionBRetrieved;
        private OptionModuleInfo _optionA;
        private OptionModuleInfo _optionB;

        private ProductInfo(
            uint productId,
            ulong featureFlags,
            IEnumerable<IFlashArea> flashAreaQuery,
            string name,
            string revision,
            string manufacturer,
            bool allowUpdateWhenOperational,
            Func<OptionModuleInfo> optionAProvider,
            Func<OptionModuleInfo> optionBProvider,
            Func<bool, string> peripheralEnumerator)
            : base(productId, featureFlags, flashAreaQuery, true)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Revision = revision ?? throw new ArgumentNullException(nameof(revision));
            Manufacturer = manufacturer ?? "Melbenex Motion AG";
            AllowUpdateWhenOperational = allowUpdateWhenOperational;
            _optionAProvider = optionAProvider;
            _optionBProvider = optionBProvider;
            // A null enumerator is replaced by one that returns null, so EnumeratePeripherals
            // never has to check for null.
            _peripheralEnumerator = peripheralEnumerator ?? (_ => null);
            // A null provider counts as already retrieved, so the matching option property returns
            // null and never calls a missing delegate.
            _optionARetrieved = _optionAProvider == null;
            _optionBRetrieved = _optionBProvider == null;
        }

        internal ProductInfo(
            uint productId,
            ulong featureFlags,
            IEnumerable<IFlashArea> flashAreaQuery,
            string name,
            string revision,
            int firmwareRelease,
            string manufacturer = null,
            bool allowUpdateWhenOperational = false,
            Func<OptionModuleInfo> optionAProvider = null,
            Func<OptionModuleInfo> optionBProvider = null,
            Func<bool, string> peripheralEnumerator = null)
            : this(productId, featureFlags, flashAreaQuery, name, revision, manufacturer, allowUpdateWhenOperational,
                  optionAProvider, optionBProvider, peripheralEnumerator)
        {
            // Creation waits until first access because it uses Family, which is read from the
            // base class after construction. A release of 0 maps to the incoherent release.
            _firmwareRelease = new Lazy<IFirmwareRelease>(() =>
                    firmwareRelease == 0 ? IncoherentFirmwareRelease.Instance :
                        Melbenex.Firmware.FirmwareRelease.Create(firmwareRelease, Family));
        }

        internal ProductInfo(
            uint productId,
            ulong featureFlags,
            IEnumerable<IFlashArea> flashAreaQuery,
            string name,
            string revision,
            IFirmwareRelease firmwareRelease,
            string manufacturer = null,
            bool allowUpdateWhenOperational = false,
            Func<OptionModuleInfo> optionAProvider = null,
            Func<OptionModuleInfo> optionBProvider = null,
            Func<bool, string> peripheralEnumerator = null)
            : this(productId, featureFlags, flashAreaQuery, name, revision, manufacturer, allowUpdateWhenOperational,
                  optionAProvider, optionBProvider, peripheralEnumerator)
        {
            _firmwareRelease = new Lazy<IFirmwareRelease>(() => firmwareRelease);
        }

        /// <summary>
        /// This builds a placeholder with ID 0, no flash areas and release 0, so FirmwareRelease
        /// resolves to the incoherent instance.
        /// </summary>
        internal ProductInfo(string name, string revision)
            : this(0, 0, Array.Empty<IFlashArea>(), name, revision, 0, null, false, null, null, null)
        { }

        /// <summary>
        /// Gets the product name.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Name { get; }

        /// <summary>
        /// Gets the product revision.
        /// </summary>
        [DisplayName("Product revision")]
        [NonAdvanced]
        [Description("The product revision number")]
        public string Revision { get; }

        /// <summary>
        /// Gets the product manufacturer.
        /// </summary>
        [Description("Product manufacturer.")]
        [NonAdvanced]
        public string Manufacturer { get; }

        /// <summary>
        /// Gets a boolean value representing whether the firmware may
        /// be updated while the motion controller is in an operational state.
        /// </summary>
        [DisplayName("Allow update when operational")]
        [Description("Whether a firmware update is allowed to be performed in operational state.")]
        [NonAdvanced]
        public bool AllowUpdateWhenOperational { get; }

        /// <summary>
        /// Gets the identification of the firmware to modify, or the incoherent firmware release
        /// when the running firmware is not coherent.
        /// </summary>
        [DisplayName("Firmware release")]
        [Description("The identifier of the firmware currently running on this product, or \"<undefined>\" if an incoherent firmware is operating on the product.")]
        [NonAdvanced]
        public IFirmwareRelease FirmwareRelease => _firmwareRelease.Value;

        /// <summary>
        /// Gets a <see cref="OptionModuleInfo"/> object describing the hardware using location A.
        /// </summary>
        [DisplayName("Option A")]
        [NonAdvanced]
        [Description("Shows details about the first option module.")]
        public OptionModuleInfo OptionA
        {
            get
            {
                // The provider runs at most once, and a null result is cached as well. The flag is
                // not synchronized, so concurrent first reads may call the provider twice.
                if (!_optionARetrieved)
                {
                    _optionA = _optionAProvider();
                    _optionARetrieved = true;
                }
                return _optionA;
            }
        }

        /// <summary>
        /// Gets a <see cref="OptionModuleInfo"/> object describing the hardware using location B.
        /// </summary>
        [DisplayName("Option B")]
        [NonAdvanced]
        [Description("Shows details about the second option module.")]
        public OptionModuleInfo OptionB
        {
            get
            {
                if (!_optionBRetrieved)
                {
                    _optionB = _optionBProvider();
                    _optionBRetrieved = true;
                }
                return _optionB;
            }
        }

        /// <summary>
        /// Raw values below 5 are plain major numbers; from 5 up, the high byte holds the major
        /// number. For example, 0x0302 gives 3 and 4 gives 4.
        /// </summary>
        internal static ushort DeserializeMajorRevision(ushort raw) => raw < 5 ? raw : (ushort)(raw >> 8);

        internal static string DeserializeRevision(ushort raw)
        {
            // For example, 0x0302 gives "3B" and 0x0300 gives "3", because a zero low byte adds no
            // letter. Values below 5 carry no minor part.
            if (raw < 5) return raw.ToString(CultureInfo.InvariantCulture);
            var revision = (raw >> 8).ToString(CultureInfo.InvariantCulture);
            var minorRevision = raw & 0xff;
            if (minorRevision > 0)
                revision += ((char)('A' + minorRevision - 1)).ToString();
            return revision;
        }

        /// <summary>
        /// Returns a formatted version of the current <see cref="ProductInfo"/>.
        /// </summary>
        /// <param name="format">A format specification.</param>
        /// <param name="formatProvider">The provider to use to format the value.</param>
        public override string ToString(string format, IFormatProvider formatProvider)
        {
            switch (format)
            {
                case "P":
                    // "R" and "r" both return Revision unchanged, so "P" and "p" currently give
                    // the same text.
                    return Name + " Rev. " + ToString("R", formatProvider);
                case "p":
                    return Name + " Rev. " + ToString("r", formatProvider);
                case "r":
                case "R":
                    return Revision;
                default:
                    var result = $"Type: {Name} Rev: {ToString("r", formatProvider)}";
                    // The firmware part is left out when the running firmware is incoherent.
                    return FirmwareRelease == IncoherentFirmwareRelease.Instance ? result :
                        $"{result} Firmware: {FirmwareRelease}";
            }
        }

        /// <summary>
        /// Returns the string representation of the instance.
        /// </summary>
        public override string ToString() => ToString(null, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns the letter representing the given minor revision, or an empty string
        /// if the minor revision is not positive.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string FormatMinorRevision(int minor) =>
            minor <= 0 ? string.Empty : new string((char) ('A' + minor - 1), 1);

        /// <summary>
        /// Returns <see langword="true"/> if this instance of ProductInfo belongs to an Ethercat Drive.
        /// </summary>
        public bool IsEthercat => Configuration.HasProperty(Props.Ethercat);

        protected internal override string EnumeratePeripherals(bool aggressively) =>
            _peripheralEnumerator(aggressively);

        internal static class Position
        {
            public const string Main = "Main";

            /// <summary>
            /// An index of 0 gives "HwOptA" and 1 gives "HwOptB"; the index is not range-checked.
            /// </summary>
            public static string HardwareOption(int index) => "HwOpt" + (char)('A' + index);
        }

        private static class Props
        {
            public const string Ethercat = "E";
        }
    }
}
