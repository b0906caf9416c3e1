using System;
using System.ComponentModel;
using System.Globalization;
using Melbenex.Configuration;

namespace Melbenex.Firmware {
    /// <summary> Specifies how firmware change is to be treated. </summary>
    public enum FeatureSetSwitching {
        /// <summary> Shows a warning and asks user for confirmation.</summary>
        Alerted,

        /// <summary> The switch of feature set is considered a change of product.</summary>
        Prohibited
    }

    /// <summary>
    /// Information about a product, as provided by the hardware and the firmware database.
    /// </summary>
    [TypeConverter("Melbenex.Firmware.ProductInfoConverter, Braverix.UI")]
    public sealed class ProductInfo : IFormattable {
        /// <summary>
        /// The option module providers are invoked at most once each; the retrieved flags cache the
        /// result, including a null result.
        /// </summary>
        readonly ProductSpec _spec;
        readonly Func<OptionModuleInfo> _optionAProvider;
        readonly Func<OptionModuleInfo> _optionBProvider;
        bool _optionARetrieved;
        bool _optionBRetrieved;
        OptionModuleInfo _optionA;
        OptionModuleInfo _optionB;

        /// <summary>Creates a new product information object.</summary>
        public ProductInfo(ProductSpec spec, Version revision, IFirmwareRelease firmwareRelease, Func<OptionModuleInfo> optionAProvider, Func<OptionModuleInfo> optionBProvider) {
            _spec = spec;
            Revision = revision;
            // A null firmware release is replaced by the shared incoherent instance, so
            // FirmwareRelease is never null.
            FirmwareRelease = firmwareRelease ?? IncoherentFirmwareRelease.Instance;
            _optionAProvider = optionAProvider;
            _optionBProvider = optionBProvider;
            // A null provider counts as already retrieved, so the option getter returns null
            // without calling it.
            _optionARetrieved = _optionAProvider == null;
            _optionBRetrieved = _optionBProvider == null;
        }

        /// <summary> Major revision including major revisions option modules. </summary>
        internal string FullMajorRevision => Revision.Major + OptionRevisionPostFix();

        /// <summary>Name of product, e.g. &lt;see cref="Strings.PmdDcAxis"/&gt;.</summary>
        [DisplayName("Product name"), NonAdvanced]
        [Description("The name of the product.")]
        public string Name => _spec.Name;

        /// <summary>Product manufacturer.</summary>
        [Description("Product manufacturer.")]
        [NonAdvanced]
        public string Manufacturer => _spec.Manufacturer;

        /// <summary>Description of the product.</summary>
        [Description("Short product description.")]
        [NonAdvanced]
        public string Description => _spec.Description;

        /// <summary>Whether or not it is allowed to update the product while operational.</summary>
        [DisplayName("Allow update when operational")]
        [Description("Whether a firmware update is allowed to be performed in operational state.")]
        [NonAdvanced]
        public bool AllowUpdateWhenOperational => _spec.AllowUpdateWhenOperational;

        /// <summary> The product revision without options, as e.g. <c>2.1.4</c>. </summary>
        [DisplayName("Product revision"), NonAdvanced]
        [Description("The product revision number")]
        [TypeConverter("Melbenex.Firmware.ProductRevisionConverter, Braverix.UI")]
        public Version Revision { get; }

        /// <summary>
        /// Revision major and minor of option module A, as e.g. <c>1.2</c>. Null if option module
        /// A is not used, or if its firmware is not loaded yet (e.g. because it's a TCBlue module).
        /// </summary>
        [DisplayName("Option A"), NonAdvanced]
        [Description("Shows details about the first option module.")]
        public OptionModuleInfo OptionA {
            get {
                // A provider that returns null is still marked retrieved and never asked again.
                // The flag and field are set without locking.
                if (!_optionARetrieved) {
                    _optionA = _optionAProvider();
                    _optionARetrieved = true;
                }
                return _optionA;
            }
        }

        /// <summary>Same as <see cref="OptionA"/> but for option module B.</summary>
        [DisplayName("Option B"), NonAdvanced]
        [Description("Shows details about the second option module.")]
        public OptionModuleInfo OptionB {
            get {
                if (!_optionBRetrieved) {
                    _optionB = _optionBProvider();
                    _optionBRetrieved = true;
                }
                return _optionB;
            }
        }

