using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;

namespace Melbenex.TamMath {

	/// <summary>
	/// Imports a table from a string-separated values file.
	/// </summary>
	public class TableImporter {

		readonly List<char> _columnDelimiters = new List<char>();
		bool _joinColumnDelimiters;
		string _fileName = string.Empty;
		bool _useDefaultEncoding = true;
		Encoding _encoding = Encoding.Default;
		NumberFormatInfo _numberFormatInfo = NumberFormatInfo.InvariantInfo;
		readonly RangeList _rowRanges = new RangeList();
		readonly RangeList _columnRanges = new RangeList();
		RowImporter _rowImportCallback;

		/// <summary>
		/// Occurs when the value of the <see cref="FileName"/> property has changed.
		/// </summary>
		public event EventHandler FileNameChanged;

		/// <summary>
		/// Occurs when the value of the <see cref="UseDefaultEncoding"/> property has changed.
		/// </summary>
		public event EventHandler UseDefaultEncodingChanged;

		/// <summary>
		/// Occurs when the value of the <see cref="FileEncoding"/> property has changed.
		/// </summary>
		public event EventHandler FileEncodingChanged;

		/// <summary>
		/// Occurs when the value of the <see cref="SetColumnDelimiters"/> method has been called.
		/// </summary>
		public event EventHandler ColumnDelimitersChanged;

		/// <summary>
		/// Occurs when the value of the <see cref="JoinColumnDelimiters"/> property has changed.
		/// </summary>
		public event EventHandler JoinColumnDelimitersChanged;

		/// <summary>
		/// Occurs when the value of the <see cref="NumberFormat"/> property has changed.
		/// </summary>
		public event EventHandler NumberFormatChanged;

		/// <summary>
		/// Occurs when the <see cref="RowRanges"/> field has changed.
		/// </summary>
		public event EventHandler RowRangesChanged {
			add {
				_rowRanges.RangeListChanged += value;
			}
			remove {
				_rowRanges.RangeListChanged -= value;
			}
		}

