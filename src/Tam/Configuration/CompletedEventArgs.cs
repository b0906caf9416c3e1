using System;

namespace Melbenex.Configuration {
	// Constructors of the completion arguments. RunWorkerCompletedEventArgs keeps no user state of
	// its own, so each class holds the result it hands out as UserState here.

	public sealed partial class LoadCompletedEventArgs {
		/// <summary>
		/// Creates the arguments of a completed load.
		/// </summary>
		public LoadCompletedEventArgs(LoadResult result, Exception error, bool cancelled)
			: base(result, error, cancelled) {
			UserState = result;
		}

		/// <summary>
		/// Gets the result of the load.
		/// </summary>
		public new object UserState { get; }
	}

	public sealed partial class MatchCompletedEventArgs {
		/// <summary>
		/// Creates the arguments of a completed match.
		/// </summary>
		public MatchCompletedEventArgs(MatchResult result, Exception error, bool cancelled)
			: base(result, error, cancelled) {
			UserState = result;
		}

		/// <summary>
		/// Gets the result of the match.
		/// </summary>
		public new object UserState { get; }
	}

	public sealed partial class ApplicationCompletedEventArgs {
		/// <summary>
		/// Creates the arguments of a completed application.
		/// </summary>
		public ApplicationCompletedEventArgs(MatchResult result, Exception error, bool cancelled)
			: base(result, error, cancelled) {
			UserState = result;
		}

		/// <summary>
		/// Gets the match result that was applied.
		/// </summary>
		public new object UserState { get; }
	}
}
