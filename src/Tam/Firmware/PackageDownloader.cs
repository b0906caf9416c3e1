/*
 * Updates every flash area of a product from one firmware package, then reports or enforces what
 * the package check found. CheckFirmwareFile compares the package with the firmware now on each
 * area, plus firmware the dependency table says must be restored, and yields messages.
 * GetTransferInformation and the string overload of CheckFirmwareFile return these messages as
 * text, while DownloadAsync turns the non-warning ones into exceptions before DoDownload runs.
 * DoDownload builds one FirmwareContext per firmware and runs their downloads in parallel, keeping
 * master/dependent order. Each context's progress fraction is summed into one overall figure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melbenex.Collections;
using Melbenex.Firmware.Composition;

namespace Melbenex.Firmware {
	sealed class PackageDownloader : FirmwareDownloader {
		readonly FirmwareUnit _product;

		/// <summary>
		/// The base downloader targets the product itself when it is a flash area, otherwise its
		/// first flash area, which is null if it has none.
		/// </summary>
		internal PackageDownloader(FirmwareUnit product) : base(product as IFlashArea ?? product.FlashAreas.FirstOrDefault())
			=> _product = product;

		static readonly FirmwareNameComparer FirmwareComparer = new FirmwareNameComparer();

		/// <summary>
		/// Ranges are equal when their names match ordinally; hardware compatibility is ignored, so
		/// Distinct keeps one range per name, and a null range hashes to zero.
		/// </summary>
		sealed class FirmwareNameComparer : IEqualityComparer<FirmwareRange> {
			public bool Equals(FirmwareRange x, FirmwareRange y)
				=> string.CompareOrdinal(x?.Name, y?.Name) == 0;

			public int GetHashCode(FirmwareRange obj)
				=> obj?.Name.GetHashCode() ?? 0;
		}

		/// <returns>
		/// When reporting progress, remember to prefix warnings with <code>"\w"</code>.
		/// </returns>
		IEnumerable<string> CheckFirmwareFile(Package package) {
			// With anomalies permitted, GetMessage turns a message into a labelled warning;
			// otherwise it stays a plain message, which DownloadAsync treats as an error.
			var permitAnomalies = PermitAnomalies;
			string GetMessage(string message, string warnLabel)
				=> permitAnomalies ? FormattableString.Invariant($"{WarnPrefix}{warnLabel}: {message}") : message;
			var verification = package.Verify();
			if (verification.Length > 0)
				yield return $"{WarnPrefix}WARNING: {verification}";

			using (var db = FirmwareDatabase.Connect()) {
				var dependencies = _product.GetFirmwareDependencies(db).ToArray();
				// Current firmware of every area, followed by absent firmware with a null area;
				// entries for which Contains with false is true drop out, and the rest are tested
				// again below with true.
				var firmware = GetFirmware(_product.FlashAreas, dependencies, db)
					.Where(fw => !package.Contains(fw.Item2, false)).ToArray();
				// The second test implies the first, so this fires when an entry with a downloader
				// has an empty release range; the message then lists every remaining entry, not
				// only the empty ones.
				if (firmware.Any(fw => fw.Item2.ReleaseRange.IsEmpty) &&
					firmware.Where(fw => fw.Item1?.FirmwareDownloader != null).Any(fw => fw.Item2.ReleaseRange.IsEmpty)) {
					var torevert = string.Join(", ", firmware.Select(r => FirmwareBaseSpec.FormatFirmware(r.Item2.Name, r.Item2.HardwareCompatibilityId)));
					yield return GetMessage(FormattableString.Invariant($"This firmware doesn't support {_product:P}, namely {torevert}."), "CAUTION");
				}

				foreach (var fw in firmware.Where(fw => !fw.Item2.ReleaseRange.IsEmpty)) {
					if (package.Contains(fw.Item2, true)) {
						var original = fw.Item2.FeatureSet;
						var replacement = FirmwareRelease.Create(package.GetFirmware(fw.Item2).Release, _product.Family).FeatureSet;
						string reason;
						// A feature set with an empty name counts as none, e.g. original "" and
						// replacement X gives "Changes to X."
						if (original.Name.Length == 0)
							reason = FormattableString.Invariant($"Changes to {replacement}.");
						else if (replacement.Name.Length == 0)
							reason = FormattableString.Invariant($"Looses {original}.");
						else
							reason = FormattableString.Invariant($"Changes from {original} to {replacement}.");
						yield return $"{WarnPrefix}WARNING: {reason}";
					} else
// ReSharper disable once ConstantNullCoalescingCondition
						if (fw.Item1?.FirmwareDownloader != null) {
						var reason = FormattableString.Invariant($"Expected firmware file to contain a firmware {fw.Item2}.");
						yield return $"{WarnPrefix}WARNING: {reason}";
						}
				}
			}
		}

		/// <summary>
		/// Materialized so that callers enumerating it more than once see the same areas.
		/// </summary>
		IEnumerable<IFlashArea> GetFlashAreasWithDownloaders()
			=> _product.FlashAreas.Where(area => area.FirmwareDownloader != null).ToArray();

		/// <summary>
		/// Only areas that answer a ping count as accessible.
		/// </summary>
		IFlashArea[] GetAccessibleFlashAreas() => GetFlashAreasWithDownloaders().Where(area => area.Ping()).ToArray();

		/// <summary>
		/// Gets the current firmware or a predetermined alternative.
		/// </summary>
		IEnumerable<(IFlashArea, FirmwareRange)> GetFirmware(IEnumerable<IFlashArea> flashAreas, FirmwareDatabase db)
			=> flashAreas.Select(area => (area, FirmwareRange.Create(_product, area, db)));

		/// <summary>
		/// Finds dependents of broken masters whose name is on no flash area, with an unknown
		/// feature set, one per name; those that are masters themselves recurse. Example: A is
		/// broken, B depends on A, C depends on B, and neither B nor C is present, so the result is
		/// B, then C. Recursion stops once no found firmware is a master.
		/// </summary>
		IEnumerable<FirmwareRange> GetAbsentFirmware(IEnumerable<IFlashArea> flashAreas, IEnumerable<string> brokenMasterFirmware, IEnumerable<FirmwareDependency> dependencies, FirmwareDatabase db) {
			var firmware = dependencies.Where(dependency => brokenMasterFirmware.Contains(dependency.MasterFirmwareName) && flashAreas.All(area => area.FirmwareInfo.Name != dependency.DependentFirmwareName))
				.Select(dependency => FirmwareRange.Create(_product, dependency.DependentFirmwareName, dependency.DependentFirmwareHardwareCompatibility, FeatureSetImpl.UnknownFeatureSet, db))
				.Distinct(FirmwareComparer).ToArray();
			var masterNames = firmware.Where(fw => dependencies.Any(dep => dep.MasterFirmwareName == fw.Name)).Select(fw => fw.Name);
			return masterNames.Any() ? firmware.Concat(GetAbsentFirmware(flashAreas, masterNames, dependencies, db)) : firmware;
		}

		/// <summary>
		/// Gets the broken current firmware or a predetermined alternative.
		/// </summary>
		IEnumerable<FirmwareRange> GetAbsentFirmware(IEnumerable<IFlashArea> flashAreas, IEnumerable<FirmwareDependency> dependencies, FirmwareDatabase db) {
			// An area counts as broken only if it has a downloader that reports its target not
			// intact; an area without a downloader yields null, which becomes false.
			var brokenMasterFirmware = flashAreas.Where(flashArea => !flashArea.FirmwareDownloader?.IsTargetIntact() ?? false)
				.Select(flashArea => flashArea.FirmwareInfo.Name).ToArray();
			return GetAbsentFirmware(flashAreas, brokenMasterFirmware, dependencies, db);
		}

		/// <summary>
		/// Gets the current firmware including all firmware meant to be injected later plus all flash areas including those
		/// firmware is meant to be injected to later.
		/// By nature, the <see cref="IFlashArea"/> part of the tuple will be <see langword="null"/> for the alternative firmware.
		/// </summary>
		IEnumerable<(IFlashArea, FirmwareRange)> GetFirmware(IEnumerable<IFlashArea> flashAreas, IEnumerable<FirmwareDependency> dependencies, FirmwareDatabase db)
			=> GetFirmware(flashAreas, db).Concat<(IFlashArea, FirmwareRange)>(
				GetAbsentFirmware(flashAreas, dependencies, db).Select(range => ((IFlashArea)null, range)));

		/// <summary>
		/// Asks each area's downloader for a readiness error and hands any errors to ThrowCombined
		/// under one wrapper; every area passed in must have a downloader.
		/// </summary>
		static void CheckTargetReadiness(IFlashArea[] flashAreas)
			=> (from host in flashAreas select host.FirmwareDownloader.GetTargetReadiness() into error where error != null select new FirmwareException(error)).ThrowCombined(ex => new FirmwareException($"The device is not ready for an update.", ex));

		async Task DoDownload(Package package, ICancelableProgress<FirmwareProgressState> progress)
		{
			// Peripherals are enumerated before the area lists below are read; the return value is
			// ignored here.
			_product.EnumeratePeripherals(false);

			var flashAreas = GetFlashAreasWithDownloaders().ToArray();
			var accessableFlashAreas = GetAccessibleFlashAreas();
			CheckTargetReadiness(flashAreas);

			FirmwareRange[] fw;
			IEnumerable<(string, byte)> abs;
			var isLive = _product.IsLive;
			FlashAreaAbsence absences;
			IEnumerable<FirmwareDependency> dependencies;
			using (var db = FirmwareDatabase.Connect()) {
				dependencies = _product.GetFirmwareDependencies(db).ToArray();
				// Order matters: one entry per area in area order, then absent firmware, which the
				// pairing with flashAreas below depends on.
				fw = GetFirmware(flashAreas, dependencies, db)
					.Select(item => item.Item2)
					.ToArray();
				if (isLive) {
					absences = _product.GetFirmwareAbsenceReaons(db);
					// Names and hardware ids from accessible areas, plus absent firmware, are
					// matched against the absence reasons; offline products skip this check.
					abs = GetFirmware(accessableFlashAreas, dependencies, db).Select(item => (item.Item2.Name, item.Item2.HardwareCompatibilityId)).ToArray();
				} else {
					absences = null;
					abs = null;
				}
			}
			if (isLive)
				absences.GetAbsenceReasons(abs).Select(reason => new FirmwareException(reason)).ThrowCombined(ex => new FirmwareException("The device is not ready for an update.", ex));

			FirmwareContext[] firmwareContext = null;
			// Each context's fraction runs from 0 to 1; with 4 firmware this is 0.25, so the total
			// is the sum of fractions times 0.25.
			var oneFraction = 1f / fw.Length;
			var sync = Debugger.IsAttached;
			// firmwareContext is declared first because the progress callback captures it and
			// reads the finished array. Absent firmware beyond the last area has no flash area, so
			// its context gets a null downloader and resolves one later.
			firmwareContext = fw.OuterZip(flashAreas, (firmware, flashArea) => new FirmwareContext(_product, package, firmware, flashArea?.FirmwareDownloader, sync // keep IO machines in synchronoues mode when debugging to recieve proper call stacks after exceptions
					, progress.Nest((outerProgress, state) => outerProgress.Report(firmwareContext.Sum(FirmwareContext.GetProgress) * oneFraction, state.Status)))
				).ToArray();
			progress.ThrowIfCancellationRequested();

			// Turns each dependency into a (dependent, master) context pair, dropping pairs with
			// either side missing.
			var dependencies_ = dependencies.Select(d => Tuple.Create(firmwareContext.FirstOrDefault(context => context.Name == d.DependentFirmwareName), firmwareContext.FirstOrDefault(context => context.Name == d.MasterFirmwareName)))
				.Where(t => t.Item1 != null && t.Item2 != null).ToArray();
			Task downloadTasks;
			try {
				// An InvalidOperationException from the traversal is reported as an inconsistent
				// dependency table.
				downloadTasks = firmwareContext.ParallelTraversal(dependencies_, FirmwareContext.DoDownload);
			} catch (InvalidOperationException e) {
				throw new CompositionException("The firmware dependency table is inconsistent.", e);
			}
			try {
				// All parallel failures are collected, flattened and wrapped in one exception.
				await downloadTasks.WithAggregateException().ConfigureAwait(false);
			} catch (AggregateException x) {
				throw new FirmwareException("Update failed.", x.Flatten());
			}
		}

		public override IEnumerable<FirmwareFileQuery> FileQueries { get {
			var family = _product.Family;
			// One standard-relevance query per product family, matching files named after the
			// family followed by a dash.
			yield return new FirmwareFileQuery(this, FirmwareFileQuery.Relevance.Standard, family, null, $"{family}-*", null, null, false);
		} }

		#region FirmwareDownloader

		/// <summary>
		/// Only the first path is opened. Package warnings come first, then each area's
		/// downloader's transfer text for its package entry, or "unknown"; Zip stops at the last
		/// area, so absent firmware adds nothing, and blank texts are dropped.
		/// </summary>
		public override string GetTransferInformation(params string[] paths) {
			var result = base.GetTransferInformation(paths);
			using (var package = new Package(paths[0])) {
				foreach (var warning in CheckFirmwareFile(package))
					result += warning + Environment.NewLine;

				var flashAreas = GetFlashAreasWithDownloaders().ToArray();
				IEnumerable<FirmwareRange> firmware;
				IEnumerable<FirmwareDependency> dependencies;
				using (var db = FirmwareDatabase.Connect()) {
					dependencies = _product.GetFirmwareDependencies(db).ToArray();
					firmware = GetFirmware(flashAreas, dependencies, db).Select(fw => fw.Item2);
					result += string.Join(Environment.NewLine,
						flashAreas.Zip(firmware, (fa, fw) => fa.FirmwareDownloader.GetTransferInformation(package.GetFirmware(fw)?.Name ?? "unknown")).Where(info => !string.IsNullOrWhiteSpace(info))
					);
				}
			}
			return result;
		}

		protected override async Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
			using (var package = new Package(firmware)) {
				(from check in CheckFirmwareFile(package) where !check.StartsWith(EscapeSequenceWarning, StringComparison.Ordinal) select new FirmwareException(check)).ThrowCombined(ex => new FirmwareException("The firmware cannot be used to update this product.", ex));
				await DoDownload(package, progress).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Returns null when the package yields no messages; errors from opening or checking the
		/// package come back as text, and the package is disposed in every case once opened.
		/// </summary>
		public override string CheckFirmwareFile(string firmwareFile, IProgress<string> progress) {
			Package package;
			try {
				package = new Package(firmwareFile);
			} catch (CompositionException e) {
				return e.FullMessage();
			}
			try {
				string reasons;
				try {
					reasons = string.Join(Environment.NewLine, CheckFirmwareFile(package));
				} catch (FirmwareException e) {
					reasons = e.FullMessage();
				}
				return reasons.Length == 0 ? null : reasons;
			} finally {
				package.Dispose();
			}
		}

		/// <summary>
		/// Sub-downloaders run their epilogue as non-root downloads after the base one.
		/// </summary>
		protected internal override void Epilogue(IProgress<FirmwareProgressState> progress, bool isRootDownload) {
			base.Epilogue(progress, isRootDownload);
			foreach (var fa in GetFlashAreasWithDownloaders()) {
				fa.FirmwareDownloader.Epilogue(progress, false);
			}
		}

		#endregion

		/// <summary>
		/// Download state for one firmware: the target downloader, which may be resolved late, and
		/// the fraction that DoDownload's callback sums.
		/// </summary>
		sealed class FirmwareContext {
			readonly FirmwareUnit _product;
			readonly Package _package;
			readonly FirmwareDownloader _downloader;
			readonly IProgress<string> _composerProgress;
			readonly ICancelableProgress<FirmwareProgressState> _nestedProgress;
			readonly ICancelableProgress<FirmwareProgressState> _outerProgress;
			readonly bool _sync;
			float _fraction;

			public FirmwareContext(FirmwareUnit product, Package package, FirmwareRange firmware, FirmwareDownloader downloader, bool sync, ICancelableProgress<FirmwareProgressState> progress) {
				_product = product;
				_package = package;
				Firmware = firmware;
				_downloader = downloader;
				_sync = sync;
				_outerProgress = progress;
				// Status passing through is tagged with the firmware name by OnProgressChanged.
				_nestedProgress = progress.Nest(OnProgressChanged);
				// Progress<T> posts to the captured synchronization context, so composer messages
				// may arrive after Compose returns.
				_composerProgress = new Progress<string>(ReportComposerProgress);
			}

			public FirmwareRange Firmware { get; }

			public string Name { get { return Firmware.Name; } }

			void ReportComposerProgress(string message) => _nestedProgress.Report(0, message);

			/// <summary>
			/// Stores the fraction and forwards the status indented and prefixed with the firmware
			/// name, keeping the warning prefix in front. The 0 passed on is not used by the outer
			/// callback, which recomputes the total from every context.
			/// </summary>
			void OnProgressChanged(ICancelableProgress<FirmwareProgressState> progress, FirmwareProgressState state) {
				_fraction = state.Fraction;
				if (state.Status is string s) {
					var name = Firmware.Name;
					if (s.StartsWith(WarnPrefix, StringComparison.Ordinal))
						progress.Report(0f, FormattableString.Invariant($"{WarnPrefix}\t{name}: {s.Substring(WarnPrefix.Length)}"));
					else
						progress.Report(0f, FormattableString.Invariant($"\t{name}: {s}"));
				} else
					progress.Report(0f, state.Status);
			}

			/// <summary>
			/// For absent firmware, peripherals are enumerated again, and the pinged area now
			/// carrying this firmware's name supplies the downloader. If none exists, the known
			/// absence reasons are thrown, or a generic message if there are none; an area without
			/// a downloader cannot be updated.
			/// </summary>
			FirmwareDownloader GetDownloader() {
				if (_downloader == null) {
					var enumeratePeripherals = _product.EnumeratePeripherals(true);
					if (enumeratePeripherals != null)
						_outerProgress.Report(0, WarnPrefix + enumeratePeripherals);
					var flashAreas = _product.FlashAreas.Where(it => it.Ping()).ToArray();
					var area = flashAreas.FirstOrDefault(it => it.FirmwareInfo.Name == Firmware.Name);
					if (area == null) {
						FlashAreaAbsence absences;
						(string, byte)[] abs;
						using (var db = FirmwareDatabase.Connect()) {
							absences = _product.GetFirmwareAbsenceReaons(db);
						}
						abs = flashAreas.Select(area_ => (area_.FirmwareInfo.Name, area_.FirmwareInfo.HardwareCompatibility)).ToArray();
						(from reason in absences.GetAbsenceReasons(abs) select new FirmwareException(reason)).ThrowCombined(ex => new FirmwareException(FormattableString.Invariant($"{Firmware.Name} is still inaccessible after having fixed other firmware."), ex));
						throw new FirmwareException(FormattableString.Invariant($"{Firmware.Name} is still inaccessible after having fixed other firmware."));
					}
					var downloader = area.FirmwareDownloader;
					if (downloader == null)
						throw new InvalidOperationException(Firmware.Name + " cannot be directly updated.");
					return downloader;
				} else
					return _downloader;
			}

			public static float GetProgress(FirmwareContext context) => context._fraction;

			public async Task DoDownload() {
				var downloader = GetDownloader();
				FirmwareEntry entry;
				// Contexts run in parallel and share one package, so reads from it are serialized.
				lock (_package)
					entry = _package.GetFirmware(Firmware);
				//revieved package might not contain requested dependencies
				if (entry == null)
					return;

				var name = Firmware.Name;
				var flashArea = downloader.Target;
				var desiredFirmware = FirmwareBaseSpec.FormatFirmware(name, Firmware.HardwareCompatibilityId);

				_nestedProgress.ThrowIfCancellationRequested();
				_outerProgress.Report(0f, FormattableString.Invariant($"Updating {flashArea.FlashName ?? name} with {desiredFirmware} firmware…"));

				bool didcompose;
				// When Compose reports no composition, a differing firmware already on the area is
				// noted as a warning; an area holding FirmwareInfo.Empty is skipped.
				using (var stream = downloader.Compose(_composerProgress, _package, entry, out didcompose)) {
					if (!didcompose) {
						var existingFirmware = flashArea.FirmwareInfo;
						if (!ReferenceEquals(existingFirmware, FirmwareInfo.Empty)) {
							var oldFirmware = FirmwareBaseSpec.FormatFirmware(existingFirmware.Name, existingFirmware.HardwareCompatibility);
							if (oldFirmware != desiredFirmware)
								_nestedProgress.Report(0, FormattableString.Invariant($"{WarnPrefix}\t{name}: Original firmware was {oldFirmware}."));
						}
					}

					try {
						// Synchronous mode is used only while a debugger is attached.
						if (_sync)
							downloader.DoDownload(stream, _nestedProgress);
						else
							await downloader.DoDownloadAsync(stream, _nestedProgress).ConfigureAwait(false);
					} catch (FirmwareException x) {
						throw new FirmwareException(FormattableString.Invariant($"Failed to update {name} firmware."), x);
					}

					// Marks this context complete for the summed progress.
					_fraction = 1f;
					_outerProgress.Report(0f, FormattableString.Invariant($"Updating {name} firmware done."));
				}
			}

			/// <summary>
			/// Static adapter so ParallelTraversal can start each context's download.
			/// </summary>
			public static Task DoDownload(FirmwareContext context) => context.DoDownload();
		}
	}
}
