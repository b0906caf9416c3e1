using System;
using System.Collections.Generic;
using System.Linq;

namespace Melbenex.Firmware.Composition {

	/// <summary>
	/// Describes product specific constraints on firmware releases.
	/// </summary>
	internal sealed class FirmwareDependency {

		/// <summary>
		/// Dependencies are built only from database rows through Find.
		/// </summary>
		private FirmwareDependency(string dependentFirmwareName, byte dependentFirmwareHardwareCompatibility, string masterFirmwareName) {
			DependentFirmwareName = dependentFirmwareName;
			DependentFirmwareHardwareCompatibility = dependentFirmwareHardwareCompatibility;
			MasterFirmwareName = masterFirmwareName;
		}

		/// <summary>
		/// Finds firmware dependencies.
		/// </summary>
		internal static IEnumerable<FirmwareDependency> Find(ProductConfiguration configuration, FirmwareDatabase db)
			=> configuration.Filter<S08FwDependency>(db).Select(e => new FirmwareDependency(e.FwType, e.HwCompat, e.MasterFwType));

		/// <summary>
		/// The name of the dependent firmware.
		/// </summary>
		public string DependentFirmwareName { get; set; }

		/// <summary>
		/// The hardware compatibility of the dependent firmware.
		/// </summary>
		public byte DependentFirmwareHardwareCompatibility { get; set; }

		/// <summary>
		/// The name of the firmware it depends of.
		/// </summary>
		public string MasterFirmwareName { get; set; }
	}

	/// <summary>
	/// Describes the support of a product by a flash area configuration and a firmware release.
	/// </summary>
	internal sealed class S08FwSupport : T02HwCompat {

		/// <summary>
		/// The hardware property referred to by <see cref="FirmwareReleaseRange"/>.
		/// </summary>
		public string Prop { get; set; }

		/// <summary>
		/// The major revision of <see cref="Prop"/> the firmware is associated with.
		/// </summary>
		public ushort PropRevMajor { get; set; }
	}

	/// <summary>
	/// Describes hardware families.
	/// </summary>
	internal class S08Family {

		/// <summary>
		/// Splits products into distinct hardware families.
		/// </summary>
		public string Family { get; set; }
	}

	/// <summary>
	/// Declares the major revision of a property as relevant for a hardware family.
	/// </summary>
	internal sealed class T04PropRevFamily : S08Family {

		/// <summary>
		/// The name of the hardware-property as referenced by <see cref="FirmwareImageRelease"/>.
		/// </summary>
		public string Prop { get; set; }

		/// <summary>
		/// The major revision of the hardware-property the firmware is associated with.
		/// </summary>
		public ushort PropRevMajor { get; set; }
	}

	internal sealed class T04FwPropFadeIn {

		/// <summary>
		/// The name of the <see cref="FirmwareReleaseRange"/>.
		/// </summary>
		public string FwType { get; set; }

		/// <summary>
		/// The numerical identifier of the hardware compatibility.
		/// </summary>
		public byte HwCompat { get; set; }

		/// <summary>
		/// The property to fade in on.
		/// </summary>
		public string Prop { get; set; }

		/// <summary>
		/// The major revision of the hardware-property the firmware is associated with.
		/// </summary>
		public ushort PropRevMajor { get; set; }

		/// <summary>
		/// The first firmware release to fade in.
		/// </summary>
		public string FwReleaseMin { get; set; }
	}

	internal sealed class S08FwPropFadeIn {

		/// <summary>
		/// The name of the <see cref="FirmwareReleaseRange"/>.
		/// </summary>
		public string FwType { get; set; }

		/// <summary>
		/// The numerical identifier of the hardware compatibility.
		/// </summary>
		public byte HwCompat { get; set; }

		/// <summary>
		/// The first firmware release to fade in.
		/// </summary>
		public string FwReleaseMin { get; set; }
	}

	/// <summary>
	/// Describes why a flash area cannot be flashed.
	/// </summary>
	internal sealed class FlashAreaAbsence {

		readonly S08FlashAreaAbsence[] _absenceReasons;

		private FlashAreaAbsence(IEnumerable<S08FlashAreaAbsence> absenceReasons) {
			_absenceReasons = absenceReasons.ToArray();
		}

		/// <summary>
		/// Only "StoActive" has an explanation; any other absence code adds no text to the message.
		/// </summary>
		private static string GetAbsenceReason(string absence) => absence == "StoActive" ? " Safe Torque Off must not be active." : string.Empty;

