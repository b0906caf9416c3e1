using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Melbenex.IO {
	/// <summary>
	/// Joins two streams into one: reads come from one, writes go to the other.
	/// </summary>
	public sealed class DuplexStream : Stream {
		readonly Stream _readStream;
		readonly Stream _writeStream;

		/// <summary>
		/// Initializes a new instance of the <see cref="DuplexStream"/> class.
		/// </summary>
		/// <param name="readStream">The stream to read from.</param>
		/// <param name="writeStream">The stream to write to.</param>
		public DuplexStream(Stream readStream, Stream writeStream) {
			_readStream = readStream ?? throw new ArgumentNullException(nameof(readStream));
			_writeStream = writeStream ?? throw new ArgumentNullException(nameof(writeStream));
		}

		/// <summary>
		/// Gets a value indicating whether the read stream can be read.
		/// </summary>
		public override bool CanRead => _readStream.CanRead;

		/// <summary>
		/// Gets a value indicating whether the stream can seek; always false.
		/// </summary>
		public override bool CanSeek => false;

		/// <summary>
		/// Gets a value indicating whether the write stream can be written.
		/// </summary>
		public override bool CanWrite => _writeStream.CanWrite;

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
		/// Flushes the write stream.
		/// </summary>
		public override void Flush() => _writeStream.Flush();

		/// <summary>
		/// Reads from the read stream.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count) => _readStream.Read(buffer, offset, count);

		/// <summary>
		/// Writes to the write stream.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count) => _writeStream.Write(buffer, offset, count);

		/// <summary>
		/// Reads from the read stream, which may wait while writes go on.
		/// </summary>
		public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
			=> _readStream.ReadAsync(buffer, offset, count, cancellationToken);

		/// <summary>
		/// Writes to the write stream.
		/// </summary>
		public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
			=> _writeStream.WriteAsync(buffer, offset, count, cancellationToken);

		/// <summary>
		/// Not supported.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

		/// <summary>
		/// Not supported.
		/// </summary>
		public override void SetLength(long value) => throw new NotSupportedException();

		/// <summary>
		/// Disposes both streams.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				_readStream.Dispose();
				_writeStream.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
