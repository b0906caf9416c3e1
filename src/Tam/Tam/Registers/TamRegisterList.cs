using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Writes are batched into fixed-size packets. Register packets hold 4 addresses and URI
	/// packets hold 3, with zero addresses used as padding.
	/// </summary>
	internal sealed class TamRegisterList : ReadOnlyCollection<ITamRegister>, ITamRegisterList
	{
		#region Constants

		/// <summary>
		/// The maximum number of two-word registers in a register session.
		/// </summary>
		internal const int MaxValuesRegisterWrite = 4;

		/// <summary>
		/// The maximum number of two-word registers in an URI write session.
		/// </summary>
		internal const int MaxValuesUriWrite = 3;

		#endregion

		#region Fields

		/// <summary>
		/// The TriaLink station of the station of the where the registers belong to.
		/// </summary>
		private readonly TriaLinkStation _triaLinkStation;

		/// <summary>
		/// The fields responsible for the read aspect of this instance.
		/// </summary>
		private readonly TamReadonlyRegisterList _readImpl;

		/// <summary>
		/// All addresses of the registers in the list concatenated in order.
		/// </summary>
		private readonly uint[] _addresses;

		/// <summary>
		/// The TriaLink register sessions used for writing the register values.
		/// </summary>
		private readonly IRegisterSession[] _sessions;

		/// <summary>
		/// The TriaLink URI write sessions used for writing the register values.
		/// </summary>
		private readonly IUriWriteSession[] _uriSessions;

		/// <summary>
		/// Dictionary from register to start index of intern address buffer.
		/// If null, the write indexes are the same as the read indexes.
		/// </summary>
		private readonly IDictionary<ITamReadonlyRegister, int> _writeIndexes;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="TamRegisterList"/> class.
		/// </summary>
		/// <param name="registers">The registers of the list. They must all belong to the same local device.</param>
		public TamRegisterList(params ITamRegister[] registers)
			: base(registers)
		{
			// The first register sets the device and decides ESI or register mode for the whole
			// list, so it has to be checked before the loop.
			if (registers.Length < 1)
				throw new ArgumentException("At least one register must be added to the list.", nameof(registers));
			if (registers[0] == null)
				throw new ArgumentNullException(nameof(registers));

			var device = registers[0].Device;
			var station = device.Station;
			if (station == null)
				throw new ArgumentException("The registers must belong to a local device.", nameof(registers));

			_triaLinkStation = station.TriaLinkStation;
			_readImpl = new TamReadonlyRegisterList(registers);

			// The packet width depends only on the first register. The check after the loop
			// rejects lists that mix ESI and non-ESI addresses.
			var isEsi = ServicePacket.IsEsiAddress(((IRegisterComponent)registers[0]).Offset);
			var valuesPerPacket = isEsi ? MaxValuesUriWrite : MaxValuesRegisterWrite;

			var addresses = new List<uint>();
			foreach (var register in registers)
			{
				if (register == null)
					throw new ArgumentNullException(nameof(registers));
				if (register.Device != device)
					throw new ArgumentException("All registers in the list must belong to the same device.", nameof(registers));
				// SingleSize is measured in bytes: 4 means one word and 8 means two words.
				if (register.SingleSize > 8)
					throw new ArgumentException("Register size must be 1 or 2 words.", nameof(registers));

				var address = ((IRegisterComponent)register).Offset;
				if (ServicePacket.IsEsiAddress(address))
				{
					// Only ESI registers get their own write index. Non-ESI lists reuse the read
					// result indexes, so those indexes must match this layout.
					if (_writeIndexes == null)
						_writeIndexes = new Dictionary<ITamReadonlyRegister, int>(registers.Length);
					_writeIndexes[register] = addresses.Count;
				}
				else
				{
					// Non-ESI writes go to the shadow address, not to the register's own address.
					address = register.ShadowOffset;
				}

				addresses.Add(address);

				switch (register.SingleSize)
				{
					case 4:
						break;
					case 8:
					{
						// both words of a register must be transferred within the same packet
						var count = addresses.Count;
						// The first word would be the last slot of a packet, so a zero pad is
						// inserted in front of it to move both words into the next packet. For
						// example, with 4 per packet and 4 addresses so far, the pad goes in at
						// index 3 and the words move to indexes 4 and 5.
						if (count % valuesPerPacket == 0)
						{
							addresses.Insert(count - 1, 0);
							if (ServicePacket.IsEsiAddress(address))
								_writeIndexes[register]++;
						}
						addresses.Add(TamStation.GetSecondAddress(address));
						break;
					}
					default:
						throw new ArgumentException("Register size must be 1 or 2 words.", nameof(registers));
				}
			}

			if ((isEsi && !addresses.All(TamReadonlyRegisterList.IsEsiOrIllegalAddress)) || (!isEsi && _writeIndexes != null))
				throw new NotSupportedException("Cannot mix ESI and non ESI addresses.");

			// fill up the last packet
			while (addresses.Count % valuesPerPacket != 0)
			{
				// Every packet must be full, because the writers always index a fixed 3 or 4
				// values per packet.
				addresses.Add(0);
			}

			_addresses = addresses.ToArray();
			var packetCount = addresses.Count / valuesPerPacket;
			if (isEsi)
			{
				_uriSessions = new IUriWriteSession[packetCount];
			}
			else
			{
				_sessions = new IRegisterSession[packetCount];
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the dictionary from register to start index of the write buffer.
		/// </summary>
		private IDictionary<ITamReadonlyRegister, int> WriteIndexes => _writeIndexes ?? _readImpl.ResultIndexes;

		#endregion

		#region Function

		/// <summary>
		/// Writes a list of register values using URI write packets.
		/// </summary>
		/// <param name="values">The list of values to write.</param>
		[SuppressMessage("Melbenex.Coding", "TRIA1014:AvoidSystemException",
			Justification = "Spin loop.")]
		private void WriteUsingEsiPackets(params TamValue32[] values)
		{
			try
			{
				var i = 0;
				var watch = new Stopwatch();
				// This is half a link tick expressed in Stopwatch ticks. For example, a 1 ms tick
				// gives Frequency/2000.
				var tickTime = (long)(_triaLinkStation.Link.TickTime * Stopwatch.Frequency / 2);
				for (var j = 0; j < _uriSessions.Length; j++)
				{
					// send request
					try
					{
						// Each session uses three consecutive addresses and values. The finally
						// block deactivates every session created so far, even if a later send or
						// wait throws.
						_uriSessions[j] = _triaLinkStation.Link.WriteUris(_triaLinkStation, _addresses[i], _addresses[i + 1], _addresses[i + 2], 
						                                                  values[i], values[i + 1], values[i + 2]);
					}
					catch (TriaLinkException exception)
					{
						throw new TimeoutException("Could not write a list of register values.", exception);
					}
					// max cycle time is 2 ticks. need at least half a TriaLink cycle to fit in one packet
					watch.Start();
					// The wait gives the link time before the next packet goes out. Sleep(0)
					// yields the thread without leaving the loop.
					do
					{
						// spin. cannot use any class that accesses WMI (System.Management), because it could deadlock
						Thread.Sleep(0);
					} while (watch.ElapsedTicks < tickTime);
					watch.Reset();

					i += MaxValuesUriWrite;
				}

				i = 0;
				foreach (var currentSession in _uriSessions)
				{
					if (!currentSession.WaitResponse())
						throw new TimeoutException("Could not write a list of register values.", currentSession, _triaLinkStation);

					var response = currentSession.Response;
					// Each response must echo the requested addresses. A mismatch throws, and the
					// reported address is always the first one of the packet.
					if (response.Index0 != _addresses[i])
						TamStation.ThrowUriWriteRejection(_addresses[i]);
					if (response.Index1 != _addresses[i + 1])
						TamStation.ThrowUriWriteRejection(_addresses[i]);
					if (response.Index2 != _addresses[i + 2])
						TamStation.ThrowUriWriteRejection(_addresses[i]);
					i += MaxValuesUriWrite;
				}
			}
			finally
			{
				foreach (var session in _uriSessions)
				{
					if (session != null)
						session.Deactivate();
				}
			}
		}

		/// <summary>
		/// Writes a list of register values using register packets.
		/// </summary>
		/// <param name="values">The list of values to write.</param>
		private void WriteUsingRegisterPacket(params TamValue32[] values)
		{
			try
			{
				var i = 0;
				for (var j = 0; j < _sessions.Length; j++)
				{
					// send request
					try
					{
						// Register packets carry 16-bit offsets, so the addresses are cut down to
						// ushort here.
						_sessions[j] = _triaLinkStation.Link.WriteRegisters(null, null, _triaLinkStation,
						                                                    (ushort)_addresses[i], (ushort)_addresses[i + 1], (ushort)_addresses[i + 2], (ushort)_addresses[i + 3],
						                                                    values[i], values[i + 1], values[i + 2], values[i + 3]);
					}
					catch (TriaLinkException exception)
					{
						throw new TimeoutException("Could not write a list of register values.", exception);
					}

					i += MaxValuesRegisterWrite;
				}

				i = 0;
				foreach (var currentSession in _sessions)
				{
					if (!currentSession.WaitResponse())
						throw new TimeoutException("Could not write a list of register values.", currentSession, _triaLinkStation);

					var offsets = currentSession.RegisterResponse.GetRegisterOffsets();
					// The device reports the offsets it applied. Any mismatch, including on
					// padding slots, rejects the whole packet.
					if (offsets[0] != _addresses[i] || offsets[1] != _addresses[i + 1] ||
					    offsets[2] != _addresses[i + 2] || offsets[3] != _addresses[i + 3])
						throw new CommandRejectedException("Illegal register offset encountered.");
					i += MaxValuesRegisterWrite;
				}
			}
			finally
			{
				foreach (var session in _sessions)
				{
					if (session != null)
						session.Deactivate();
				}
			}
		}

		/// <summary>
		/// Gets the index of the value of <paramref name="register"/> in the result of <see cref="Read"/>.
		/// </summary>
		/// <param name="register">A register of this list.</param>
		/// <returns>The index of the first value of the register.</returns>
		public int GetResultIndex(ITamRegister register) => _readImpl.GetResultIndex(register);

		/// <summary>
		/// Gets the index of the value of <paramref name="register"/> in the buffer created by <see cref="CreateWriteBuffer"/>.
		/// </summary>
		/// <param name="register">A register of this list.</param>
		/// <returns>The index of the first value of the register.</returns>
		public int GetWriteIndex(ITamRegister register) => WriteIndexes[register];

		/// <summary>
		/// Reads the values of all registers in this list.
		/// </summary>
		/// <returns>The values read.</returns>
		public TamValue32[] Read() => _readImpl.Read();

		/// <summary>
		/// Creates a buffer suitable for <see cref="Write(TamValue32[])"/>.
		/// </summary>
		/// <returns>A new buffer.</returns>
		public TamValue32[] CreateWriteBuffer() => new TamValue32[_addresses.Length];

		/// <summary>
		/// Writes the values of all registers in this list.
		/// </summary>
		/// <param name="values">The values to write, laid out as in a buffer created by <see cref="CreateWriteBuffer"/>.</param>
		public void Write(params TamValue32[] values)
		{
			if (values == null)
				throw new ArgumentNullException(nameof(values));
			// The buffer must match the padded layout from CreateWriteBuffer, not the number of
			// registers.
			if (values.Length != _addresses.Length)
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Expected {0}, not {1} values.", _addresses.Length, values.Length), nameof(values));

			if (ServicePacket.IsEsiAddress(_addresses[0]))
			{
				WriteUsingEsiPackets(values);
			}
			else
			{
				WriteUsingRegisterPacket(values);
			}
		}

		/// <summary>
		/// Parses and writes the values of all registers in this list.
		/// </summary>
		/// <param name="values">The values to write as invariant strings, one per register.</param>
		public void Write(params string[] values)
		{
			if (values == null)
				throw new ArgumentNullException(nameof(values));
			if (values.Length != Count)
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Expected {0}, not {1} values.", Count, values.Length), nameof(values));

			var buffer = new TamValue32[_addresses.Length];
			var valueIndex = 0;
			// The strings are taken in dictionary enumeration order, which is assumed to match
			// register order. Padding slots stay zero.
			foreach (var entry in WriteIndexes)
			{
				var register = (ITamRegister)entry.Key;
				var writeIndex = entry.Value;
				var value = register.Parse(values[valueIndex++], CultureInfo.InvariantCulture);
				switch (register.SingleSize)
				{
					case 4:
						buffer[writeIndex] = new TamValue32(value);
						break;
					case 8:
					{
						// Float40 has its own two-word encoding. Every other two-word type is
						// encoded as Float64.
						var valuePair = register.ValueType == typeof(Float40)
							                ? Float40.ConvertToTamValue32Pair((Float40)value)
							                : Float64.ConvertToTamValue32Pair(value);
						buffer[writeIndex] = valuePair.Value0;
						buffer[writeIndex + 1] = valuePair.Value1;
						break;
					}
					default:
						throw new NotSupportedException("Register size must be 1 or 2 words.");
				}
			}

			Write(buffer);
		}
		#endregion
	}
}
