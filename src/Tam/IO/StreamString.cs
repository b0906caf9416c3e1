using System;
using System.IO;
using System.Text;

namespace Melbenex.IO {

	/// <summary>
	/// Reads and writes strings on a stream, each as a two-byte length (most significant byte
	/// first) followed by its UTF-8 bytes.
	/// </summary>
	public sealed class StreamString {

		private readonly Stream _stream;

		/// <summary>
		/// Initializes a new instance on <paramref name="stream"/>.
		/// </summary>
		public StreamString(Stream stream) {
			_stream = stream ?? throw new ArgumentNullException(nameof(stream));
		}

		/// <summary>
		/// Reads one string.
		/// </summary>
		/// <exception cref="IOException">The stream ended before the string was complete.</exception>
		public string Read() {
			var lengthBytes = ReadExactly(2);
			var length = lengthBytes[0] << 8 | lengthBytes[1];
			return Encoding.UTF8.GetString(ReadExactly(length));
		}

		/// <summary>
		/// Writes one string.
		/// </summary>
		/// <returns>The number of bytes written, including the length.</returns>
		public int Write(string value) {
			var bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
			if (bytes.Length > ushort.MaxValue)
				throw new ArgumentException("The string is too long.", nameof(value));
			_stream.WriteByte((byte)(bytes.Length >> 8));
			_stream.WriteByte((byte)bytes.Length);
			_stream.Write(bytes, 0, bytes.Length);
			_stream.Flush();
			return bytes.Length + 2;
		}

		private byte[] ReadExactly(int count) {
			var buffer = new byte[count];
			var offset = 0;
			while (offset < count) {
				var read = _stream.Read(buffer, offset, count - offset);
				if (read == 0)
					throw new IOException("The stream ended in the middle of a string.");
				offset += read;
			}
			return buffer;
		}
	}
}
