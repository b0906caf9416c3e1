/*
 * Zips every file under a source directory tree into a new archive, skipping paths that contain an
 * exclusion substring. Compress deletes any existing destination, adds each file as an entry named
 * by its path relative to the source, raises ProgressChanged after each file, and stops between
 * files once Cancel sets the shared flag. I/O and access failures are rethrown as IOException
 * wrapping the cause.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Threading;

namespace Melbenex.IO
{
    public class Compressor
    {
        bool _canceled;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public void Compress(string source, string destination, string exclusionPattern)
        {
            _canceled = false;
            Thread.MemoryBarrier();

            if (File.Exists(destination))
            {
                try { File.Delete(destination); }
                catch (IOException exception) { throw new IOException("Failed to remove previous archive.", exception); }
                catch (UnauthorizedAccessException exception) { throw new IOException("Failed to remove previous archive.", exception); }
            }

            try
            {
                using (var archive = ZipFile.Open(destination, ZipArchiveMode.Create))
                {
                    // ToArray fixes the file count before writing starts. Exclusion is a
                    // case-sensitive substring test on the full path, and a null pattern keeps
                    // every file.
                    var files = Directory.EnumerateFiles(source, "*", SearchOption.AllDirectories)
                        .Where(d => exclusionPattern == null || !d.Contains(exclusionPattern)).ToArray();

                    for (var i = 0; i < files.Length; i++)
                    {
                        var file = files[i];
                        var entry = archive.CreateEntry(PathUtils.GetRelativePath(file, source));
                        using (var s1 = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (var s2 = entry.Open())
                            s1.CopyTo(s2);
                        // Progress uses the zero-based index, so 4 files report 0, 25, 50 and 75.
                        // With no files the loop never runs, so nothing is reported.
                        ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100 * i / files.Length, null));
                        Thread.MemoryBarrier();
                        // Cancel takes effect only after the current file, and the archive is
                        // still closed with the entries written so far.
                        if (_canceled) break;
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException)
            {
                throw new IOException("Failed to create archive.", ex);
            }
        }

        public void Cancel()
        {
            _canceled = true;
            Thread.MemoryBarrier();
        }
    }
}
