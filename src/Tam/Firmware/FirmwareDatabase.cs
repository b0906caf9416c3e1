using McSherry.SemanticVersioning;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.Database;
using Melbenex.Firmware.Composition;

namespace Melbenex.Firmware {

	/// <summary>
	/// Represents the firmware database.
	/// </summary>
	public sealed class FirmwareDatabase : IDisposable {

		/// <summary>
		/// Key of the database connection string in a project database, ">Tune/References/Local links/Firmware/Location"
		/// </summary>
		public const string LocalDbConnection = "Firmware";

		/// <summary>
		/// The firmware database name.
		/// </summary>
		internal const string Name = "firmware";

		/// <summary>
		/// The firmware database filename extension.
		/// </summary>
		internal const string Extension = ".sqlite";

		///<summary>
		/// Firmware database file name.
		/// </summary>
		public static string FileName { get; internal set; } = Name + Extension;

		/// <summary>
		/// Firmware database version.
		/// </summary>
		internal const int MajorVersion = 8;

		/// <summary>
		/// Deprecation message for updating the database in the workspace.
		/// </summary>
		internal const string WorkspaceDbDeprecation = "The database is no longer supported to be updated in the workspace.";

		/// <summary>
		/// Null until the first Connect call; afterwards it remembers whether the project database
		/// could be reached so the probe runs only once per process.
		/// </summary>
		private static bool? _localDbExists; // lazy evaluation of local database
		private static readonly object LocalDbLock = new object();

		private readonly Db<TQuery> _db;

		FirmwareDatabase(Db<TQuery> db) {
			_db = db;
		}

		FirmwareDatabase(string path, bool readOnly) {
			try {
				_db = Db.ConnectToSQLite<TQuery>(path, readOnly);
				// Touching the query type forces a real access so a missing or unreadable file
				// fails here inside the try rather than on first query.
				_db.Exists(typeof(TQuery));
			} catch(DbException exception) {
				// Releases the partially opened connection before the wrapped exception is raised.
				_db?.Dispose();
				throw new FirmwareException(FormattableString.Invariant($"Failed to connect firmware database at {path}."), exception);
			}
		}

		/// <summary>
		/// The installed database sits in a Resources folder next to this assembly.
		/// </summary>
		internal static string DefaultDbPath => Path.Combine(typeof(FirmwareDatabase).Assembly.GetPath(), "Resources", FileName);

		/// <summary>
		/// Connects to the firmware database.
		/// </summary>
		/// <param name="path">The database file.</param>
		/// <param name="readOnly"><b>true</b> to connect as read-only or <b>false</b> to connect with read-write access.</param>
		public static FirmwareDatabase Connect(string path, bool readOnly) => new FirmwareDatabase(path, readOnly);

		/// <summary>
		/// Connects to an external firmware database.
		/// </summary>
		public static FirmwareDatabase Connect(string providerName, string connectionString) {
			Db<TQuery> d;
			try {
				d = Db.Connect<TQuery>(providerName, connectionString);
			} catch(DbException e) {
				throw new FirmwareException("Failed to connect firmware database.", e);
			}
			// OK, is open
			return new FirmwareDatabase(d);
		}

		/// <summary>
		/// Connects to a firmware database inside a project, or the installed one.
		/// </summary>
		/// <seealso cref="LocalDbConnection"/>
		public static FirmwareDatabase Connect() {
			FirmwareDatabase result;
			Db<TQuery> db;
			// The lock covers only the probe and the project connection; falling back to the
			// installed file happens outside it.
			lock(LocalDbLock) {
				// The first call probes with TryConnect; later calls connect directly when that
				// probe succeeded, and a later failure there throws instead of falling back.
				if(!_localDbExists.HasValue)
					_localDbExists = Db.TryConnect<TQuery>(LocalDbConnection, out db);
				else if(_localDbExists.Value)
					db = Db.Connect<TQuery>(LocalDbConnection);
				else
					db = null;
			}
			// db: null if local db not existing or cannot be connect
			// _localDbExists: only try once
			if(db != null) {
				// The project database is opened read-write as configured, whereas the installed
				// fallback below is always read-only.
				result = new FirmwareDatabase(db);
				// OK, is open
			} else {
				// Local DB not in use or fails to connect, then use Install folder
				result = Connect(DefaultDbPath, true);
			}
			return result;
		}

		/// <summary>
		/// Closes the database.
		/// </summary>
		public void Dispose() => _db.Dispose();

		private static bool IsCompatible(FirmwareDatabase db, out SemanticVersion version) {
			try {
				// A missing version row counts as 0.0.0, which is incompatible for any major
				// version other than 0; only the major part must match MajorVersion.
				return SemanticVersion.TryParse(db.QueryScript<S08Version>().FirstOrDefault()?.Version ?? "0.0.0", out version) && version.Major == MajorVersion;
			} catch(DbException) {
				// Any database error while reading the version marks it incompatible with version
				// 0.0.
				version = new SemanticVersion(0, 0);
				return false;
			}
		}