		/// <summary>
		/// Occurs when the <see cref="ColumnRanges"/> field has changed.
		/// </summary>
		public event EventHandler ColumnRangesChanged {
			add {
				_columnRanges.RangeListChanged += value;
			}
			remove {
				_columnRanges.RangeListChanged -= value;
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="RowImportCallback"/> property has changed.
		/// </summary>
		public event EventHandler RowImportCallbackChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="TableImporter"/> class.
		/// </summary>
		public TableImporter() {
			// The defaults are a comma delimiter and "1-" for both rows and columns, so a file is
			// imported whole.
			_columnDelimiters.Add(',');
			_rowRanges.Add(new Range(1));
			_columnRanges.Add(new Range(1));
		}

		/// <summary>
		/// Gets or sets the path name of the table file.
		/// </summary>
		[Category("Behavior"), Description("The path name of the table file.")]
		public string FileName {
			get {
				return _fileName;
			}
			set {
				if (value == null)
					throw new ArgumentNullException("value");
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("Path must not be empty.", "value");

				_fileName = value;
				FileNameChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to import the table file with the system's default encoding.
		/// </summary>
		/// <value>
		/// True, to import the table file with the system's default encoding; false, 
		/// to import the table file with the specified encoding set in the 
		/// <see cref="FileEncoding"/> property.
		/// </value>
		/// <remarks>
		/// The system's default encoding is <see cref="Encoding.Default"/>.
		/// </remarks>
		[Category("Behavior"), Description("Indicates whether to import the table file with the system's default encoding.")]
		public bool UseDefaultEncoding {
			get {
				return _useDefaultEncoding;
			}
			set {
				_useDefaultEncoding = value;
				UseDefaultEncodingChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the encoding of the table file.
		/// </summary>
		/// <value>The encoding of the table file. The default is <see cref="Encoding.Default"/>.</value>
		/// <exception cref="ArgumentNullException">The value to set is a null reference.</exception>
		[Browsable(false)]
		public Encoding FileEncoding {
			get {
				return _encoding;
			}
			set {
				_encoding = value ?? throw new ArgumentNullException("value");
				FileEncodingChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets a value indicating whether to treat consecutive column delimiters as one.
		/// </summary>
		/// <value>
		/// True, to treat consecutive column delimiters as one; false, to treat 
		/// consecutive column delimiters as empty fields.
		/// </value>
		[Category("Behavior"), Description("Indicates whether to treat consecutive column delimiters as one.")]
		public bool JoinColumnDelimiters {
			get {
				return _joinColumnDelimiters;
			}
			set {
				_joinColumnDelimiters = value;
				JoinColumnDelimitersChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the number format to use when parsing values.
		/// </summary>
		/// <value>
		/// The number format to use when parsing values. The default is 
		/// <see cref="NumberFormatInfo.InvariantInfo"/>.
		/// </value>
		/// <exception cref="ArgumentNullException">The value to set is a null reference.</exception>
		[Browsable(false)]
		public NumberFormatInfo NumberFormat {
			get {
				return _numberFormatInfo;
			}
			set {
				_numberFormatInfo = value ?? throw new ArgumentNullException("value");
				NumberFormatChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the 1-based row ranges to import.
		/// </summary>
		/// <value>
		/// The 1-based row ranges to import. The default value is '1-', which means 
		/// to import all rows.
		/// </value>
		/// <remarks>
		/// The ranges are semicolon delimited and can be unlimited (for example 
		/// '3;5;8-'). The default is all rows.
		/// </remarks>
		[Category("Behavior"), Description("The 1-based row ranges to import. For example, 3;5-8;16-.")]
		public RangeList RowRanges {
			get {
				return _rowRanges;
			}
		}

		/// <summary>
		/// Gets the 1-based column ranges to import.
		/// </summary>
		/// <value>
		/// The 1-based column ranges to import. The default value is '1-', which 
		/// means to import all columns.
		/// </value>
		/// <remarks>
		/// The ranges are semicolon delimited and can be unlimited (for example 
		/// '3;5;8-'). The default is all columns.
		/// </remarks>
		[Category("Behavior"), Description("The 1-based column ranges to import. For example, 3;5;7-9.")]
		public RangeList ColumnRanges {
			get {
				return _columnRanges;
			}
		}

		/// <summary>
		/// Gets or sets the function to call for each imported row.
		/// </summary>
		/// <value>
		/// A method or a lambda that is called for each imported row. The default value is null.
		/// </value>
		/// <remarks>
		/// Returns true to stop importing the table.
		/// </remarks>
		[Browsable(false)]
		public RowImporter RowImportCallback {
			get {
				return _rowImportCallback;
			}
			set {
				_rowImportCallback = value;
				RowImportCallbackChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the collection of column delimiters.
		/// </summary>
		public IEnumerable GetColumnDelimiters() {
			return _columnDelimiters;
		}

		/// <summary>
		/// Sets the column delimiters.
		/// </summary>
		/// <param name="delimiters">
		/// The column delimiters to use. If this argument is null or empty,
		/// all existing column delimiters are removed and no column delimiter is added.
		/// </param>
		public void SetColumnDelimiters(params char[] delimiters) {
			_columnDelimiters.Clear();

			if (delimiters != null)
				_columnDelimiters.AddRange(delimiters);

			ColumnDelimitersChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Imports the table.
		/// </summary>
		/// <returns>The number of imported table rows.</returns>
		/// <exception cref="InvalidOperationException">Failed precondition.</exception>
		/// <exception cref="InvalidOperationException">Any other error.</exception>
		public uint Import() {
			if (string.IsNullOrEmpty(FileName))
				throw new InvalidOperationException("FileName must not be null or empty.");

			// Counts the imported rows.
			uint importedRowCount = 0;
			// Counts the current row.
			uint rowCounter = 1;

			var rowImportCallback = RowImportCallback;

			// Create a stream reader from the specified table file to read the file's content.
			StreamReader reader;
			try {
				// With the default encoding, the byte order mark is detected; otherwise the
				// encoding given is forced.
				reader = UseDefaultEncoding ? new StreamReader(FileName, true) : new StreamReader(FileName, FileEncoding);
			} catch (IOException ex) {
				throw new InvalidOperationException("Failed to import float data.", ex);
			}

			// Without a callback no lines are read, and 0 is returned.
			if (rowImportCallback != null) {
				using (reader) {
					var stopImport = false;
					foreach (var rowRange in RowRanges) {
						if (stopImport)
							break;

						// Ranges are read in one forward pass, so each must start after the last
						// row already read. For example, "5-8;3" fails at 3, and so do overlapping
						// ranges.
						if (rowCounter > rowRange.Start)
							throw new InvalidOperationException("The row ranges must be sorted in ascending order.");

						// Worst case approach: Discard all lines in the table file from
						// line one to the specified start line (counting lines starting 
						// with one). The first line is located at index 0.
						while (rowCounter < rowRange.Start) {
							if (reader.ReadLine() == null)
								throw new InvalidOperationException("The table file must have at least " + rowRange.Start + " line(s).");
							rowCounter++;
						}

						// An unlimited range reads to end of file. A limited one reads rows Start
						// through Start+Length-1; for example, 5-8 reads rows 5, 6, 7 and 8. The
						// stop flag ends the current range and skips all following ranges.
						while (((rowRange.IsUnlimited && !reader.EndOfStream) || (!rowRange.IsUnlimited && rowCounter < rowRange.Start + rowRange.Length)) && !stopImport) {
							// In a limited range that runs past the end of the file, ReadLine
							// returns null here.
							var currentLine = reader.ReadLine();
							if (currentLine == null)
								throw new InvalidOperationException("The table file must have at least " + rowCounter + " line(s).");
							// Joining delimiters removes empty fields, and this shifts the column
							// numbering on lines that begin with a delimiter.
							var elements = currentLine.Split(_columnDelimiters.ToArray(), JoinColumnDelimiters ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
							var floatValues = new List<Single>();

							foreach (var columnRange in ColumnRanges) {
								// Start is 1-based, so column 1 is element 0. An unlimited column
								// range takes every remaining field of this line, which lets row
								// widths differ.
								for (uint currentColumn = columnRange.Start - 1U, columnCount = 0U; (!columnRange.IsUnlimited && columnCount < columnRange.Length) || (columnRange.IsUnlimited && currentColumn < elements.Length); currentColumn++, columnCount++) {
									// A limited column range demands every field it names; a short
									// line aborts the whole import.
									if (currentColumn >= elements.Length)
										throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Line {0} must provide at least {1} columns", rowCounter, currentColumn + 1U));

									var fieldValue = elements[currentColumn].Trim();
									try {
										floatValues.Add(Single.Parse(fieldValue, NumberFormat));
									} catch (FormatException ex) {
										throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Can't parse \"{0}\" (line {1}, column {2}).", fieldValue, rowCounter, currentColumn + 1U), ex);
									} catch (OverflowException ex) {
										throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Can't parse \"{0}\" (line {1}, column {2}).", fieldValue, rowCounter, currentColumn + 1U), ex);
									}
								}
							}
							// Let the row import delegate process the current row floatValues.
							stopImport = rowImportCallback(rowCounter, importedRowCount, floatValues.ToArray());

							rowCounter++;
							importedRowCount++;
						}
					}
				}
			} else {
				reader.Dispose();
			}
			return importedRowCount;
		}
	}

	/// <summary>
	/// Represents a callback method for importing rows.
	/// </summary>
	/// <param name="row">The 1-based row index of the current import row.</param>
	/// <param name="importedRow">The 0-based index of the imported row.</param>
	/// <param name="fields">Values of the imported row.</param>
	/// <returns>True to stop importing; otherwise, false.</returns>
	public delegate bool RowImporter(uint row, uint importedRow, Single[] fields);
}
