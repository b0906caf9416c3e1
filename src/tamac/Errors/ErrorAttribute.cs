/*
 * Attribute holding one error code's metadata: a group, the reporter identifier that prefixes the
 * printed code, the numeric code and whether it is only a warning. ErrorMessage.Create reads it
 * from the ErrorCode enum fields.
 */
using System;

namespace Melbenex.Tama.Compiler.Errors {

	sealed class ErrorAttribute : Attribute {
		readonly String group;
		readonly String errorReporterIdentifier;
		readonly uint code;
		readonly bool isWarning;

		internal ErrorAttribute(String group, String errorReporterIdentifier, uint code, bool isWarning) {
			this.group = group;
			this.errorReporterIdentifier = errorReporterIdentifier;
			this.code = code;
			this.isWarning = isWarning;
		}

		public String Group {
			get { return this.group; }
		}

		public String ErrorReporterIdentifier {
			get { return this.errorReporterIdentifier; }
		}

		public uint Code {
			get { return this.code; }
		}

		public bool IsWarning {
			get { return this.isWarning; }
		}
	}
}
