using System;
using System.Diagnostics;
using System.Threading;

namespace Melbenex.Threading {
	public static partial class ThreadHelper {

		/// <summary>
		/// Waits with <paramref name="wait"/> for at most <paramref name="millisecondsTimeout"/>,
		/// but without limit while a debugger is attached, so stopping at a breakpoint does not
		/// make the wait time out.
		/// </summary>
		/// <param name="wait">The wait function, e.g. <see cref="WaitHandle.WaitOne(int)"/>.</param>
		/// <param name="millisecondsTimeout">The timeout, or <see cref="Timeout.Infinite"/>.</param>
		/// <returns>The result of <paramref name="wait"/>.</returns>
		public static bool DebuggerSensibleWait(Func<int, bool> wait, int millisecondsTimeout) {
			if (wait == null)
				throw new ArgumentNullException(nameof(wait));
			if (millisecondsTimeout == Timeout.Infinite || !Debugger.IsAttached)
				return wait(millisecondsTimeout);
			// While debugging, the wait is repeated as long as the debugger stays attached.
			while (!wait(millisecondsTimeout)) {
				if (!Debugger.IsAttached)
					return false;
			}
			return true;
		}
	}
}
