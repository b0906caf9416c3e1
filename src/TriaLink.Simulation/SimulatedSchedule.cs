/*
 * Models a device's packet scheduler entirely through the device's registers: each property reads
 * or writes a register, so scheduler state lives in the register map rather than in fields, apart
 * from the start time. The constructor resolves the register offsets by name and wraps each
 * element of the tagged "Schedules.Entries" composite as an entry. ExecuteStateMachine takes the
 * current tick and applies a pending commit. It then handles Start and Stop commands and moves at
 * most one due entry's packet into the link's TX asynchronous FIFO per call. Reset only clears the
 * start time.
 */
using System.Collections.Generic;
using Melbenex.Tam;
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;

namespace Melbenex.TriaLink.Adapter.Simulation {
	class SimulatedSchedule {
		readonly SimulatedScheduleEntry[] _entries;
		readonly SimulatedTriaLinkDeviceStation _device;
		readonly uint _countOffset;
		readonly uint _commitSwitchOffset;
		readonly uint _commandOffset;
		readonly uint _stateOffset;
		readonly uint _indexOffset;
		Timestamp _startTime;

		internal SimulatedSchedule(SimulatedTriaLinkDeviceStation device, RegisterComposite register) {
			_device = device;
			_countOffset = register.Find("Schedules.Count");
			_commitSwitchOffset = register.Find("CommitSwitch", "Schedule");
			_commandOffset = register.Find("Schedules.Command");
			_stateOffset = register.Find("Schedules.State");
			_indexOffset = register.Find("Schedules.Index");
			// A TamException while locating the entries is swallowed, which leaves _entries null.
			try {
				var schedulesComposite = register.FindTaggedComposite("Schedules.Entries");
				var count = schedulesComposite.Count;
				_entries = new SimulatedScheduleEntry[count];
				for (var i = 0; i < count; i++) {
					_entries[i] = new SimulatedScheduleEntry(device, schedulesComposite[i] as RegisterComposite);
				}
			} catch (TamException) { }
		}

		public IList<SimulatedScheduleEntry> Entries {
			get { return _entries; }
		}

		public int Count {
			get { return (int)_device.ReadRegister(_countOffset); }
			set { _device.WriteRegister(_countOffset, value); }
		}

		public bool CommitSwitch {
			get { return (bool)_device.ReadRegister(_commitSwitchOffset); }
			set { _device.WriteRegister(_commitSwitchOffset, value); }
		}

		public SchedulerCommand Command {
			get { return (SchedulerCommand)_device.ReadRegister(_commandOffset).AsInt32; }
			set { _device.WriteRegister(_commandOffset, (int)value); }
		}

		public ScheduleState State {
			get { return (ScheduleState)_device.ReadRegister(_stateOffset).AsInt32; }
			set { _device.WriteRegister(_stateOffset, (int)value); }
		}

		public int Index {
			get { return (int)_device.ReadRegister(_indexOffset); }
			set { _device.WriteRegister(_indexOffset, value); }
		}

		internal void ExecuteStateMachine(Timestamp actualTick) {
			// A set commit switch stops a running schedule and rewinds Index to -1 before
			// committing. The switch is then cleared so the commit happens once.
			if (CommitSwitch) {
				if (State == ScheduleState.Started) {
					State = ScheduleState.Stopped;
				}
				Index = -1;
				_device.Commit(_commitSwitchOffset);
				CommitSwitch = false;
			}

			// State is worked on as a local copy and written back once at the end, so the register
			// changes at most once per call.
			var state = State;
			var command = Command;
			switch (state) {
				case ScheduleState.Stopped:
					if (command == SchedulerCommand.Start) {
						state = ScheduleState.Started;
						_startTime = actualTick;
						Index = -1;
					}
					break;
				case ScheduleState.Started:
					if (command == SchedulerCommand.Stop) {
						state = ScheduleState.Stopped;
					}
					break;
			}
			// The command register is cleared on every call, so each command acts once; a Start
			// while Started or a Stop while Stopped is simply discarded.
			Command = SchedulerCommand.None;

			if (state == ScheduleState.Started) {
				// Index holds the last entry sent, so -1 means none yet and the next one is entry
				// 0.
				var nextIndex = Index + 1;
				// Bounded by both the Count register and the number of entry slots; once past
				// either, the schedule stops itself.
				if (nextIndex < Count && nextIndex < _entries.Length) {
					var entry = _entries[nextIndex];
					// Elapsed seconds are tick count times TickTime, while RelativeSendTime is in
					// milliseconds. With TickTime 1e-4 s and 25 ticks elapsed, 2.5e-3 s have
					// passed, so an entry with RelativeSendTime 2 is due. Times count from start,
					// not from the previous entry.
					if (_device.Link.TickTime * (actualTick - _startTime) >= 1.0e-3 * entry.RelativeSendTime) {
						_device.Link.TxAsyFifo.Enqueue(entry.PacketData);
						Index = nextIndex;
					}
				} else {
					state = ScheduleState.Stopped;
				}
			}
			State = state;
		}

		internal void Reset() {
			// Only resets the start time; the state, index and command registers are left as they
			// are.
			_startTime = new Timestamp();
		}
	}
}
