using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.Diagnostics;
using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.Memory
{
    /// <summary>
    /// A shared memory.
    /// </summary>
    /// <seealso cref="PhysicalMemory"/>
    public abstract class SharedMemory : IDisposable
    {
        private readonly KitharaDriver driver;
        private readonly IntPtr handle;
        private readonly IntPtr systemHandle;
        private bool disposed;

        /// <summary>
        /// Creates a new shared memory.
        /// </summary>
        /// <param name="driver">
        /// The driver.
        /// </param>
        /// <param name="size">
        /// The required size in bytes of physical memory which must be
        /// available for allocation,
        /// <paramref name="size"/> must be a multiple of page size.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="driver"/> is <see langword="null"/>.
        /// </exception>
        /// <exception cref="KitharaException">
        /// The driver returned an error.
        /// </exception>
        protected SharedMemory(KitharaDriver driver, uint size)
        {
            if (driver is null)
                throw new ArgumentNullException("driver", "You must provide a KitharaDriver instance when calling this method.");
            this.driver = driver;
            // Each instance gets a fresh name of 32 hex digits, so two instances never attach to
            // the same block by name.
            string name = Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture);
            // The handle written here is the application pointer that the typed Read and Write
            // use. The system handle is only exposed to other code.
            ErrorCode errorCode = NativeMethods.KS_createSharedMem(out this.handle, out this.systemHandle, name, size, 0);
            if (errorCode != ErrorCode.Ok)
                throw new KitharaException(errorCode, "KS_createSharedMem", driver.LanguageId, "Shared memory could not be created.");
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SharedMemory() {
            this.Dispose(false);
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        /// <param name="disposing">
        /// Whether <see cref="Dispose()"/> has been called.
        /// </param>
        protected void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // This is set before the free call, so a failing free is never retried by a later
                // Dispose or by the finalizer.
                this.disposed = true;
                if (this.handle != IntPtr.Zero)
                {
                    // A failure is logged instead of thrown, because this path also runs from the
                    // finalizer.
                    ErrorCode errorCode = NativeMethods.KS_freeSharedMem(this.handle);
                    if (errorCode != ErrorCode.Ok) {
                        Log.Complain(new KitharaException(errorCode, "KS_freeSharedMem", driver.LanguageId, "Couldn't free shared memory."));
                    }
                }
            }
            // Keeps the object reachable until the native free returns, so the finalizer cannot
            // run while Dispose is still using the handle.
            GC.KeepAlive(this);
        }

        internal IntPtr Handle {
            get { return this.handle; }
        }

        internal IntPtr SystemHandle {
            get { return this.systemHandle; }
        }
    }
}
