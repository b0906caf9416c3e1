using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Melbenex {
	/// <summary>Holds common extension methods.</summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static class CommonExtensions {

		/// <summary>
		/// Flatten unwraps nested aggregates first, so a single leaf is formatted on its own.
		/// Several leaves become a numbered list, each on a new line indented three spaces, e.g.
		/// "\n   1. A\n   2. B".
		/// </summary>
		static string FullMessage(this AggregateException exception) {
			var innerExceptions = exception.Flatten().InnerExceptions;
			return innerExceptions.Count == 1 ? innerExceptions[0].FullMessage() : string.Concat(innerExceptions
				.Select((ex, i) => Environment.NewLine + "   " + (i + 1) + ". " + ex.FullMessage())
				.ToArray());
		}

		/// <summary>
		/// Formats exceptions to a more user friendly format.
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public static string FullMessage(this Exception ex) {
			if (ex == null) throw new ArgumentNullException("ex");

			var aggregateException = ex as AggregateException;
			if (aggregateException != null)
				return aggregateException.FullMessage();

			var message = new StringBuilder();

			var source = ex.Source;
			if (source != null) {
				// False skips file and line information; only the method of the first frame is
				// needed.
				var stackTrace = new StackTrace(ex, false);
				bool isFirstFrameInOtherAssembly;
				// The source is prefixed only when the top frame's assembly name differs from
				// Source. With no frames the source is always shown.
				if (stackTrace.FrameCount > 0) {
					var firstFrame = stackTrace.GetFrame(0);
					MethodBase methodBase = firstFrame.GetMethod();
					isFirstFrameInOtherAssembly = source != methodBase.Module.Assembly.GetName().Name;
				} else {
					isFirstFrameInOtherAssembly = true;
				}
				if (isFirstFrameInOtherAssembly) {
					message.Append(source + ": ");
				}
			}

			message.Append(ex.Message);

			// Inner messages are appended recursively, separated by one space, so the text reads
			// from outermost to innermost.
			var innerException = ex.InnerException;
			if (innerException != null)
				message.Append(" " + innerException.FullMessage());

			return message.ToString();
		}

		/// <summary>
		/// Combines enumerable into an <see cref="AggregateException"/> or <c>null</c> if the collection is empty.
		/// </summary>
		/// <typeparam name="TException"></typeparam>
		/// <param name="exceptions"></param>
		/// <returns></returns>
		public static AggregateException Combine<TException>(this IEnumerable<TException> exceptions)
			where TException : Exception {

			if (exceptions == null) throw new ArgumentNullException("exceptions");

			// Returns null when the sequence is empty or holds only nulls. The sequence is
			// enumerated twice, and OfType drops the null entries.
			var first = exceptions.FirstOrDefault(ex => ex != null);
			return first == null ? null : new AggregateException(exceptions.OfType<Exception>());
		}

		/// <summary>
		/// Combines enumerable into an <see cref="AggregateException"/> and passes it to
		/// <paramref name="resultCreator"/>.
		/// </summary>
		/// <typeparam name="TException"></typeparam>
		/// <param name="exceptions"></param>
		/// <param name="resultCreator"></param>
		[DebuggerHidden]
		public static void ThrowCombined<TException>(this IEnumerable<TException> exceptions, Func<AggregateException, Exception> resultCreator)
			where TException : Exception {

			if (exceptions == null) throw new ArgumentNullException("exceptions");
			if (resultCreator == null) throw new ArgumentNullException("resultCreator");

			var ex = exceptions.Combine();
			// Nothing is thrown unless there is at least one non-null exception. The creator's
			// return value is what gets thrown.
			if (ex != null) throw resultCreator(ex);
		}

		/// <summary>
		/// Computes both the quotient and remainder of the division of the left by the right operand.
		/// </summary>
		/// <param name="dividend">The number to be divided.</param>
		/// <param name="divisor">The number to divide by.</param>
		/// <param name="remainder">The remainder.</param>
		/// <returns>The quotient.</returns>
		/// <exception cref="DivideByZeroException"><paramref name="divisor"/> is zero.</exception>
		public static int DivRem(this int dividend, int divisor, out int remainder) {
			return Math.DivRem(dividend, divisor, out remainder);
		}

		/// <summary>
		/// Returns the full path of a given assembly.
		/// </summary>
		public static string GetPath(this Assembly assembly) {
			if (assembly == null) throw new ArgumentNullException("assembly");

			// This is the containing directory; GetLocation returns the file path itself.
			return Path.GetDirectoryName(assembly.GetLocation());
		}

		internal static string GetPathFromUri(this string uriString) {
			// The path is rebuilt from PathAndQuery plus Fragment because a '#' in a file name
			// ends up in the URI fragment.
			var uri = new Uri(Uri.EscapeUriString(uriString));
			var host = uri.Host;
			// A non-empty host means a network share, so it becomes a UNC prefix.
			if (host.Length > 0)
				//            "file://localhost/c:/file" to "//localhost/c:/file"
				host = "//" + host + "/";
			return Path.GetFullPath(host + Uri.UnescapeDataString(uri.PathAndQuery) + Uri.UnescapeDataString(uri.Fragment));
		}

		/// <summary>
		/// Returns the full path of a given assembly.
		/// </summary>
		public static string GetLocation(this Assembly assembly) {
			if (assembly == null) throw new ArgumentNullException("assembly");

			// CodeBase is a URI, so it is converted back to a local or UNC path.
			return GetPathFromUri(assembly.CodeBase);
		}
	}
}
