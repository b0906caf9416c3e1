/*
 * Zips the top-level entries of a source directory into one archive file using DotNetZip and
 * reports percentage progress through ProgressChanged. Compress deletes any existing destination
 * first, then builds and saves the archive. Cancel, called from another thread, sets a flag that
 * the save-progress handler passes to the library. Library failures are rethrown as IOException.
 */
using Ionic.Zip;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;

namespace Melbenex.IO
{
    /// <summary>
    /// Provides functions to compress files.
    /// </summary>
    public class Compressor
    {
        /// <summary>
        /// Written by Cancel and read by the progress handler; the memory barriers on both sides
        /// make the write visible across threads.
        /// </summary>
        private bool canceled;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public void Compress(string source, string destination, string exclusionPattern)
        {
            // Reset so that a Cancel from an earlier run does not abort this one.
            canceled = false;
            Thread.MemoryBarrier();

            // Prepare destination:
            if (File.Exists(destination))
            {
                try
                {
                    File.Delete(destination);
                }
                catch (IOException ex)
                {
                    throw new IOException("Failed to remove previous archive.", ex);
                }
                catch (UnauthorizedAccessException ex)
                {
                    throw new IOException("Failed to remove previous archive.", ex);
                }
            }

            try
            {
                using (var zip = new ZipFile(destination))
                {
                    // In DotNetZip, -1 turns off parallel deflate.
                    zip.ParallelDeflateThreshold = -1;
                    zip.SaveProgress += (s, e) =>
                    {
                        if (e.EntriesTotal > 0)
                        {
                            // Saved entries plus the fraction of the current entry; e.g. 1 entry
                            // saved and a quarter of the next, out of 4, gives 1.25/4*100 = 31.
                            float progress = e.EntriesSaved;
                            if (e.TotalBytesToTransfer > 0)
                                progress += (float)e.BytesTransferred / e.TotalBytesToTransfer;

                            Thread.MemoryBarrier();
                            // Cancellation only takes effect at the next progress event.
                            e.Cancel = canceled;

                            if (ProgressChanged != null)
                                ProgressChanged(this, new ProgressChangedEventArgs((int)Math.Round(progress / e.EntriesTotal * 100), null));
                        }
                    };
                    // The exclusion is a substring match anywhere in the full path; null excludes
                    // nothing.
                    var files = Directory.EnumerateFileSystemEntries(source)
                        .Where(d => exclusionPattern == null || !d.Contains(exclusionPattern));
                    foreach (var file in files)
                    {
                        // Directories are added recursively under their own name, and files go at
                        // the archive root.
                        if (Directory.Exists(file))
                            zip.AddDirectory(file, Path.GetFileName(file));
                        else
                            zip.AddFile(file, string.Empty);
                    }
                    try
                    {
                        zip.Save();
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        throw new IOException("Failed to save archive.", ex);
                    }
                }
            }
            catch (ZipException ex)
            {
                throw new IOException("Failed to create archive.", ex);
            }
        }

        public void Cancel()
        {
            canceled = true;
            Thread.MemoryBarrier();
        }
    }
}
