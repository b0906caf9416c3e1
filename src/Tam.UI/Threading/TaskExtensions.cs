namespace Melbenex.Threading {
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Awaiting a task that failed more than once (e.g. one of <see cref="Task.WhenAll(Task[])"/>)
	/// throws only its first failure; these extensions make the await throw all of them.
	/// </summary>
	static class TaskExtensions {
		/// <summary>
		/// Prepares a task so that awaiting it throws all of its failures.
		/// </summary>
		/// <param name="task">The task, typically of <see cref="Task.WhenAll{TResult}(Task{TResult}[])"/>.</param>
		/// <returns>An object whose <see cref="NoSwallowTask{TResult}.Execute{TException}"/> gives the task to await.</returns>
		public static NoSwallowTask<TResult> NoSwallow<TResult>(this Task<TResult> task) =>
			new NoSwallowTask<TResult>(task ?? throw new ArgumentNullException(nameof(task)));

		/// <summary>
		/// Gets a task whose await throws an <see cref="AggregateException"/> holding all failures of
		/// <paramref name="task"/>.
		/// </summary>
		/// <typeparam name="TException">The kind of failure the operations are expected to report.</typeparam>
		public static Task NoSwallow<TException>(this Task task) where TException : Exception =>
			(task ?? throw new ArgumentNullException(nameof(task))).ContinueWith(
				completed => { if (completed.IsFaulted) throw completed.Exception.Flatten(); },
				TaskContinuationOptions.ExecuteSynchronously);

		/// <summary>
		/// A task whose failures are not swallowed when it is awaited.
		/// </summary>
		public readonly struct NoSwallowTask<TResult> {
			readonly Task<TResult> _task;

			internal NoSwallowTask(Task<TResult> task) {
				_task = task;
			}

			/// <summary>
			/// Gets a task whose await gives the result, or throws an <see cref="AggregateException"/>
			/// holding all failures.
			/// </summary>
			/// <typeparam name="TException">The kind of failure the operations are expected to report.</typeparam>
			public Task<TResult> Execute<TException>() where TException : Exception =>
				_task.ContinueWith(
					completed => completed.IsFaulted ? throw completed.Exception.Flatten() : completed.Result,
					TaskContinuationOptions.ExecuteSynchronously);
		}
	}
}
