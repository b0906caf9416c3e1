using System;
using System.IO;

namespace Melbenex.Diagnostics {

    /// <summary>
    /// A file stream for traces that keeps at most two files: when the current file is over its
    /// quota, <see cref="SwitchFiles"/> moves it to a backup file (replacing the former backup)
    /// and starts the file anew.
    /// </summary>
    internal sealed class CircularStream : Stream {
        /// <summary>The extension appended to <see cref="File"/> to name the backup file.</summary>
        internal const string BackupExtension = ".old";

        private FileStream _stream;

        /// <summary>
        /// Opens <paramref name="file"/> for appending; the directory is created if missing.
        /// </summary>
        /// <param name="file">The path of the trace file.</param>
        public CircularStream(string file) {
            File = file ?? throw new ArgumentNullException(nameof(file));
            MaxQuotaSize = CircularFileTraceListener.DefaultMaxQuota;
            _stream = Open(file);
        }

        private static FileStream Open(string file) {
            var directory = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!string.IsNullOrEmpty(directory)) {
                Directory.CreateDirectory(directory);
            }
            return new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
        }

        /// <summary>Gets the path of the current trace file.</summary>
        public string File { get; }

        /// <summary>Gets or sets the size, in bytes, above which the file is switched.</summary>
        public long MaxQuotaSize { get; set; }

        /// <summary>Gets whether the current file has reached <see cref="MaxQuotaSize"/>.</summary>
        public bool IsOverQuota => _stream.Length >= MaxQuotaSize;

        /// <summary>
        /// Moves the current file to the backup file and continues in an empty file.
        /// </summary>
        public void SwitchFiles() {
            _stream.Flush();
            _stream.Dispose();
            var backup = File + BackupExtension;
            try {
                if (System.IO.File.Exists(backup)) {
                    System.IO.File.Delete(backup);
                }
                System.IO.File.Move(File, backup);
                _stream = Open(File);
            } catch (IOException) {
                // Another process holds the file: the current file is truncated instead.
                _stream = new FileStream(File, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            } catch (UnauthorizedAccessException) {
                _stream = new FileStream(File, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            }
        }

        public override bool CanRead => false;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length => _stream.Length;

        public override long Position {
            get => _stream.Position;
            set => throw new NotSupportedException();
        }

        public override void Flush() => _stream.Flush();

        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        public override void Write(byte[] buffer, int offset, int count) => _stream.Write(buffer, offset, count);

        protected override void Dispose(bool disposing) {
            if (disposing) {
                _stream?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
