using System;
using System.IO;
using System.IO.Compression;

namespace Melbenex.Firmware.Composition {
	/// <summary>
	/// A read-only, seekable stream of the uncompressed content of a firmware archive entry. The
	/// content is read when the stream is created, so the archive may be closed afterwards.
	/// </summary>
	internal sealed class ZipEntryStream : MemoryStream {
		/// <summary>
		/// Reads <paramref name="entry"/>.
		/// </summary>
		/// <exception cref="IOException">The entry cannot be read.</exception>
		/// <exception cref="InvalidDataException">The entry is corrupt.</exception>
		public ZipEntryStream(ZipArchiveEntry entry)
			: base(ReadAll(entry), false) {
		}

		private static byte[] ReadAll(ZipArchiveEntry entry) {
			if (entry == null) throw new ArgumentNullException(nameof(entry));
			using (var content = entry.Open())
			using (var buffer = new MemoryStream()) {
				content.CopyTo(buffer);
				return buffer.ToArray();
			}
		}
	}
}
