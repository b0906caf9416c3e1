using System;
using System.Diagnostics;

namespace Melbenex {
	/// <summary>
	/// Static helper class with methods that throws exceptions.
	/// </summary>
	/// <remarks>
	/// Use these methods in property accessors (setters) to keep these as small as possible.
	/// </remarks>
	[DebuggerStepThrough]
	public static class ArgumentExceptionHelper {

		/// <summary>
		/// Throws an <see cref="ArgumentException"/> with the argument and the exception message.
		/// </summary>
		public static void Throw(string message, string paramName, Exception innerException) {
			// Always throws and never returns. Keeping the throw here leaves the calling setter
			// small.
			throw new ArgumentException(message, paramName, innerException);
		}

		/// <summary>
		/// Throws an <see cref="ArgumentOutOfRangeException"/> with the argument and the exception message.
		/// </summary>
		public static void ThrowOutOfRange(string paramName, object actualValue, string message) {
			// The argument order differs from Throw: the parameter name comes first and the
			// message last.
			throw new ArgumentOutOfRangeException(paramName, actualValue, message);
		}
	}

}
