using System;
using System.Collections;
using System.Reflection;
using System.Threading;

namespace Melbenex.Threading {

	/// <summary>
	/// Thread-safe version of a <see cref="Mutex"/>
	/// </summary>
	public sealed class ThreadSafeMutex : IDisposable {

		/// <summary>
		/// Milliseconds to wait for the system-wide mutex before reporting it as in use.
		/// </summary>
		const int MutexTimeout = 500;

		Mutex _mutex;
		readonly SynchronizationContext _owner;

		bool _disposed;

		/// <summary>
		/// Creates a new mutex.
		/// </summary>
		/// <remarks>
		/// This constructor either creates a new mutex or opens an existing one if the 
		/// mutex was created previously. This mutex is system-wide.
		/// </remarks>
		/// <param name="name">The name of the mutex. This is used as lock identifier.</param>
		public ThreadSafeMutex(string name) {
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");

			// A mutex must be released by the thread that acquired it, so Acquire and Release both
			// run through Send on one context thread.
			_owner = SimpleSynchronizationContext.GuaranteedSpecificAssociatedThread;
			// The started operation keeps the context's thread alive for the lifetime of this
			// mutex; it is ended in Dispose, or here when acquisition fails.
			_owner.OperationStarted();
			Name = name;
			try {
				_owner.Send(Acquire, null);
			} catch (TargetInvocationException ex) {
				_owner.OperationCompleted();
				// The wrapper added by Send is stripped off so that callers see the original
				// UnauthorizedAccessException.
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Releases the lock and disposes the mutex.
		/// </summary>
		public void Dispose() {
			bool release = false;
			lock (Locks) {
				try {
					if (!_disposed) {
						// The name is removed from Locks before Release runs, so another instance
						// with the same name can take it immediately afterward.
						if (Locks.ContainsKey(Name))
							Locks.Remove(Name);
						release = true;
					}
				} finally {
					// The flag is set even if Release throws, so a second Dispose never calls
					// OperationCompleted twice.
					_disposed = true;
				}
			}
			if (release) {
				_owner.Send(Release, null);
				_owner.OperationCompleted();
			}
		}

		/// <summary>
		/// Gets the name of this mutex.
		/// </summary>
		public string Name { get; }

		void Acquire(object state) {
			try {
				// The "Global\\" prefix makes the name visible across all sessions on the machine.
				_mutex = new Mutex(false, "Global\\" + Name);
			} catch (UnauthorizedAccessException uAex) {
				throw new UnauthorizedAccessException(Name + " is already used by another user.", uAex);
			}

			if (!_mutex.WaitOne(MutexTimeout)) {
				throw new UnauthorizedAccessException(Name + " is already used.");
			}

			// Inside one process the same thread may already own the mutex again, because mutexes
			// are reentrant. This table rejects a second holder of the same name within the
			// process.
			lock (Locks) {
				if (Locks.ContainsKey(Name)) {
					// The ownership just gained by WaitOne is released before throwing, so the
					// owner count stays balanced.
					_mutex.ReleaseMutex();
					throw new UnauthorizedAccessException(Name + " is already in use.");
				}
				Locks[Name] = null;
			}
		}

		void Release(object state) {
			_mutex.ReleaseMutex();
			_mutex.Close();
		}

		/// <summary>
		/// Names currently held in this process. Only the keys matter.
		/// </summary>
		static readonly Hashtable Locks = new Hashtable();
	}
}
