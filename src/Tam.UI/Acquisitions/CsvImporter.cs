using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Reads variables from a comma-separated values file, as <see cref="CsvExporter"/> writes them.
	/// </summary>
	/// <remarks>
	/// <para>Lines starting with <c>#</c> are comments; the first comment that is a time gives the start time of
	/// the data. The first other line is the header (<c>name [unit]</c> per column) unless it holds numbers
	/// only. Each column becomes one variable, read in the invariant culture; empty cells are left out.</para>
	/// <para>The first column whose name is a registered domain header (by default <c>time</c>, in seconds) is
	/// the domain bar: the step between its first two values is the sampling time of all variables, and its
	/// first value is the time bar origin.</para>
	/// </remarks>
	internal sealed class CsvImporter {
		/// <summary>
		/// The domain headers, and whether the domain column is returned as a variable too.
		/// </summary>
		private static readonly Dictionary<string, bool> DomainHeaders = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase) {
			{ "time", true },
		};

		/// <summary>
		/// Makes columns named <paramref name="header"/> domain bars.
		/// </summary>
		/// <param name="header">The column name.</param>
		/// <param name="isVariable">Whether such a column is also returned as a variable; otherwise it only gives
		/// the sampling time.</param>
		public static void RegisterDomainHeader(string header, bool isVariable) {
			if (header == null)
				throw new ArgumentNullException(nameof(header));
			lock (DomainHeaders) {
				DomainHeaders[header] = isVariable;
			}
		}

		/// <summary>
		/// Whether a start time in the comments wins over the origin of the domain bar.
		/// </summary>
		public bool FavorHeaderTimeOverTimeBarOrigin { get; set; }

		/// <summary>
		/// The sampling time of files without a domain bar of two or more values.
		/// </summary>
		public TimeSpan SamplingTimeFallback { get; set; } = TimeSpan.FromMilliseconds(1);

		/// <summary>
		/// Reads the variables of the file at <paramref name="path"/>.
		/// </summary>
		/// <exception cref="IOException">The file could not be read, or it holds a cell that is no number.</exception>
		/// <exception cref="UnauthorizedAccessException">The file may not be read.</exception>
		public IEnumerable<IVariable<double>> Import(string path) {
			if (path == null)
				throw new ArgumentNullException(nameof(path));
			var lines = File.ReadAllLines(path, Encoding.UTF8);
			DateTime? headerTime = null;
			string[] header = null;
			char separator = CsvExporter.Separator;
			var columns = new List<List<double>>();
			var lineNumber = 0;
			foreach (var line in lines) {
				lineNumber++;
				if (line.Length == 0)
					continue;
				if (line[0] == CsvExporter.CommentMark) {
					if (headerTime == null && DateTime.TryParse(line.Substring(1).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var time))
						headerTime = time.ToUniversalTime();
					continue;
				}
				if (header == null && columns.Count == 0) {
					// Files of other tools may separate by semicolons or tabs.
					if (line.IndexOf(CsvExporter.Separator) < 0)
						separator = line.IndexOf(';') >= 0 ? ';' : line.IndexOf('\t') >= 0 ? '\t' : CsvExporter.Separator;
					var cells = Split(line, separator);
					if (!cells.All(cell => cell.Length == 0 || TryParse(cell, out _))) {
						header = cells;
						continue;
					}
				}
				var values = Split(line, separator);
				while (columns.Count < values.Length)
					columns.Add(new List<double>());
				for (var i = 0; i < values.Length; i++) {
					var cell = values[i].Trim();
					if (cell.Length == 0)
						continue;
					if (!TryParse(cell, out var value))
						throw new IOException(string.Format(CultureInfo.InvariantCulture, "Line {0} of {1}: \"{2}\" is no number.", lineNumber, path, cell));
					columns[i].Add(value);
				}
			}
			var count = Math.Max(columns.Count, header?.Length ?? 0);
			while (columns.Count < count)
				columns.Add(new List<double>());
			var infos = Enumerable.Range(0, count).Select(i => ParseHeader(header != null && i < header.Length ? header[i] : null, i)).ToArray();

			// The domain bar gives sampling time and origin.
			var domainIndex = -1;
			var domainIsVariable = false;
			lock (DomainHeaders) {
				for (var i = 0; i < count && domainIndex < 0; i++) {
					if (DomainHeaders.TryGetValue((string)infos[i].Name, out domainIsVariable))
						domainIndex = i;
				}
			}
			var samplingTime = SamplingTimeFallback;
			double? origin = null;
			if (domainIndex >= 0) {
				var domain = columns[domainIndex];
				if (domain.Count > 0)
					origin = domain[0];
				if (domain.Count > 1) {
					var ticks = (long)Math.Round((domain[1] - domain[0]) * TimeSpan.TicksPerSecond);
					if (ticks > 0)
						samplingTime = TimeSpan.FromTicks(ticks);
				}
			}
			DateTime startTime;
			if (headerTime != null && (FavorHeaderTimeOverTimeBarOrigin || origin == null))
				startTime = headerTime.Value;
			else if (origin != null && !double.IsNaN(origin.Value) && !double.IsInfinity(origin.Value))
				// The origin counts from the (local) day of the data.
				startTime = ((headerTime?.ToLocalTime() ?? FrequencyBarFactory.SomeTime).Date + TimeSpan.FromSeconds(origin.Value)).ToUniversalTime();
			else
				startTime = FrequencyBarFactory.SomeTime.ToUniversalTime();

			var result = new List<IVariable<double>>(count);
			for (var i = 0; i < count; i++) {
				if (i == domainIndex && !domainIsVariable)
					continue;
				var variable = new BufferVariable<double>(infos[i], samplingTime);
				variable.Append(startTime, columns[i]);
				result.Add(variable);
			}
			return result;
		}

		private static bool TryParse(string cell, out double value) =>
			double.TryParse(cell.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);

		/// <summary>
		/// Splits a line at the separator, honouring cells in quotes (with doubled quotes inside).
		/// </summary>
		private static string[] Split(string line, char separator) {
			var cells = new List<string>();
			var cell = new StringBuilder();
			var quoted = false;
			for (var i = 0; i < line.Length; i++) {
				var c = line[i];
				if (quoted) {
					if (c == '"') {
						if (i + 1 < line.Length && line[i + 1] == '"') {
							cell.Append('"');
							i++;
						} else
							quoted = false;
					} else
						cell.Append(c);
				} else if (c == '"')
					quoted = true;
				else if (c == separator) {
					cells.Add(cell.ToString());
					cell.Clear();
				} else
					cell.Append(c);
			}
			cells.Add(cell.ToString());
			return cells.ToArray();
		}

		/// <summary>
		/// Name and unit of a header cell <c>name [unit]</c>; a missing name becomes "Column n".
		/// </summary>
		private static IVariableInfo ParseHeader(string cell, int index) {
			var text = cell?.Trim() ?? string.Empty;
			var unit = string.Empty;
			var start = text.LastIndexOf(" [", StringComparison.Ordinal);
			if (start >= 0 && text.EndsWith("]", StringComparison.Ordinal)) {
				unit = text.Substring(start + 2, text.Length - start - 3);
				text = text.Substring(0, start);
			}
			if (text.Length == 0)
				text = "Column " + (index + 1).ToString(CultureInfo.InvariantCulture);
			return new VariableInfo(text, unit, null);
		}
	}
}
