/*
 * Builds a reported message for an ErrorCode. Its metadata comes from the ErrorAttribute on the
 * matching enum field, and its text from the resource string of the same name, formatted with the
 * caller's arguments.
 */
using System.Globalization;
using System.Resources;

namespace Melbenex.Tama.Compiler.Errors {
	sealed class ErrorMessage {

		private static ResourceManager resourceManager;

		private readonly string message;
		private readonly ErrorAttribute errorAttribute;

		#region ResourceManager

		private static ResourceManager ResourceManager {
			get {
				if (resourceManager == null) {
					// Created on first use and then reused for all messages.
					resourceManager = new ResourceManager("Melbenex.Tama.Compiler.Errors.Errors", typeof(ErrorMessage).Assembly);
				}
				return resourceManager;
			}
		}

		#endregion

		/// <summary>
		/// Each ErrorCode value needs an ErrorAttribute, since a field without one makes the [0]
		/// index throw.
		/// </summary>
		internal static ErrorMessage Create(ErrorCode code, params object[] args) {
			return new ErrorMessage(
				(ErrorAttribute)typeof(ErrorCode).GetField(code.ToString()).GetCustomAttributes(typeof(ErrorAttribute), false)[0],
				string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString(code.ToString()), args)
				);
		}

		private ErrorMessage(ErrorAttribute errorAttribute, string message) {
			this.errorAttribute = errorAttribute;
			this.message = message;
		}

		internal string LiteralCode {
			get { return FormatCode(this.errorAttribute.Code); }
		}

		/// <summary>
		/// Pads to at least four digits, e.g. 7 becomes "0007" while 12345 stays as it is.
		/// </summary>
		internal static string FormatCode(uint code) {
			return code.ToString("D4", CultureInfo.InvariantCulture);
		}

		public string ErrorReporterIdentifier {
			get { return this.errorAttribute.ErrorReporterIdentifier; }
		}

		public uint Code {
			get { return this.errorAttribute.Code; }
		}

		public bool IsWarning {
			get { return this.errorAttribute.IsWarning; }
		}

		public string Message {
			get { return this.message; }
		}
	}
}
