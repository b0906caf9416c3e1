using System;
using System.Diagnostics;
using System.Threading;

namespace Melbenex.Tam {
    /// <summary>
    /// Simplifies thread-safe management of the <see cref="TamaNodeState"/>.
    /// </summary>
    internal class TamaNodeStateMachine {
        /// <summary>
        /// Holds the current state. It changes only inside the Begin/Complete/Abort methods, and
        /// those run while the caller's locker is held.
        /// </summary>
        TamaNodeState _state;

        public TamaNodeState State {
            get { return _state; }
        }

        /// <summary>
        /// Initial processing for a download request.
        /// </summary>
        /// <remarks>
        /// Acquires <paramref name="locker"/>.  You must release it by calling
        /// either <see cref="CompleteDownload(object)"/> or
        /// <see cref="AbortDownload(object)"/>.
        /// </remarks>
        public void BeginDownload(object locker) {
            if (locker == null)
                throw new ArgumentNullException(nameof(locker));
            // The monitor is entered before the state check, so that checking and switching to
            // Download happen as one step for every caller that uses the same locker.
            Monitor.Enter(locker);
            try {
                // A download may start only from Operational or Error. Any other state throws, and
                // the catch block below then releases the lock.
                if (_state != TamaNodeState.Operational && _state != TamaNodeState.Error)
                    throw new TamException(TamMessages.Format(TamMessages.CannotDownload_0_InState_1, Identity.Describe(this), _state));
                _state = TamaNodeState.Download;
            } catch (Exception ex) {
                Trace.TraceError("Download preparation failed with:\n{0}", ex);
                // On failure the lock is released here, because the caller never gets a path to
                // CompleteDownload or AbortDownload. Without this exit the locker would stay held.
                Monitor.Exit(locker);
                throw;
            }
        }

        /// <summary>
        /// Concludes a download request.
        /// </summary>
        /// <remarks>
        /// Releases <paramref name="unlocker"/>, which must be the
        /// same as the parameter to <see cref="BeginDownload(object)"/>
        /// (which see).
        /// </remarks>
        public void CompleteDownload(object unlocker) {
            if (unlocker == null)
                throw new ArgumentNullException(nameof(unlocker));
            // A wrong state is only traced. The lock is still released and the state is still
            // forced to Operational.
            if (_state != TamaNodeState.Download)
                Trace.TraceWarning("Illegal TAMA node state '{0}' for CompleteDownload!", _state);

            _state = TamaNodeState.Operational;
            // Monitor.Exit throws SynchronizationLockException if the calling thread does not hold
            // the locker. Complete must therefore run on the thread that called BeginDownload.
            Monitor.Exit(unlocker);
        }

        /// <summary>
        /// Aborts a download request as a failure.
        /// </summary>
        /// <remarks>
        /// Releases <paramref name="unlocker"/>, which must be the
        /// same as the parameter to <see cref="BeginDownload(object)"/>
        /// (which see).
        /// </remarks>
        public void AbortDownload(object unlocker) {
            if (unlocker == null)
                throw new ArgumentNullException(nameof(unlocker));
            // A wrong state is only logged as an error. The lock is still released and the state
            // becomes Error.
            if (State != TamaNodeState.Download)
                Trace.TraceError("Illegal TAMA node state '{0}' for AbortDownload!", State);

            _state = TamaNodeState.Error;
            Monitor.Exit(unlocker);
        }
    }
}
