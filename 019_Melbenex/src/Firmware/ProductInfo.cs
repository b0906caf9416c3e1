using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.TriaLink;

namespace Melbenex.Firmware {
	/// <summary>Describes a product.</summary>
	[TypeConverter("Melbenex.Firmware.ProductInfoConverter, Tam.UI")]
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public sealed class ProductInfo : IFormattable {
		private readonly ProductType _spec;
		private readonly Func<OptionModuleInfo> _optionAProvider;
		private readonly Func<OptionModuleInfo> _optionBProvider;

		private bool _optionARetrieved;
		private bool _optionBRetrieved;

		private OptionModuleInfo _optionA;
		private OptionModuleInfo _optionB;

		internal ProductInfo(ProductType spec, Version revision, IFirmwareRelease firmwareRelease, Func<OptionModuleInfo> optionAProvider, Func<OptionModuleInfo> optionBProvider) {
			_spec = spec;
			Revision = revision;
			FirmwareRelease = firmwareRelease ?? IncoherentFirmwareRelease.Instance;
			_optionAProvider = optionAProvider;
			_optionBProvider = optionBProvider;
			// Without a provider the option counts as retrieved and stays null.
			_optionARetrieved = _optionAProvider == null;
			_optionBRetrieved = _optionBProvider == null;
		}

		internal string FullMajorRevision => Revision.Major + OptionRevisionPostFix();

		/// <summary>Gets the product's name.</summary>
		[DisplayName("Product name"), Configuration.NonAdvancedAttribute, Description("The name of the product.")]
		public string Name => _spec.Name;

		/// <summary>Gets the product manufacturer.</summary>
		[Configuration.NonAdvancedAttribute, Description("Product manufacturer.")]
		public string Manufacturer => _spec.Manufacturer;

		/// <summary>Gets the product description.</summary>
		[Configuration.NonAdvancedAttribute, Description("Short product description.")]
		public string Description => _spec.Description;

		/// <summary>
		/// Gets whether a firmware update is allowed to be performed in operational state.
		/// </summary>
		[DisplayName("Allow update when operational"), Description("Whether a firmware update is allowed to be performed in operational state."), Configuration.NonAdvancedAttribute]
		public bool AllowUpdateWhenOperational => _spec.AllowUpdateWhenOperational;

		/// <summary>Gets the product revision number.</summary>
		[DisplayName("Product revision"), Configuration.NonAdvancedAttribute, Description("The product revision number"), TypeConverter("Melbenex.Firmware.ProductRevisionConverter, Tam.UI")]
		public Version Revision { get; }

		/// <summary>
		/// Gets the description of the product's first option module.
		/// </summary>
		[DisplayName("Option A"), Configuration.NonAdvancedAttribute, Description("Shows details about the first option module.")]
		public OptionModuleInfo OptionA {
			get {
				if (!_optionARetrieved) {
					// The provider is called at most once and its result, even null, is cached;
					// this is not thread safe.
					_optionA = _optionAProvider();
					_optionARetrieved = true;
				}
				return _optionA;
			}
		}

		/// <summary>
		/// Gets the description of the product's second option module.
		/// </summary>
		[DisplayName("Option B"), Configuration.NonAdvancedAttribute, Description("Shows details about the second option module.")]
		public OptionModuleInfo OptionB {
			get {
				if (!_optionBRetrieved) {
					_optionB = _optionBProvider();
					_optionBRetrieved = true;
				}
				return _optionB;
			}
		}

		/// <summary>
		/// Gets the currently running firmware release on the product.
		/// </summary>
		/// <remarks>
		/// If no recognized firmware is running on the product an instance of the <see cref="IncoherentFirmwareRelease"/> class is returned.
		/// </remarks>
		[DisplayName("Firmware release"), Description("The identifier of the firmware currently running on this product, or \"<undefined>\" if an incoherent firmware is operating on the product."), Configuration.NonAdvancedAttribute]
		public IFirmwareRelease FirmwareRelease { get; }

		string OptionRevisionPostFix(bool includeMinor = false) {
			// The count of '-' separated parts in the name decides how many option revisions are
			// appended: option A needs two parts, option B three.
			var productName = Name.Split('-');

			var result = string.Empty;
			var optionA = OptionA;
			if (optionA != null && productName.Length > 1) {
				var rev = optionA.Revision;
				result += "-" + rev.Major;
				if (includeMinor) {
					result += FormatMinorRevision(rev.Minor);
				}
			}

			var optionB = OptionB;
			if (optionB != null && productName.Length > 2) {
				// Option B is skipped when it has the same name and revision as option A, so
				// identical modules are listed once.
				if (optionA == null || optionB.Name != optionA.Name || optionB.Revision != optionA.Revision) {
					var rev = optionB.Revision;
					result += "-" + rev.Major;
					if (includeMinor) {
						result += FormatMinorRevision(rev.Minor);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Formats the minor revision number.
		/// </summary>
		/// <param name="minor">The minor revision number.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string FormatMinorRevision(int minor) {
			// Minor 1 becomes "A", 2 "B" and so on; zero or less yields nothing.
			return minor <= 0 ? string.Empty : new string((char)('@' + minor), 1);
		}

		public string ToString(string format, IFormatProvider formatProvider) {
			string result;
			switch (format) {
				case "R":
					result = FullMajorRevision;
					break;
				case "r":
					result = Revision.Major.ToString(formatProvider) + FormatMinorRevision(Revision.Minor) + OptionRevisionPostFix(true);
					break;
				default:
					result = "Type: " + Name + " Rev: " + FullMajorRevision;
					// The firmware is omitted when it is the incoherent placeholder.
					if (FirmwareRelease != IncoherentFirmwareRelease.Instance) {
						result += " Firmware: " + FirmwareRelease;
					}
					break;
			}

			return result;
		}

		public override string ToString() => ToString(null, CultureInfo.CurrentCulture);
	}
}
