using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Acquisitions;

namespace Melbenex.Tam.Scope {
    /// <summary>
    /// Legacy placeholder of the former CSV exporter for scope or graph data; it exports nothing.
    /// </summary>
#pragma warning disable CS0618 // Required for backwards compatibility
    [Obsolete(
        "Use the new Melbenex.Acquisitions.CsvExporter class like this: " +
        "CsvExporter.ExportTo(graph.AsCovariant<Plot, IVariable<double>>, fileName)")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DataLogger {
        /// <summary>
        /// Replacement value when an infinite value needs to be written to the CSV file.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible",
            Justification = "Legacy API.")]
        public const double EPSILON = double.NaN;

        /// <summary>
        /// Created a data logger for the specified graph.
        /// </summary>
        /// <param name="graph"></param>
        public DataLogger(object graph) { }

        /// <summary>
        /// Always returns <see langword="null"/>.
        /// </summary>
        public object Graph => null;

        /// <summary>
        /// Always returns <see langword="null"/>.
        /// </summary>
        public double[,] ClipDataPoints() => null;

        /// <summary>
        /// Does nothing; kept for backwards compatibility.
        /// </summary>
        /// <param name="fileName">The file name of the CSV file to store the graph data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
                         Justification = "Method only provides backwards compatibility.")]
        public void WriteCsv(string fileName) {
        }
    }
#pragma warning restore CS0618
}
