/*
 * Names two thread priority levels as constants: AboveNormal as the raised level, Highest as the
 * maximum.
 */
using System.Threading;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Threading {
	/// <summary>
	/// Helps spin up threads.
	/// </summary>
	public static partial class ThreadHelper {

		public const ThreadPriority RaisedPriority = ThreadPriority.AboveNormal;
		public const ThreadPriority MaxPriority = ThreadPriority.Highest;
	}
}
