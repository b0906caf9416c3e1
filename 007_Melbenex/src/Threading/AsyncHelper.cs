using System;

namespace Melbenex.Threading {
    /// <summary>Miscellaneous helper methods for asynchronous calls.</summary>
    internal static class AsyncHelper {
        /// <summary>Get an object that is <see cref="IProgress{T}"/>, but swallows reports silently.</summary>
        /// <typeparam name="T">The kind of progress.</typeparam>
        /// <returns>An instance that can be used as null progress.</returns>
        public static IProgress<T> DeafProgress<T>() => Deaf<T>.DeafProgress;

        /// <summary>Creates deaf progress instant cached per <typeparamref name="T"/>.</summary>
        /// <typeparam name="T">The progress state type.</typeparam>
        private static class Deaf<T> {
            /// <summary>Cached deaf progress instance per <typeparamref name="T"/>.</summary>
            public static readonly IProgress<T> DeafProgress = new Progress<T>(_ => { });
        }
    }
}
