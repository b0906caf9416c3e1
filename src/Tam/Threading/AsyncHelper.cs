/*
 * Supplies one shared Progress<T> for each type argument, created once with no handler attached.
 */
using System;

namespace Melbenex.Threading {

	static class AsyncHelper {
		public static IProgress<T> DeafProgress<T>() => Deaf<T>.DeafProgress;

		static class Deaf<T> {
			public static readonly IProgress<T> DeafProgress = new Progress<T>();
		}

	}

}
