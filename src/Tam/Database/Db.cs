using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Melbenex.Database {
	/// <summary>
	/// A connection to a database whose tables are mapped to record types by name: the table of a
	/// record type has the type's name, and its columns the names of the type's properties.
	/// </summary>
	public abstract class Db : IDisposable {
		private const string SQLiteProvider = "System.Data.SQLite";
		private bool _disposed;

		/// <summary>
		/// Wraps an open connection.
		/// </summary>
		protected Db(DbConnection connection) {
			Connection = connection ?? throw new ArgumentNullException(nameof(connection));
		}

		/// <summary>Gets the open connection.</summary>
		protected DbConnection Connection { get; }

		#region Connecting

		/// <summary>
		/// Opens the SQLite database file at <paramref name="path"/>.
		/// </summary>
		/// <param name="path">The database file.</param>
		/// <param name="readOnly"><b>true</b> to open an existing file read-only; <b>false</b> to open or create it for writing.</param>
		/// <exception cref="DbException">The database could not be opened.</exception>
		public static Db<TQuery> ConnectToSQLite<TQuery>(string path, bool readOnly) where TQuery : class, IQueryStore, new() {
			if (path == null) throw new ArgumentNullException(nameof(path));
			var builder = new SQLiteConnectionStringBuilder {
				DataSource = path,
				ReadOnly = readOnly,
				FailIfMissing = readOnly,
			};
			return Open<TQuery>(new SQLiteConnection(builder.ConnectionString));
		}

		/// <summary>
		/// Opens a database with the given ADO.NET provider.
		/// </summary>
		/// <param name="providerName">The invariant name of the provider, e.g. System.Data.SQLite.</param>
		/// <param name="connectionString">The connection string.</param>
		/// <exception cref="DbException">The database could not be opened.</exception>
		public static Db<TQuery> Connect<TQuery>(string providerName, string connectionString) where TQuery : class, IQueryStore, new() {
			if (connectionString == null) throw new ArgumentNullException(nameof(connectionString));
			DbConnection connection;
			if (string.IsNullOrEmpty(providerName) || string.Equals(providerName, SQLiteProvider, StringComparison.OrdinalIgnoreCase)) {
				connection = new SQLiteConnection(connectionString);
			} else {
				connection = DbProviderFactories.GetFactory(providerName).CreateConnection();
				connection.ConnectionString = connectionString;
			}
			return Open<TQuery>(connection);
		}

		/// <summary>
		/// Opens the database of the connection string named <paramref name="connectionName"/> in the
		/// application configuration.
		/// </summary>
		/// <exception cref="ConfigurationErrorsException">No such connection string is configured.</exception>
		/// <exception cref="DbException">The database could not be opened.</exception>
		public static Db<TQuery> Connect<TQuery>(string connectionName) where TQuery : class, IQueryStore, new() {
			var settings = GetConnectionSettings(connectionName)
				?? throw new ConfigurationErrorsException("No connection string named " + connectionName + " is configured.");
			return Connect<TQuery>(settings.ProviderName, settings.ConnectionString);
		}

		/// <summary>
		/// Tries to open the database of the connection string named <paramref name="connectionName"/>.
		/// </summary>
		/// <returns>Whether the connection string is configured and the database could be opened.</returns>
		public static bool TryConnect<TQuery>(string connectionName, out Db<TQuery> db) where TQuery : class, IQueryStore, new() {
			db = null;
			var settings = GetConnectionSettings(connectionName);
			if (settings == null || string.IsNullOrEmpty(settings.ConnectionString)) {
				return false;
			}
			try {
				db = Connect<TQuery>(settings.ProviderName, settings.ConnectionString);
				return true;
			} catch (Exception exception) when (exception is DbException || exception is ArgumentException || exception is InvalidOperationException || exception is ConfigurationErrorsException) {
				Diagnostics.Log.Warn("Could not connect database " + connectionName + ": " + exception.Message);
				return false;
			}
		}

		private static ConnectionStringSettings GetConnectionSettings(string connectionName) {
			if (connectionName == null) throw new ArgumentNullException(nameof(connectionName));
			try {
				return ConfigurationManager.ConnectionStrings[connectionName];
			} catch (ConfigurationErrorsException) {
				return null;
			}
		}

		private static Db<TQuery> Open<TQuery>(DbConnection connection) where TQuery : class, IQueryStore, new() {
			try {
				connection.Open();
			} catch {
				connection.Dispose();
				throw;
			}
			return new Db<TQuery>(connection);
		}

		#endregion

		#region Records

		/// <summary>Gets the name of the table of a record type.</summary>
		protected static string TableName(Type recordType) => recordType.Name;

		/// <summary>Quotes an identifier.</summary>
		protected static string Quote(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

		/// <summary>
		/// Determines whether the table (or view) of <paramref name="recordType"/> exists.
		/// </summary>
		/// <exception cref="DbException">The database cannot be read.</exception>
		public bool Exists(Type recordType) {
			if (recordType == null) throw new ArgumentNullException(nameof(recordType));
			using (var command = CreateCommand("SELECT COUNT(*) FROM sqlite_master WHERE type IN ('table', 'view') AND name = @p0", TableName(recordType))) {
				return Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture) > 0;
			}
		}

		/// <summary>
		/// Queries all records of the table of <typeparamref name="T"/>.
		/// </summary>
		public IQueryable<T> Query<T>() where T : class => Enumerate<T>().ToList().AsQueryable();

		/// <summary>
		/// Reads all records of the table of <typeparamref name="T"/>.
		/// </summary>
		public IEnumerable<T> Enumerate<T>() where T : class => Read<T>("SELECT * FROM " + Quote(TableName(typeof(T))));

		/// <summary>
		/// Creates a command of <paramref name="sql"/> with the parameters <c>@p0</c>, <c>@p1</c>, … set to <paramref name="arguments"/>.
		/// </summary>
		protected DbCommand CreateCommand(string sql, params object[] arguments) {
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			var command = Connection.CreateCommand();
			command.CommandText = sql;
			if (arguments != null) {
				for (var i = 0; i < arguments.Length; i++) {
					var parameter = command.CreateParameter();
					parameter.ParameterName = "@p" + i.ToString(CultureInfo.InvariantCulture);
					parameter.Value = ToDbValue(arguments[i]);
					command.Parameters.Add(parameter);
				}
			}
			return command;
		}

		/// <summary>
		/// Runs <paramref name="sql"/> and maps each row to a <typeparamref name="T"/> by column names.
		/// </summary>
		protected IEnumerable<T> Read<T>(string sql, params object[] arguments) {
			var result = new List<T>();
			using (var command = CreateCommand(sql, arguments))
			using (var reader = command.ExecuteReader()) {
				var mapper = RecordMapper.Get(typeof(T), reader);
				while (reader.Read()) {
					result.Add((T)mapper.Create(reader));
				}
			}
			return result;
		}

		private static object ToDbValue(object value) {
			switch (value) {
				case null:
					return DBNull.Value;
				case ulong unsignedLong:
					return unchecked((long)unsignedLong);
				case uint unsignedInt:
					return (long)unsignedInt;
				case Enum enumeration:
					return Convert.ToInt64(enumeration, CultureInfo.InvariantCulture);
				default:
					return value;
			}
		}

		/// <summary>
		/// Creates the table of <typeparamref name="T"/> in <paramref name="destination"/>, replacing an
		/// existing one, and copies all records.
		/// </summary>
		public void ExportTable<T>(Db destination) where T : class => ExportTable(TableName(typeof(T)), destination);

		/// <summary>
		/// Copies a table with its definition and all rows to <paramref name="destination"/>.
		/// </summary>
		protected void ExportTable(string table, Db destination) {
			if (destination == null) throw new ArgumentNullException(nameof(destination));
			string definition;
			using (var command = CreateCommand("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0", table)) {
				definition = command.ExecuteScalar() as string;
			}
			using (var transaction = destination.Connection.BeginTransaction()) {
				using (var command = destination.CreateCommand("DROP TABLE IF EXISTS " + Quote(table))) {
					command.Transaction = transaction;
					command.ExecuteNonQuery();
				}
				using (var select = CreateCommand("SELECT * FROM " + Quote(table)))
				using (var reader = select.ExecuteReader()) {
					var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
					if (definition == null) {
						// Not an SQLite source: the columns are typed by the values they hold.
						definition = "CREATE TABLE " + Quote(table) + " (" + string.Join(", ", columns.Select(Quote)) + ")";
					}
					using (var create = destination.CreateCommand(definition)) {
						create.Transaction = transaction;
						create.ExecuteNonQuery();
					}
					var insertText = "INSERT INTO " + Quote(table) + " (" + string.Join(", ", columns.Select(Quote)) + ") VALUES (" +
						string.Join(", ", columns.Select((_, i) => "@p" + i.ToString(CultureInfo.InvariantCulture))) + ")";
					var values = new object[columns.Length];
					while (reader.Read()) {
						reader.GetValues(values);
						using (var insert = destination.CreateCommand(insertText, values)) {
							insert.Transaction = transaction;
							insert.ExecuteNonQuery();
						}
					}
				}
				transaction.Commit();
			}
		}

		#endregion

		/// <summary>
		/// Closes the connection.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Closes the connection.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true;
				if (disposing) {
					Connection.Dispose();
				}
			}
		}

		/// <summary>
		/// Maps the columns of a result to the writable properties of a record type with the same names.
		/// </summary>
		private sealed class RecordMapper {
			private readonly Type _type;
			private readonly KeyValuePair<int, PropertyInfo>[] _columns;

			private RecordMapper(Type type, KeyValuePair<int, PropertyInfo>[] columns) {
				_type = type;
				_columns = columns;
			}

			internal static RecordMapper Get(Type type, IDataRecord reader) {
				var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(property => property.CanWrite && property.GetIndexParameters().Length == 0)
					.ToDictionary(property => property.Name, StringComparer.OrdinalIgnoreCase);
				var columns = new List<KeyValuePair<int, PropertyInfo>>();
				for (var i = 0; i < reader.FieldCount; i++) {
					if (properties.TryGetValue(reader.GetName(i), out var property)) {
						columns.Add(new KeyValuePair<int, PropertyInfo>(i, property));
					}
				}
				return new RecordMapper(type, columns.ToArray());
			}

			internal object Create(IDataRecord record) {
				var result = Activator.CreateInstance(_type, true);
				foreach (var column in _columns) {
					var value = record.IsDBNull(column.Key) ? null : record.GetValue(column.Key);
					column.Value.SetValue(result, Convert(value, column.Value.PropertyType));
				}
				return result;
			}

			private static object Convert(object value, Type type) {
				var target = Nullable.GetUnderlyingType(type) ?? type;
				if (value == null) {
					return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
				}
				if (target.IsInstanceOfType(value)) {
					return value;
				}
				if (target.IsEnum) {
					return value is string name ? Enum.Parse(target, name, true) : Enum.ToObject(target, System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
				}
				if (target == typeof(ulong) && value is long signedLong) {
					return unchecked((ulong)signedLong);
				}
				if (target == typeof(uint) && value is long longValue && longValue < 0) {
					return unchecked((uint)longValue);
				}
				if (target == typeof(bool) && value is string text) {
					return text == "1" || bool.Parse(text);
				}
				return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
			}
		}
	}

	/// <summary>
	/// A database whose named queries are stored in the table of <typeparamref name="TQuery"/>.
	/// </summary>
	/// <typeparam name="TQuery">The record type of the query store.</typeparam>
	public sealed class Db<TQuery> : Db where TQuery : class, IQueryStore, new() {
		private readonly Dictionary<string, string> _scripts = new Dictionary<string, string>(StringComparer.Ordinal);

		internal Db(DbConnection connection)
			: base(connection) {
		}

		/// <summary>
		/// Gets the SQL text of the query named after <paramref name="recordType"/>.
		/// </summary>
		/// <exception cref="InvalidOperationException">The query store holds no such query.</exception>
		private string GetScript(Type recordType) {
			var name = TableName(recordType);
			lock (_scripts) {
				if (!_scripts.TryGetValue(name, out var script)) {
					script = Read<TQuery>("SELECT * FROM " + Quote(TableName(typeof(TQuery))) + " WHERE " + Quote(nameof(IQueryStore.Name)) + " = @p0", name)
						.Select(query => query.Query)
						.FirstOrDefault()
						?? throw new InvalidOperationException("The database holds no query " + name + ".");
					_scripts.Add(name, script);
				}
				return script;
			}
		}

		/// <summary>
		/// Runs the stored query named after <typeparamref name="T"/> with the parameters <c>@p0</c>, <c>@p1</c>, …
		/// set to <paramref name="arguments"/>.
		/// </summary>
		public IQueryable<T> QueryScript<T>(params object[] arguments) => Read<T>(GetScript(typeof(T)), arguments).ToList().AsQueryable();

		/// <summary>
		/// Fills a temporary table named after <typeparamref name="TInput"/> with <paramref name="records"/>
		/// and runs the stored query named after <typeparamref name="TOutput"/>, which joins it.
		/// </summary>
		public IQueryable<TOutput> Join<TInput, TOutput>(IEnumerable<TInput> records) {
			if (records == null) throw new ArgumentNullException(nameof(records));
			var table = Quote(TableName(typeof(TInput)));
			var properties = typeof(TInput).GetProperties(BindingFlags.Instance | BindingFlags.Public)
				.Where(property => property.CanRead && property.GetIndexParameters().Length == 0)
				.ToArray();
			var columns = string.Join(", ", properties.Select(property => Quote(property.Name)));
			var script = GetScript(typeof(TOutput));
			lock (Connection) {
				using (var drop = CreateCommand("DROP TABLE IF EXISTS temp." + table)) {
					drop.ExecuteNonQuery();
				}
				using (var create = CreateCommand("CREATE TEMP TABLE " + table + " (" + columns + ")")) {
					create.ExecuteNonQuery();
				}
				try {
					var insertText = "INSERT INTO temp." + table + " (" + columns + ") VALUES (" +
						string.Join(", ", properties.Select((_, i) => "@p" + i.ToString(CultureInfo.InvariantCulture))) + ")";
					foreach (var record in records) {
						using (var insert = CreateCommand(insertText, properties.Select(property => property.GetValue(record)).ToArray())) {
							insert.ExecuteNonQuery();
						}
					}
					return Read<TOutput>(script).ToList().AsQueryable();
				} finally {
					using (var drop = CreateCommand("DROP TABLE IF EXISTS temp." + table)) {
						drop.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Copies the query store to <paramref name="destination"/>.
		/// </summary>
		public void Export(Db destination) => ExportTable<TQuery>(destination);
	}
}
