using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Writes variables to a comma-separated values file that <see cref="CsvImporter"/> reads back.
	/// </summary>
	/// <remarks>
	/// <para>The file starts with a comment line holding the start time of the first variable (UTC, round-trip
	/// format), followed by a header line with one <c>name [unit]</c> cell per column and one line per sample
	/// index. The first column is the domain (time or frequency) bar that a factory creates from the first
	/// variable; then the variables follow. A shorter variable leaves its cells empty at the end.</para>
	/// <para>Numbers are written in the invariant culture, in round-trip format.</para>
	/// </remarks>
	internal sealed class CsvExporter {
		internal const char Separator = ',';
		internal const char CommentMark = '#';

		/// <summary>
		/// Writes <paramref name="variables"/> to <paramref name="path"/>, with the bar that
		/// <paramref name="domainBarFactory"/> creates from the first variable as first column.
		/// </summary>
		/// <exception cref="IOException">The file could not be written.</exception>
		/// <exception cref="UnauthorizedAccessException">The file may not be written.</exception>
		public void ExportTo(IEnumerable<IVariable<double>> variables, string path, IVariableFactory domainBarFactory) {
			if (variables == null)
				throw new ArgumentNullException(nameof(variables));
			if (path == null)
				throw new ArgumentNullException(nameof(path));
			var data = variables.ToArray();
			var columns = new List<IVariable>();
			if (data.Length > 0 && domainBarFactory != null)
				columns.Add(domainBarFactory.Create(data[0]));
			columns.AddRange(data);

			using (var writer = new StreamWriter(path, false, new UTF8Encoding(false))) {
				if (data.Length > 0) {
					var startTime = ((IVariableSegment)data[0]).StartTime;
					if (startTime != default(DateTime))
						writer.WriteLine(CommentMark + " " + startTime.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture));
				}
				writer.WriteLine(string.Join(Separator.ToString(), columns.Select(column => Quote(GetHeader(column.Info)))));

				var enumerators = columns.Select(column => ((IEnumerable)column).GetEnumerator()).ToArray();
				try {
					var cells = new string[enumerators.Length];
					for (;;) {
						var any = false;
						for (var i = 0; i < enumerators.Length; i++) {
							if (enumerators[i] != null && enumerators[i].MoveNext()) {
								cells[i] = Convert.ToDouble(enumerators[i].Current, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
								any = true;
							} else {
								(enumerators[i] as IDisposable)?.Dispose();
								enumerators[i] = null;
								cells[i] = string.Empty;
							}
						}
						if (!any)
							break;
						writer.WriteLine(string.Join(Separator.ToString(), cells));
					}
				} finally {
					foreach (var enumerator in enumerators)
						(enumerator as IDisposable)?.Dispose();
				}
			}
		}

		/// <summary>
		/// The header cell of a column: the name, and the unit in brackets if there is one.
		/// </summary>
		internal static string GetHeader(IVariableInfo info) {
			var name = info?.Name?.ToString() ?? string.Empty;
			var unit = info?.Unit?.ToString();
			return string.IsNullOrEmpty(unit) ? name : name + " [" + unit + "]";
		}

		/// <summary>
		/// Encloses a cell in quotes when it holds the separator, a quote or a line break.
		/// </summary>
		internal static string Quote(string cell) {
			if (cell.IndexOfAny(new[] { Separator, '"', '\r', '\n' }) < 0)
				return cell;
			return "\"" + cell.Replace("\"", "\"\"") + "\"";
		}
	}
}