		/// <summary>
		/// Lists the reasons for absent <see cref="FlashArea"/>s, as <see cref="ProductSupport.FirmwareType"/>s with <see cref="ProductSupport.HardwareCompatibilityId"/>s.
		/// </summary>
		public IEnumerable<string> GetAbsenceReasons(IEnumerable<(string fwType, byte hwCompat)> presentFirmware)
			=> _absenceReasons
				.Where(reason => !presentFirmware.Contains((reason.FwType, reason.HwCompat)))
				.Select(reason => FormattableString.Invariant($"{reason.FwType} firmware cannot be updated.{GetAbsenceReason(reason.Absence)}"));

		/// <summary>
		/// Finds absence entries for a product configuration.
		/// </summary>
		internal static FlashAreaAbsence Find(ProductConfiguration configuration, FirmwareDatabase db) => new FlashAreaAbsence(configuration.Filter<S08FlashAreaAbsence>(db));
	}

	/// <summary>
	/// Describes the support status of a product, e.g. whether it has a flash area, or which firmware types are supported.
	/// </summary>
	internal sealed class ProductSupport {

		private ProductSupport(string firmwareType, byte hardwareCompatibilityId, string releaseRangeSpecifier) {
			FirmwareType = firmwareType;
			HardwareCompatibilityId = hardwareCompatibilityId;
			ReleaseRangeSpecifier = releaseRangeSpecifier;
		}

		internal static ProductSupport Create(string firmware, byte hardwareCompatibility, ProductConfiguration configuration, FirmwareDatabase db) {
			// With no flash area for this pair the result is "unsupported"; with one that the
			// configuration does not support, the range is left unbounded instead.
			var flashArea = db.Query<T02HwCompat>().Where(hc => hc.FwType == firmware && hc.HwCompat == hardwareCompatibility).Select(hc => hc.FlashArea).FirstOrDefault();
			return flashArea != null
				? Create(flashArea, configuration, db) is var result && result != Unknown ? result : new ProductSupport(firmware, hardwareCompatibility, string.Empty)
				: new ProductSupport(firmware, hardwareCompatibility, UnsupportedReleaseRangeSpecifier);
		}

		/// <summary>
		/// With MaxVersion 99.99.99 this is "&gt;99.99.99", which no release in the accepted range
		/// satisfies, so it stands for "no release available".
		/// </summary>
		internal static readonly string UnsupportedReleaseRangeSpecifier = $">{FirmwareReleaseRange.MaxVersion}";

		static readonly ProductSupport Unknown = new ProductSupport(null, 0, UnsupportedReleaseRangeSpecifier);

		/// <summary>
		/// Each minimum becomes "&gt;=version" and they are joined with spaces, so all must hold;
		/// no rows give an empty, unbounded range.
		/// </summary>
		private static string CreateRange(IEnumerable<string> fwReleaseMinQuery)
			=> string.Join(" ", fwReleaseMinQuery.Select(t => FormattableString.Invariant($">={ParseRangeVersion(t)}")));

		internal static ProductSupport Create(string flashArea, ProductConfiguration configuration, FirmwareDatabase db) {
			// Only the first support row for the flash area is used; later rows for the same area
			// are ignored.
			var firmwareSupportQuery = configuration.Filter<S08FwSupport>(db).FirstOrDefault(f => f.FlashArea == flashArea);
			return firmwareSupportQuery != null
				? Create(firmwareSupportQuery.FwType, firmwareSupportQuery.HwCompat, db, configuration)
				: Unknown;
		}

		/// <summary>
		/// Create a product support entry from the firmware type the product supports.
		/// </summary>
		static ProductSupport Create(string firmware, byte hardwareCompatibility, FirmwareDatabase db, ProductConfiguration configuration) {
			var releaseRange = CreateRange(
				configuration.Filter<S08FwPropFadeIn>(db)
					.Where(t => t.FwType == firmware && t.HwCompat == hardwareCompatibility)
					.Select(t => t.FwReleaseMin));
			return new ProductSupport(firmware, hardwareCompatibility, releaseRange);
		}

		internal static McSherry.SemanticVersioning.SemanticVersion ParseRangeVersion(string version)
			=> SemanticVersionExtensions.ParseBackwardsCompatible(version);

		internal string ReleaseRangeSpecifier { get; }

		/// <summary>
		/// The name of the firmware type provided by main features.
		/// </summary>
		public string FirmwareType { get; }

		/// <summary>
		/// The hardware compatibility of the firmware.
		/// </summary>
		public byte HardwareCompatibilityId { get; }
	}
}
