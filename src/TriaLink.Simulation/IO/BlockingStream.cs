using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Melbenex.IO {
	/// <summary>
	/// A pipe in memory: what is written can be read once, in order; a read waits until data is
	/// written or the stream is disposed.
	/// </summary>
	public sealed class BlockingStream : Stream {
		readonly Queue<byte[]> _chunks = new Queue<byte[]>();
		byte[] _current;
		int _currentOffset;
		bool _disposed;

		/// <summary>
		/// Gets a value indicating whether the stream can be read; true until disposed.
		/// </summary>
		public override bool CanRead => !_disposed;

		/// <summary>
		/// Gets a value indicating whether the stream can seek; always false.
		/// </summary>
		public override bool CanSeek => false;

		/// <summary>
		/// Gets a value indicating whether the stream can be written; true until disposed.
		/// </summary>
		public override bool CanWrite => !_disposed;

		/// <summary>
		/// Not supported.
		/// </summary>
		public override long Length => throw new NotSupportedException();

		/// <summary>
		/// Not supported.
		/// </summary>
		public override long Position {
			get => throw new NotSupportedException();
			set => throw new NotSupportedException();
		}

		/// <summary>
		/// Does nothing; written data is readable at once.
		/// </summary>
		public override void Flush() {
		}

		/// <summary>
		/// Reads written data, waiting until there is some.
		/// </summary>
		/// <returns>The number of bytes read, at least 1 unless <paramref name="count"/> is 0.</returns>
		/// <exception cref="ObjectDisposedException">The stream is disposed, also while waiting.</exception>
		public override int Read(byte[] buffer, int offset, int count) {
			CheckArguments(buffer, offset, count);
			lock (_chunks) {
				while (!_disposed && _current == null && _chunks.Count == 0)
					Monitor.Wait(_chunks);
				if (_disposed)
					throw new ObjectDisposedException(nameof(BlockingStream));
				if (count == 0)
					return 0;
				var read = 0;
				while (read < count) {
					if (_current == null) {
						if (_chunks.Count == 0)
							break;
						_current = _chunks.Dequeue();
						_currentOffset = 0;
					}
					var n = Math.Min(count - read, _current.Length - _currentOffset);
					Buffer.BlockCopy(_current, _currentOffset, buffer, offset + read, n);
					read += n;
					_currentOffset += n;
					if (_currentOffset == _current.Length)
						_current = null;
				}
				return read;
			}
		}

		/// <summary>
		/// Appends data for the reader.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The stream is disposed.</exception>
		public override void Write(byte[] buffer, int offset, int count) {
			CheckArguments(buffer, offset, count);
			lock (_chunks) {
				if (_disposed)
					throw new ObjectDisposedException(nameof(BlockingStream));
				if (count == 0)
					return;
				var chunk = new byte[count];
				Buffer.BlockCopy(buffer, offset, chunk, 0, count);
				_chunks.Enqueue(chunk);
				Monitor.PulseAll(_chunks);
			}
		}

		/// <summary>
		/// Reads on a worker thread, so that a waiting read does not hold up writes to this stream.
		/// </summary>
		public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
			=> Task.Run(() => Read(buffer, offset, count), cancellationToken);

		/// <summary>
		/// Writes at once; writing never waits.
		/// </summary>
		public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) {
			Write(buffer, offset, count);
			return Task.CompletedTask;
		}

		/// <summary>
		/// Not supported.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

		/// <summary>
		/// Not supported.
		/// </summary>
		public override void SetLength(long value) => throw new NotSupportedException();

		/// <summary>
		/// Ends the pipe: waiting and later reads and writes throw <see cref="ObjectDisposedException"/>.
		/// </summary>
		protected override void Dispose(bool disposing) {
			lock (_chunks) {
				_disposed = true;
				_chunks.Clear();
				_current = null;
				Monitor.PulseAll(_chunks);
			}
			base.Dispose(disposing);
		}

		static void CheckArguments(byte[] buffer, int offset, int count) {
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer));
			if (offset < 0 || count < 0 || offset + count > buffer.Length)
				throw new ArgumentOutOfRangeException(nameof(count));
		}
	}
}
