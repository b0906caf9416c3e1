using System;

using Path = System.IO.Path;
using Melbenex.Exceptions;
using Melbenex.Tam.Control;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Schedules
{
    /// <summary>
    /// Represents a <see cref="TamSchedule"/>, consisting of
    /// <see cref="ScheduleEntry"/> items whose <see cref="ScheduleEntry.RelativeSendTime"/> is
    /// incrementally increased.
    /// </summary>
    public sealed class TamSchedule
    {
        /// <summary>
        /// The schedule's state and index come only from the device calls below.
        /// </summary>
        internal TamDevice Device { get; }

        internal RegisterComposite EntryRegister { get; }

        /// <summary>
        /// Gets the maximum number of entries that can be held by this
        /// schedule.
        /// </summary>
        public int Capacity { get; }

        /// <summary>
        /// Gets the number of entries that must be in the schedule to move the
        /// firmware from the <see cref="ScheduleState.Prepare"/> state to the
        /// <see cref="ScheduleState.Execute"/> state when the schedule starts
        /// execution.
        /// </summary>
        public int PrepareCount { get; }

        /// <summary>Gets the state of the schedule.</summary>
        public ScheduleState State { get; private set; }

        /// <summary>Gets the index of the next entry to be added.</summary>
        public int CurrentIndex { get; private set; }

        /// <summary>Gets the number of entries.</summary>
        public int Count => CurrentIndex;

        /// <summary>
        /// Synchronizes the in memory schedule description with the state on the
        /// firmware.
        /// </summary>
        /// <exception cref="TriaLinkException">
        /// TAM is in an invalid state to perform the desired operation.
        /// </exception>
        public void Commit() => (State, CurrentIndex) = Device.CommitSchedule(this);

        /// <summary>Starts the execution of the <see cref="TamSchedule"/>.</summary>
        public void Start() => (State, CurrentIndex) = Device.StartSchedule(this, PrepareCount);

        /// <summary>Stops the <see cref="TamSchedule"/> being executed.</summary>
        public void Stop() => (State, CurrentIndex) = Device.StopSchedule(this);

        /// <summary>Adds a <see cref="ScheduleEntry"/> to the schedule.</summary>
        /// <exception cref="InvalidOperationException"><see cref="PrepareCount"/> is above <see cref="Capacity"/>.</exception>
        /// <exception cref="IndexOutOfRangeException"><see cref="Count"/> is already equal to <see cref="Capacity"/>.</exception>
        public void Add(ScheduleEntry item)
        {
            if (PrepareCount > Capacity)
                throw new InvalidOperationException("PrepareCount is above Capacity.");
            if (CurrentIndex >= Capacity)
                throw new IndexOutOfRangeException("The schedule is full.");
            // The index is incremented before the commit so the device sees the new entry count.
            item.AppendTo(this, CurrentIndex++);  // must come before the next line
            if (State == ScheduleState.Execute)
            {
                // In Execute state every added entry is committed at once; the returned state and
                // index are discarded here.
                Device.CommitSchedule(this);      // Will fail if in state ScheduleState.Finished.
            }
        }

        /// <summary>Resets the schedule to empty.</summary>
        /// <exception cref="TriaLinkException">
        /// TAM is in an invalid state to perform the desired operation.
        /// </exception>
        public void Clear() => (State, CurrentIndex) = Device.ClearSchedule(this);
    }
}
