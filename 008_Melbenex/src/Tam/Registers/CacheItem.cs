/*
 * Builds cache items from a source object, a key and a reader delegate, stamped with the current
 * local time; Retrieve runs the reader against the source on every call.
 */
using System;

namespace Melbenex.Tam.Registers {
	static class CacheItem {
		internal static readonly TimeSpan ExpirationTime;

		public static CacheItem<T, V> Create<T, V>(T source, string key, Func<T, V> reader) {
			if(source == null) {
				throw new ArgumentNullException(nameof(source));
			}
			if(reader == null) {
				throw new ArgumentNullException(nameof(reader));
			}
			return new CacheItem<T, V>(key, source, reader, DateTime.Now);
		}
	}

	partial class CacheItem<T, V> {
		internal V Retrieve() => reader(source);
	}
}
