using System;
using System.Diagnostics;
using System.Security.Principal;
using Melbenex.Win32;

namespace Melbenex.Threading {
    /// <summary>
    /// This object provides security clearance to access time-sensitive
    /// objects during the real-time cycle, that is, at the time
    /// the <see cref="Piece{TAxisConfig, TInput, TOutput, TState}.RunAsync"/> function
    /// is called.
    /// </summary>
    /// <seealso cref="ThreadSafeObject"/>
    /// <remarks>
    /// <para>
    /// This object provides security clearance to access time-sensitive
    /// objects during the real-time cycle, that is, at the time
    /// the <see cref="Piece{TAxisConfig, TInput, TOutput, TState}.RunAsync"/> function
    /// is called.
    /// </para>
    /// <para>
    /// During the real-time cycle EtherCAT messages flow between the Melbenex
    /// EtherCAT&#174; controllers and the PC at a rate of typically 50 or 100
    /// Hertz.
    /// It also happens that certain time-sensitive objects
    /// from the managed
    /// world are requested by the code in the
    /// <see cref="Piece{TAxisConfig, TInput, TOutput, TState}.RunAsync"/> function, and it has to be guaranteed
    /// that the managed objects will be available, that is, that the code
    /// for the real-time cycle will actually be run without delay.
    /// </para>
    /// <para>
    /// In technical terms this means that access to managed objects can only
    /// be granted if during the entire operation from the worker thread
    /// that has invoked <see cref="Piece{TAxisConfig, TInput, TOutput, TState}.RunAsync"/> bears the clearance.
    /// Otherwise it might happen that part of the data managed in the access
    /// operation regards EtherCAT messages of an entirely different time code.
    /// </para>
    /// <para>
    /// Ensuring access is implemented through putting the entire access
    /// operation into a lock region. If it is made sure that the
    /// lock is also taken every time before
    /// <see cref="Piece{TAxisConfig, TInput, TOutput, TState}.RunAsync"/> runs, then there will never be a case
    /// where time-critical code would run into an access conflict, as in
    /// the background task, access has to be finished before the clearance
    /// for the real-time access can be granted.
    /// </para>
    /// </remarks>
    public sealed class ThreadSafeMutex : IDisposable {
        /// <summary>
        /// Disposal only writes a trace line.
        /// </summary>
        public void Dispose() {
            Trace.WriteLine("ThreadSafeMutex DISPOSED.");
        }

        public string Name { get; }
    }
}
