using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Tpl = System.ValueTuple<string, ushort>;

using Melbenex.Configuration;
using Melbenex.Firmware.Composition;

namespace Melbenex.Firmware {
	/// <summary>
	/// Provides support to update a connected unit.
	/// </summary>
	public abstract class FirmwareUnit : IFormattable {

		/// <summary>
		/// Both lazies open their own database connection on first use and keep only the result, so
		/// no connection outlives the constructor's callers.
		/// </summary>
		private readonly Lazy<ProductConfiguration> _configuration;
		private readonly Lazy<string> _family;

		/// <summary>
		/// Enumerates the peripherals attached to this unit.
		/// </summary>
		/// <param name="aggressively">
		/// <b>true</b> to resolve the hidden state of the down-stream port or <b>false</b> not to mess up with the port and return the state as
		/// the unit has configured it currently.
		/// </param>
		protected internal abstract string EnumeratePeripherals(bool aggressively);

		/// <summary>
		/// Converts the value of the current instance to its equivalent string representation using the specified format and format provider.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="formatProvider">An <see cref="IFormatProvider"/> that supplies culture-specific format information.</param>
		public abstract string ToString(string format, IFormatProvider formatProvider);

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareUnit"/> class.
		/// </summary>
		protected FirmwareUnit(uint productId, ulong featureFlags, IEnumerable<IFlashArea> flashAreaQuery, bool isLive) {
			// FlashAreas is kept as given and enumerated again on every use, so a lazy query is
			// re-run each time.
			FlashAreas = flashAreaQuery ?? throw new ArgumentNullException(nameof(flashAreaQuery));
			IsLive = isLive;
			// Only flash areas with a position contribute; duplicates of the same position and
			// major revision are removed before the configuration is built.
			_configuration = new Lazy<ProductConfiguration>(() => {
				using(var db = FirmwareDatabase.Connect()) {
					return ProductConfiguration.Create(productId, featureFlags,
						(from f in FlashAreas where !string.IsNullOrEmpty(f.Position) select new Tpl(f.Position, f.MajorRevision)).Distinct().ToArray(), db);
				}
			});
			// Family depends on Configuration, so reading Family first also resolves the
			// configuration with a separate connection.
			_family = new Lazy<string>(
				() => {
					using(var db = FirmwareDatabase.Connect())
						return ProductFamily.Create(Configuration, db).Name;
				}
			);
		}

		/// <summary>
		/// A unit is updateable when at least one flash area offers a downloader; otherwise
		/// CreateDownloader returns null.
		/// </summary>
		bool Updateable => FlashAreas.Where(area => area.FirmwareDownloader != null).Any();
		internal IEnumerable<IFlashArea> FlashAreas { get; }
		internal bool IsLive { get; }
		protected ProductConfiguration Configuration => _configuration.Value;

		/// <summary>
		/// Product family.
		/// </summary>
		[DisplayName("Product family")]
		[Description("An identifier helping to choose a file for a firmware update.")]
		[NonAdvanced]
		public string Family => _family.Value;

		/// <summary>
		/// Creates a downloader for firmware of this unit.
		/// </summary>
		/// <returns>The downloader or <b>null</b> if this unit does not support firmware downloads.</returns>
		public FirmwareDownloader CreateDownloader()
			=> !Updateable ? null : new PackageDownloader(this);

		/// <summary>
		/// Both overloads resolve the product configuration, which may open the database on first
		/// call.
		/// </summary>
		internal ProductSupport QuerySupport(string name, byte hardwareCompatibility, FirmwareDatabase db)
			=> ProductSupport.Create(name, hardwareCompatibility, Configuration, db);

		internal ProductSupport QuerySupport(string flashArea, FirmwareDatabase db) => ProductSupport.Create(flashArea, Configuration, db);
		internal IEnumerable<FirmwareDependency> GetFirmwareDependencies(FirmwareDatabase db) => FirmwareDependency.Find(Configuration, db);
		internal FlashAreaAbsence GetFirmwareAbsenceReaons(FirmwareDatabase db) => FlashAreaAbsence.Find(Configuration, db);

		/// <summary>
		/// Filters the records of a type in the firmware database by the product configuration of this unit.
		/// </summary>
		/// <param name="db">The database to query.</param>
		/// <returns>Filtered query.</returns>
		public IQueryable<T> Filter<T>(FirmwareDatabase db) => _configuration.Value.Filter<T>(db ?? throw new ArgumentNullException(nameof(db)));
	}
}
