/*
 * Turns a CCI error message into a file name plus a start and end position and formats them as a
 * compact location string. The constructor takes line and column numbers from a primary source
 * location when there is one. For other source locations it takes raw indices. It uses zeros when
 * the message has no source location.
 */
using System.Globalization;
using Microsoft.Cci;

namespace Melbenex.Tama.Compiler {
	struct ErrorSource {
		public ErrorSource(IErrorMessage message) {
			if (message is ISourceErrorMessage sourceMessage && sourceMessage.SourceLocation is var location && location != null) {
				fileName = location.SourceDocument.Location;
				if (location is IPrimarySourceLocation primaryLocation) {
					startLine = primaryLocation.StartLine;
					startColumn = primaryLocation.StartColumn;
					endLine = primaryLocation.EndLine;
					endColumn = primaryLocation.EndColumn;
				} else {
					// Without a primary location, the StartIndex and EndIndex character offsets go
					// into the line fields and both columns stay zero.
					startLine = location.StartIndex;
					startColumn = 0;
					endLine = location.EndIndex;
					endColumn = 0;
				}
			} else {
				fileName = message.Location.Document.Location;
				startLine = startColumn = endLine = endColumn = 0;
			}
		}

		readonly string fileName;
		readonly int startLine;
		readonly int startColumn;
		readonly int endLine;
		readonly int endColumn;

		public string FileName => fileName;

		public int StartLine => startLine;

		public int StartColumn => startColumn;

		public int EndLine => endLine;

		public int EndColumn => endColumn;

		public override string ToString() {
			if (EndLine == StartLine && EndColumn == StartColumn) {
				if (StartLine == 0 && StartColumn == 0)
					return FileName;
				return string.Format(
					CultureInfo.InvariantCulture, "{0}({1},{2})",
					FileName, StartLine, StartColumn);
			} else {
				return string.Format(
					CultureInfo.InvariantCulture, "{0}({1},{2})-({3},{4})",
					FileName, StartLine, StartColumn, EndLine, EndColumn);
			}
		}
	}
}