        /// <summary> Information about the firmware on the device. </summary>
        [DisplayName("Firmware release")]
        [Description("The identifier of the firmware currently running on this product, or \"<undefined>\" if an incoherent firmware is operating on the product.")]
        [NonAdvanced]
        public IFirmwareRelease FirmwareRelease { get; }

        /// <summary>
        /// The product family, which is the identifier for finding firmware updates, as e.g.
        /// &lt;see cref="Strings.PmdDcAxis"/&gt;.
        /// </summary>
        [DisplayName("Product family")]
        [Description("An identifier needed for choosing a file for a firmware update.")]
        [NonAdvanced]
        public string Family {
            get {
                // Each read opens and disposes a new database connection, so this property costs a
                // lookup on every access.
                using (var database = FirmwareDatabase.Connect())
                    return ProductFamily.Create(Name, FullMajorRevision, database).Name;
            }
        }

        /// <summary>
        /// The postfix comes from the part of the name after the first '-'. For example, a name
        /// "X-AB" with option A revision 2.1 and option B revision 3.0 gives "-2-3", or "-2A-3"
        /// when minor revisions are included.
        /// </summary>
        string OptionRevisionPostFix(bool includeMinor = false) {
            var nameSegments = Name.Split('-');
            // A name without '-' has no option part, and the option providers are not invoked.
            if (nameSegments.Length <= 1)
                return "";
            var options = nameSegments[1];
            var postFix = "";

            // Accept two naming paradigms for required functions:
            // - AB (function in slot A, function in slot B)
            // - B-AB (required option modules in that order, and functions in slots A and B)
            var optionA = OptionA;
            int index;
            // The first two characters of the module name are skipped when matching. A name
            // shorter than two characters makes Substring throw.
            if (optionA != null && options.StartsWith(optionA.Name.Substring(2), StringComparison.Ordinal)) {
                var version = optionA.Revision;
                postFix += "-" + version.Major;

                // Present minor, but don't place anything if it's zero.
                if (includeMinor)
                    postFix += FormatMinorRevision(version.Minor);
                // Option B is matched after the characters of the option part that option A
                // used.
                index = optionA.Name.Length - 2;
            }
            else
                index = 0;
            var optionB = OptionB;
            // The rest of the option part from index onward is matched against option B.
            if (optionB != null && options.Substring(index).StartsWith(optionB.Name.Substring(2), StringComparison.Ordinal)) {
                // One option module may be implementing two required functions.
                if (optionA == null || optionB.Name != optionA.Name || optionB.Revision != optionA.Revision) {
                    var version = optionB.Revision;
                    postFix += "-" + version.Major;

                    // Present minor, but don't place anything if it's zero.
                    if (includeMinor)
                        postFix += FormatMinorRevision(version.Minor);
                }
            }
            return postFix;
        }

        /// <summary>
        /// Minor 1 maps to "A", 2 to "B", and so on. Zero or a negative value gives an empty
        /// string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string FormatMinorRevision(int minor) =>
            minor <= 0 ? "" : new string((char)('A' + minor - 1), 1);

        /// <summary>
        /// Format specifier <c>"r"</c> is used in <see cref="ProductRevisionConverter"/> when
        /// formatting a product revision. Specifier <c>"R"</c> is similar but needed for database
        /// lookup when formatting a product revision.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) {
            switch (format) {
                case "R": // Full revision as needed by database.
                    // The database form uses major revisions only, such as "2-1" for product 2
                    // with option A major 1.
                    return FullMajorRevision;
                case "r": // Short revision as needed by displays, user interface, etc.
                    // Product 2.1 with option A 1.2 gives "2A-1B".
                    return Revision.Major.ToString(formatProvider) +
                           FormatMinorRevision(Revision.Minor) + OptionRevisionPostFix(true);
                default:
                    var s = "Type: " + Name + " Rev: " + FullMajorRevision;
                    // This is a reference comparison against the shared instance set in the
                    // constructor when no release was given.
                    if (FirmwareRelease != IncoherentFirmwareRelease.Instance)
                        s += " Firmware: " + FirmwareRelease;
                    return s;
            }
        }

        /// <summary>
        /// With a null format, the default case is used.
        /// </summary>
        public override string ToString() => ToString(null, CultureInfo.CurrentCulture);
    }
}