		/// <summary>
		/// Connect to a query of database table of a record type.
		/// </summary>
		public IQueryable<T> Query<T>() where T : class => _db.Query<T>();

		/// <summary>
		/// Connect to a enumerable of database table of a record type.
		/// </summary>
		public IEnumerable<T> Enumerate<T>() where T : class => _db.Enumerate<T>();

		/// <summary>
		/// Returns a query of a type of the records in this database.
		/// </summary>
		/// <returns>Query for that type.</returns>
		internal IQueryable<T> QueryScript<T>() => _db.QueryScript<T>();
		internal IQueryable<TOutput> Join<TInput, TOutput>(IEnumerable<TInput> records) => _db.Join<TInput, TOutput>(records);

		/// <summary>
		/// Replays a database script into a data table.
		/// </summary>
		/// <typeparam name="T">Type of record of the table.</typeparam>
		internal IQueryable<T> Query<T>(params object[] arguments) => _db.QueryScript<T>(arguments);

		/// <summary>
		/// Determines whether this firmware database is outdated in comparison to the <paramref name="source"/> database.
		/// </summary>
		public bool IsOutdated(FirmwareDatabase source) {
			// Outdated when this database is incompatible, or when both are compatible and this
			// one is older, for example 8.1.0 against 8.2.0. An incompatible source never makes a
			// compatible database outdated.
			return
				!IsCompatible(this, out var current) ||
				IsCompatible(source ?? throw new ArgumentNullException(nameof(source)), out var sourceVersion) && current < sourceVersion;
		}

		/// <summary>
		/// Exports the firmware database.
		/// </summary>
		/// <param name="destination">Destination file.</param>
		/// <param name="customTableCopier">Copier for customer specific records other than these that belongs to the firmware.</param>
		public static void ExportDatabase(FileInfo destination, Action<Db, Db> customTableCopier) {
			if(destination == null)
				throw new ArgumentNullException(nameof(destination));
			// The destination is recreated from scratch so no older tables or rows remain.
			if(destination.Exists)
				destination.Delete();
			// The source is always the project-linked database, never the installed one.
			using(var dst = Db.ConnectToSQLite<TQuery>(destination.FullName, readOnly: false))
			using(var src = Db.Connect<TQuery>(LocalDbConnection)) {
				// Tables are exported in a fixed order, grouped by their prefix, before the
				// remaining scripted content.
				src.ExportTable<T01Family>(dst);
				src.ExportTable<T01Firmware>(dst);
				src.ExportTable<T01FlashArea>(dst);
				src.ExportTable<T01Position>(dst);
				src.ExportTable<T02FeatureSet>(dst);
				src.ExportTable<T02HwCompat>(dst);
				src.ExportTable<T02FlashAreaDependency>(dst);
				src.ExportTable<T02Property>(dst);
				src.ExportTable<T03AllowUpdateWhenOperational>(dst);
				src.ExportTable<T03PropSerialize>(dst);
				src.ExportTable<T03PropStationType>(dst);
				src.ExportTable<T04FwPropFadeIn>(dst);
				src.ExportTable<T04PropRevFamily>(dst);
				src.ExportTable<T04PropRevFirmware>(dst);
				src.Export(dst);
				// Custom tables are copied last, after all firmware tables exist in the
				// destination.
				customTableCopier?.Invoke(src, dst);
			}
		}

		///<inheritdoc cref="ExportDatabase(FileInfo, Action{Db,Db})"/>
		public static void ExportDatabase(FileInfo destination) => ExportDatabase(destination, null);

		///<inheritdoc cref="ExportDatabase(FileInfo, Action{Db,Db})"/>
		public static void ExportDatabase<T>(FileInfo destination) where T : class => ExportDatabase(destination, (src, dst) => src.ExportTable<T>(dst));

		/// <summary>
		/// Holds a compile-time reference to the SQLite assembly so it is copied with this library;
		/// the name says it must stay.
		/// </summary>
		static void DummyFunctionToMakeSureReferencesGetCopiedProperly_DO_NOT_DELETE_THIS_CODE() {
			var type = typeof(SQLiteConnection); // Melbenex.Database referenced it.
			System.Console.WriteLine(type.FullName);
		}

		/// <summary>
		/// No longer supported; the database is not updated in the workspace anymore.
		/// </summary>
		[Obsolete("The database is no longer supported to be updated in the workspace.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static FirmwareDatabaseUpdateResult UpdateFromWorkspace(Workspace workspace)
			=> throw new NotImplementedException("This function is now obsolete. The database is no longer supported to be updated in the workspace.");

		/// <summary>
		/// No longer supported; the database is not updated in the workspace anymore.
		/// </summary>
		[Obsolete("The database is no longer supported to be updated in the workspace.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static FirmwareDatabaseUpdateResult UpdateFromPackageDirectory(string directory)
			=> throw new NotImplementedException("This function is now obsolete. The database is no longer supported to be updated in the workspace.");
	}
}
