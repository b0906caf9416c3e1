// Stand-in for the outside library Microsoft.AppCenter (with Microsoft.AppCenter.Analytics and
// Microsoft.AppCenter.Crashes): only the members this project calls. It sends nothing anywhere:
// events and errors are dropped, and no crash of an earlier session is ever known.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter {
	/// <summary>How much the SDK logs.</summary>
	public enum LogLevel {
		/// <summary>Warnings and errors.</summary>
		Warn,
	}

	/// <summary>The entry point of the SDK; it starts nothing and sends nothing here.</summary>
	public static class AppCenter {
		/// <summary>How much the SDK logs.</summary>
		public static LogLevel LogLevel { get; set; }

		/// <summary>The two-letter country code that would go with reports (kept, never sent).</summary>
		internal static string CountryCode { get; private set; }

		/// <summary>Sets the country code that would go with reports.</summary>
		public static void SetCountryCode(string countryCode) {
			CountryCode = countryCode;
		}

		/// <summary>Would start the given services with the app secret; nothing is started or sent here.</summary>
		public static void Start(string appSecret, params Type[] services) {
			if (services == null) throw new ArgumentNullException(nameof(services));
		}
	}
}

namespace Microsoft.AppCenter.Analytics {
	/// <summary>Usage events; nothing is sent here.</summary>
	public static class Analytics {
		/// <summary>Drops the event.</summary>
		public static void TrackEvent(string name, IDictionary<string, string> properties = null) {
			if (name == null) throw new ArgumentNullException(nameof(name));
		}
	}
}

namespace Microsoft.AppCenter.Crashes {
	/// <summary>A file attached to an error report.</summary>
	public class ErrorAttachmentLog {
		ErrorAttachmentLog(byte[] data, string fileName, string contentType) {
			Data = data;
			FileName = fileName;
			ContentType = contentType;
		}

		internal byte[] Data { get; }
		internal string FileName { get; }
		internal string ContentType { get; }

		/// <summary>Creates an attachment of binary data.</summary>
		public static ErrorAttachmentLog AttachmentWithBinary(byte[] data, string fileName, string contentType) =>
			new ErrorAttachmentLog(data, fileName, contentType);
	}

	/// <summary>The report of a crash.</summary>
	public class ErrorReport {
		internal ErrorReport(string stackTrace) {
			StackTrace = stackTrace;
		}

		/// <summary>The stack trace of the crash.</summary>
		public string StackTrace { get; }
	}

	/// <summary>Crash and error reports; nothing is sent here and no earlier crash is known.</summary>
	public static class Crashes {
		/// <summary>Drops the error.</summary>
		public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments) {
			if (exception == null) throw new ArgumentNullException(nameof(exception));
		}

		/// <summary>False: no crash report of an earlier session is stored here.</summary>
		public static Task<bool> HasCrashedInLastSessionAsync() => Task.FromResult(false);

		/// <summary>Null: no crash report of an earlier session is stored here.</summary>
		public static Task<ErrorReport> GetLastSessionCrashReportAsync() => Task.FromResult<ErrorReport>(null);
	}
}
