/*
 * Coordinates two kinds of scope. Any number of access scopes may be held together, while a block
 * scope waits until no access scope is outstanding and then makes new access scopes wait until it
 * is released. Block scopes pass a semaphore one at a time. Each kind of scope shares one
 * completion source that later arrivals await and that the last releaser completes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CodeContract=System.Diagnostics.Contracts.Contract;
using CompilerServices = System.Runtime.CompilerServices;

namespace Melbenex.Threading {
	sealed class BlockLock : IDisposable {
		private readonly SemaphoreSlim _interBlock = new SemaphoreSlim(1, 1);
		private TaskCompletionSource<object> _access;
		private TaskCompletionSource<object> _block;
		private int _accessCount;
		private int _blockCount;

		public void Dispose() => _interBlock.Dispose();

		public async Task<IDisposable> CreateBlockScopeAsync() {
			var firstPass = false;
			await _interBlock.WaitAsync().ConfigureAwait(false);

			TaskCompletionSource<object> currentAccess;
			// The loop re-checks because an access scope may begin between the await finishing and
			// the lock being taken again; the block source is installed only once no access source
			// is seen.
			do {
				lock (this) {
					if (!firstPass) {
						_blockCount++;
						firstPass = true;
					}
					currentAccess = _access;
					if (currentAccess == null && _block == null) {
						_block = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
					}
				}
				if (currentAccess != null) {
					await currentAccess.Task.ConfigureAwait(false);
				}
			} while (currentAccess != null);
			return new Scope(ReleaseBlockScope);
		}
		
		/// <summary>
		/// The access is counted before the current block is returned, so a block that arrives
		/// later sees the access source and waits for it.
		/// </summary>
		TaskCompletionSource<object> Access() {
			TaskCompletionSource<object> currentBlock;
			lock (this) {
				currentBlock = _block;
				if (_access == null) {
					_access = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
				}
				_accessCount++;
			}
			return currentBlock;
		}

		public IDisposable CreateAccessScope() {
			var currentBlock = Access();
			// This overload blocks the calling thread until the block scope ends.
			currentBlock?.Task.Wait();
			return new Scope(ReleaseAccessScope);
		}

		public async Task<IDisposable> CreateAccessScopeAsync() {
			var currentBlock = Access();
			if (currentBlock != null) {
				await currentBlock.Task.ConfigureAwait(false);
			}
			return new Scope(ReleaseAccessScope);
		}

		void ReleaseBlockScope() {
			bool openGate;
			TaskCompletionSource<object> currentBlock;
			lock (this) {
				openGate = --_blockCount == 0;
				currentBlock = _block;
				if (openGate) {
					_block = null;
				}
			}
			// The semaphore is released before the source is completed, so a queued block scope
			// can enter and, finding no block source, create a fresh one.
			_interBlock.Release();
			if (openGate) {
				currentBlock.SetResult(null);
			}
		}

		void ReleaseAccessScope() {
			bool openGate;
			TaskCompletionSource<object> currentAccess;
			lock (this) {
				openGate = --_accessCount == 0;
				currentAccess = _access;
				if (openGate) {
					_access = null;
				}
			}
			if (openGate) {
				currentAccess.SetResult(null);
			}
		}

		private sealed class Scope : IDisposable {
			private readonly Action _disposal;
			private bool _disposed;

			public Scope(Action disposal) => _disposal = disposal;

			/// <summary>
			/// A second Dispose on the same scope does nothing, so a count is never decremented
			/// twice.
			/// </summary>
			public void Dispose() {
				if (!_disposed) {
					_disposed = true;
					_disposal();
				}
			}
		}
	}
}
