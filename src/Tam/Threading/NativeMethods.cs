using System;
using System.Runtime.InteropServices;

namespace Melbenex.Threading {

	/// <summary>
	/// Execution requirements of a thread, telling the system whether it may sleep
	/// (the flags of <c>SetThreadExecutionState</c>).
	/// </summary>
	[Flags]
	internal enum ThreadExecutionState : uint {
		/// <summary>The system must not sleep while the thread runs.</summary>
		SystemRequired = 0x00000001,

		/// <summary>The display must stay on.</summary>
		DisplayRequired = 0x00000002,

		/// <summary>The state stays in force until it is set again.</summary>
		Continuous = 0x80000000,
	}

	/// <summary>
	/// Platform calls of the threading helpers. Where the platform library is not there (other
	/// systems than Windows), the calls report failure the way the Windows functions do.
	/// </summary>
	internal static class NativeMethods {

		[DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState", SetLastError = true)]
		private static extern ThreadExecutionState SetThreadExecutionStateCore(ThreadExecutionState flags);

		[DllImport("user32.dll", EntryPoint = "PostMessageW", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool PostMessageCore(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Sets the execution requirements of the calling thread.
		/// </summary>
		/// <returns>The previous state, or 0 on failure.</returns>
		internal static uint SetThreadExecutionState(ThreadExecutionState flags) {
			try {
				return (uint)SetThreadExecutionStateCore(flags);
			} catch (DllNotFoundException) {
				return 0;
			} catch (EntryPointNotFoundException) {
				return 0;
			}
		}

		/// <summary>
		/// Places a message in the message queue of a window.
		/// </summary>
		/// <returns><c>true</c> if the message was posted.</returns>
		internal static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam) {
			try {
				return PostMessageCore(hWnd, msg, wParam, lParam);
			} catch (DllNotFoundException) {
				return false;
			} catch (EntryPointNotFoundException) {
				return false;
			}
		}
	}
}
