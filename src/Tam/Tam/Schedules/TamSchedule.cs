namespace Melbenex.Tam.Schedules
{
    using System;
    using System.Collections.Generic;

    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;

    /// <summary>
    /// A TAM concrete time schedule is used to perform actions at specified times.
    /// </summary>
    public sealed class TamSchedule
    {
        /// <summary>
        /// Registers are resolved once from the schedule composite and reused for every commit.
        /// </summary>
        private readonly TamDevice _device;
        private readonly RegisterComposite _entryRegister;
        private readonly ITamRegister<int> _countRegister;
		private readonly ITamRegister<bool> _commitRegister;
        private readonly ITamRegister<SchedulerCommand> _commandRegister;
        private readonly ITamReadonlyRegister<ScheduleState> _stateRegister;
        private readonly ITamReadonlyRegister<int> _indexRegister;

        private readonly List<ScheduleEntry> _prepareSchedule;

        internal TamSchedule(RegisterComposite register)
        {
            _device = (TamDevice)register.Device;
            var tamRegisters = _device.Reg;

            _countRegister = tamRegisters.GetScheduleEntryCount(register);
            _entryRegister = tamRegisters.GetScheduleEntries(register);
            _commitRegister = tamRegisters.GetScheduleCommitSwitch(register);
            _commandRegister = tamRegisters.GetScheduleCommand(register);
            _stateRegister = tamRegisters.GetScheduleState(register);
            _indexRegister = tamRegisters.GetScheduleIndex(register);

            // The list is created with the register capacity, and Add uses that capacity as its
            // fullness limit.
            _prepareSchedule = new List<ScheduleEntry>(Capacity);
        }

        internal TamDevice Device => _device;

        internal RegisterComposite EntryRegister => _entryRegister;

        /// <summary> Gets the number of entries a schedule may contain.
        /// </summary>
        /// <value>The number of entries a schedule may contain.</value>
        public int Capacity => _entryRegister?.Count ?? 0;

        /// <summary>
        /// Gets the number of entries in the schedule list.
        /// </summary>
        /// <value>The number of entries in the schedule list.</value>
        public int PrepareCount => _prepareSchedule.Count;

        /// <summary> Gets the current state of the scheduler.
        /// </summary>
        /// <value> The current state of the scheduler.</value>
        public ScheduleState State =>
            _stateRegister.Read();

        /// <summary> Gets the index of the currently active entry in the schedule register.
        /// </summary>
        /// <value> The index of the currently active entry in the schedule register.</value>
        public int CurrentIndex =>
            _indexRegister.Read();

        /// <summary>
        /// Gets the number of entries in the schedule.
        /// </summary>
        /// <value>The number of entries in the schedule.</value>
        public int Count
        {
            get => _countRegister.Read();
            private set => _countRegister.Write(value);
        }

        /// <summary>
        /// Commits all prepared entries as a schedule.
        /// </summary>
        public void Commit()
        {
            // Entries are written to slots 0..n-1 in list order, which Add keeps sorted by send
            // time.
            for (var i = 0; i < _prepareSchedule.Count; i++)
            {
                _prepareSchedule[i].AppendTo(this, i);
            }

            // The count is written before the commit switch, so the device reads the new length
            // when the commit happens.
            Count = _prepareSchedule.Count;
            _commitRegister.Write(true);
        }

        /// <summary>
        /// Starts the schedule, if is not already running.
        /// </summary>
        public void Start()
        {
            _commandRegister.Write(SchedulerCommand.Start);
        }

        /// <summary>
        /// Stops the schedule, if it is running.
        /// </summary>
        public void Stop()
        {
            _commandRegister.Write(SchedulerCommand.Stop);
        }

        /// <summary>
        /// Adds a schedule entry to the end of the PrepareSchedule list.
        /// </summary>
        /// <param name="item">
        /// The schedule entry to add.
        /// </param>
        public void Add(ScheduleEntry item)
        {
            // The count is taken before the null check. It is only used after that check passes.
            var count = _prepareSchedule.Count;

            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (count > 0)
            {
                // Equal send times are allowed, only a decrease is rejected. For example 0, 5, 5,
                // 10 is valid.
                if (item.RelativeSendTime < _prepareSchedule[count - 1].RelativeSendTime)
                {
                    throw new ArgumentException("Items must be added sorted by relative send time.", nameof(item));
                }
            }
          
            // The full check uses the list capacity, which was set from the register count.
            if (count == _prepareSchedule.Capacity)
            {
                throw new InvalidOperationException("The schedule is full.");
            }

            // Entries are sent over this schedule's link, so their destination must be on the same
            // link.
            if (_device.Station.Link != item.Destination.Station.Link)
            {
                throw new ArgumentException("Schedule entry destination must belong to the same TAM link as its schedule.", nameof(item));
            }

            _prepareSchedule.Add(item);
        }

        /// <summary>
        /// Clears the prepare schedule.
        /// </summary>
        public void Clear()
        {
            _prepareSchedule.Clear();
        }
    }
}
