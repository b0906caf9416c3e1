using System.Threading.Tasks;

namespace Melbenex.Threading {
	/// <summary>
	/// Waits for tasks from synchronous code.
	/// </summary>
	internal static class TaskExtensions {
		/// <summary>
		/// Blocks until <paramref name="task"/> has completed and rethrows its exception as it is,
		/// not wrapped in an <see cref="System.AggregateException"/>.
		/// </summary>
		public static void WaitAsynchronousOperation(this Task task) => task.GetAwaiter().GetResult();
	}
}
