// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Cci {
	/// <summary>
	/// An error or warning reported to a host.
	/// </summary>
	public interface IErrorMessage {
		/// <summary>
		/// The object that reported the error.
		/// </summary>
		object ErrorReporter { get; }

		/// <summary>
		/// A short prefix naming the reporter, put before the code.
		/// </summary>
		string ErrorReporterIdentifier { get; }

		/// <summary>
		/// The error number.
		/// </summary>
		long Code { get; }

		/// <summary>
		/// Whether the message is a warning rather than an error.
		/// </summary>
		bool IsWarning { get; }

		/// <summary>
		/// The text.
		/// </summary>
		string Message { get; }

		/// <summary>
		/// Where the error is.
		/// </summary>
		ILocation Location { get; }

		/// <summary>
		/// Further places the error concerns, or null.
		/// </summary>
		IEnumerable<ILocation> RelatedLocations { get; }
	}

	/// <summary>
	/// An error message that may point into a source document.
	/// </summary>
	public interface ISourceErrorMessage : IErrorMessage {
		/// <summary>
		/// The source location, or null when the error has none.
		/// </summary>
		ISourceLocation SourceLocation { get; }

		/// <summary>
		/// Returns a copy of the message that points into the given document.
		/// </summary>
		ISourceErrorMessage MakeShallowCopy(ISourceDocument targetDocument);
	}

	/// <summary>
	/// Carries the messages of one report to the handlers of a host's Errors event.
	/// </summary>
	public sealed class ErrorEventArgs : EventArgs {
		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorEventArgs"/> class.
		/// </summary>
		public ErrorEventArgs(object errorReporter, ILocation location, IEnumerable<IErrorMessage> errors) {
			ErrorReporter = errorReporter;
			Location = location;
			Errors = errors ?? throw new ArgumentNullException(nameof(errors));
		}

		/// <summary>
		/// The object that reported the errors.
		/// </summary>
		public object ErrorReporter { get; }

		/// <summary>
		/// The location the report is about.
		/// </summary>
		public ILocation Location { get; }

		/// <summary>
		/// The messages.
		/// </summary>
		public IEnumerable<IErrorMessage> Errors { get; }
	}
}
