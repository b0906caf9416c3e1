using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Registers {

	/// <summary>
	/// Reads a list of arbitrary registers in a single occasion.
	/// </summary>
	/// <remarks>
	/// <para>All less-than or equal to <see cref="MaxValuesRegisterRead"/> registers are read using one packet
	/// transaction.</para>
	/// <para>The registers in the list are postulated to be stored on the same device.</para>
	/// <para>The registers can have any size.</para>
	/// <para>The source values may be stored in ROM or RAM.</para>
	/// <para>For multi-word registers, their memory layout is interpreted in the same way as sent over TriaLink in
	/// the service packet: the word with the higher addresses goes first. E.g,
	/// Ada code:types ||| int32 in register Xyz is 0x12345678 ||| List.Read(Read.Xyz32) returns 0x12345678 |||
	/// List.Read(Read.Xyz) returns 0x1234 |||
	/// List.Read(Read.Xyz2) returns 0x5678</para>
	/// </remarks>
	/// <example> Read two 32-bit registers in a single packet. 
	/// <code > 
	/// var list = new TamReadonlyRegisterList(device.Registers.Velocity, device.Registers.Position);
	/// var result = list.Read();
	/// doSomething(result[0], result[1]);
	/// </code>
	/// </example> 
	/// <example> Read and cast the values into their corresponding natural C# types.
	/// <code> 
	/// var velocity = (double)result[list.ResultIndexes[device.Registers.Velocity]];
	/// var position = (double)result[list.ResultIndexes[device.Registers.Position]];
	/// doSomething(velocity, position);
	/// </code>
	/// </example>
	/// <example> Use the safer <see cref="ITamReadonlyRegisterList.ReadAsObjects"/> functionality.
	/// <code> 
	/// var result = list.ReadAsObjects();
	/// var velocity = (double)result[0];
	/// var position = (double)result[1];
	/// doSomething(velocity, position);
	/// </code>
	/// </example>
	sealed class TamReadonlyRegisterList : ReadOnlyCollection<ITamReadonlyRegister>, ITamReadonlyRegisterList {

		private readonly TriaLinkStation _triaLinkStation;
		private readonly uint[] _addresses;
		private readonly Dictionary<ITamReadonlyRegister, int> _resultIndexes = new Dictionary<ITamReadonlyRegister, int>();
		private readonly int[] _resultIndexesFast;
		private readonly bool _isEsi;
		private readonly bool _useSingleSession;
		private readonly IRegisterSession[] _sessions;

		/// <summary>
		/// Creates a new register list to read from the specified <paramref name="registers"/>. The registers must be
		/// in the same TAM station.
		/// </summary>
		/// <param name="registers">The registers to include in this batch.</param>
		public TamReadonlyRegisterList(params ITamReadonlyRegister[] registers) : base(registers) {
			if (registers.Length < 1)
				throw new ArgumentException("At least one register must be added to the list.", nameof(registers));
			if (registers[0] == null)
				throw new ArgumentNullException(nameof(registers));
			var device = registers[0].Device;
			var station = device.Station;
			if (station == null) {
				throw new ArgumentException("The registers must belong to a local device.", nameof(registers));
			}
			_resultIndexesFast = new int[registers.Length];
			int valuesRegisterRead;
			IRegisterComponent first = registers[0];
			// The first register decides the packet kind and the block size, 6 for URI reads and 4
			// for register reads. The boundary padding below depends on that size.
			_isEsi = ServicePacket.IsEsiAddress(first.Offset);
			if (_isEsi) {
				valuesRegisterRead = MaxValuesUriRead;
			} else {
				valuesRegisterRead = MaxValuesRegisterRead;
			}

			// We first compute the non boundary adjusted read list.
			var rawAddresses = new List<uint>();
			for (int i = 0; i < registers.Length; i++) {
				var register = registers[i];
				if (register == null) {
					throw new ArgumentNullException(nameof(registers));
				}
				if (register.Device != device) {
					throw new ArgumentException("All registers in the list must belong to the same device.", nameof(registers));
				}
				var component = (IRegisterComponent)register;
				// An index is the register's position in the flat address list, not its position
				// in the constructor arguments. Because of 8-byte registers and padding, the two
				// differ.
				var index = rawAddresses.Count;
				_resultIndexes[register] = index;
				_resultIndexesFast[i] = index;

				var firstAddress = component.Offset;
				rawAddresses.Add(firstAddress);
				index += 1;

				uint size = register.SingleSize;
				if (size == 4U) {
					// nothing to do.
				} else if (size == 8U) {
					// We need to add 1/2 dummy word if the register couldn't
					// be packed properly (i.e. cross a packet boundary)
					if (index % valuesRegisterRead == 0) {
						// Only an 8-byte register can land here, and only when its first word
						// would be the last slot of a packet. The zero is inserted in front of
						// that word, pushing both halves into the next packet. Example with 4
						// slots: if three words are already queued, the low word would fall at
						// index 3. The zero takes index 3, the low word moves to 4 and the high
						// word to 5.
						rawAddresses.Insert(index - 1, 0x00000000u);
						// The insert shifted this register's first word up by one, so both lookup
						// tables are moved with it. Registers stored earlier keep their indexes,
						// because they sit before the inserted slot.
						_resultIndexes[register] += 1;
						_resultIndexesFast[i] += 1;
					}
					rawAddresses.Add(TamStation.GetSecondAddress(firstAddress));
				} else {
					throw new ArgumentException($"Register size must be 1 or 2 words.", nameof(registers));
				}
			}
			_triaLinkStation = station.TriaLinkStation;

			// The mode is chosen only from the first register's offset, so every other address,
			// apart from the zero padding, must be of the same kind.
			if ((_isEsi && !rawAddresses.All(IsEsiOrIllegalAddress)) || (!_isEsi && registers.Any(register => ServicePacket.IsEsiAddress(((IRegisterComponent)register).Offset))))
				throw new NotSupportedException("Cannot mix ESI and non ESI addresses.");

			// If we don't have a valid block, pad up the start of the next one
			while (rawAddresses.Count % valuesRegisterRead != 0) { rawAddresses.Add(0x00000000u); }

			_addresses = rawAddresses.ToArray();
			var packetCount = rawAddresses.Count / valuesRegisterRead;
			// With one packet, the read goes straight through with no session array. Otherwise one
			// session slot is kept per packet, and the slots are reused on every read.
			_useSingleSession = packetCount == 1;
			if (!_useSingleSession) {
				if (_isEsi) {
					_uriSessions = new IUriReadSession[packetCount];
				} else {
					_sessions = new IRegisterSession[packetCount];
				}
			}
		}

		internal IDictionary<ITamReadonlyRegister, int> ResultIndexes => _resultIndexes;

		private TamValue32?[] ReadUsingSingleRegisterPacket() {
			IRegisterSession session;
			try {
				session = _triaLinkStation.Link.ReadRegisters(null, null, _triaLinkStation, (ushort)_addresses[0], (ushort)_addresses[1], (ushort)_addresses[2], (ushort)_addresses[3]);
			} catch (TriaLinkException exception) {
				throw new TimeoutException("Could not read a list of registers.", exception);
			}

			try {
				if (!session.WaitResponse())
					throw new TimeoutException("Could not read a list of registers.", session, _triaLinkStation);
				var response = session.RegisterResponse;
				var offsets = response.GetRegisterOffsets();
				// The echoed offsets must match the requested ones slot for slot. A mismatch means
				// the drive did not answer for the registers that were asked for.
				if (offsets[0] != _addresses[0] || offsets[1] != _addresses[1] || offsets[2] != _addresses[2] || offsets[3] != _addresses[3]) {
					throw new CommandRejectedException("Illegal register offset encountered.");
				}
				var rawResult = response.GetRegisterValues();
				var result = new TamValue32?[rawResult.Length];
				for (int i = 0; i < rawResult.Length; i++) {
					result[i] = rawResult[i];
				}

				return result;
			} finally {
				session.Deactivate();
			}
		}

		private TamValue32?[][] ReadUsingMultipleRegisterPackets() {
			var result = new TamValue32?[_addresses.Length / 4][];
			bool failed = true;
			try {
				int j = 0;

				for (int i = 0; i < _sessions.Length; i++) {
					try {
						// All requests are sent before any response is awaited, so the packets can
						// be in flight together. The responses are then collected in the same
						// order.
						_sessions[i] = _triaLinkStation.Link.ReadRegisters(null, null, _triaLinkStation, (ushort)_addresses[j], (ushort)_addresses[j + 1], (ushort)_addresses[j + 2], (ushort)_addresses[j + 3]);
					} catch (TriaLinkException exception) {
						throw new TimeoutException("Could not read a list of registers.", exception);
					}
					j += 4;
				}
				j = 0;
				for (int i = 0; i < _sessions.Length; i++) {
					var session = _sessions[i];
					if (!session.WaitResponse())
						throw new TimeoutException("Could not read a list of registers.", session, _triaLinkStation);
					// The session is deactivated before its response is read. The response object
					// stays usable afterwards.
					session.Deactivate();
					var response = session.RegisterResponse;
					var offsets = response.GetRegisterOffsets();

					// The j++ steps run left to right. When the check fails early it stops
					// incrementing, but the throw abandons j anyway.
					if (offsets[0] != _addresses[j++] || offsets[1] != _addresses[j++] || offsets[2] != _addresses[j++] || offsets[3] != _addresses[j++]) {
						throw new CommandRejectedException("Illegal register offset encountered.");
					}
					var rawResult = response.GetRegisterValues();
					var resultInner = new TamValue32?[rawResult.Length];
					for (int k = 0; k < rawResult.Length; k++) {
						resultInner[k] = rawResult[k];
					}

					result[i] = resultInner;
				}
				failed = false;
			} finally {
				// On any failure, including an exception from the send loop, every session created
				// so far is deactivated. Slots that were never filled, and slots from an earlier
				// read, are skipped by the null check or deactivated again.
				if (failed) {
					foreach (var session in _sessions) {
						session?.Deactivate();
					}
				}
			}
			return result;
		}

		private TamValue32?[] ReadUsingSinglePacket() {
			return _isEsi ? ReadUsingSingleUriPacket() : ReadUsingSingleRegisterPacket();
		}

		private TamValue32?[][] ReadUsingMultiplePackets() {
			return _isEsi ? ReadUsingMultipleUriPackets() : ReadUsingMultipleRegisterPackets();
		}

		private TamValue32?[] ReadCore() {
			TamValue32?[] result;
			if (_useSingleSession) {
				result =  ReadUsingSinglePacket();
			} else {
				var rawResult = ReadUsingMultiplePackets();
				// The packets are joined back in address order, so the indexes in
				// _resultIndexesFast and _resultIndexes line up with this flat array, padding
				// included.
				result = new TamValue32?[_addresses.Length];
				int j = 0;
				for (int i = 0; i < rawResult.Length; i++) {
					var packet = rawResult[i];
					for (int k = 0; k < packet.Length; k++) {
						result[j++] = packet[k];
					}
				}
			}

			return result;
		}

		public IList ReadAsObjects() {
			var result = new object[Count];
			var values = Read();
			// The buffer is shared between registers. For a 4-byte register, only buffer[0] is
			// overwritten, so buffer[1] may still hold the previous register's second word.
			// ConvertRawValue receives both words either way.
			var buffer = new TamValue32[2];
			for (int i = 0; i < Count; i++) {
				var register = this[i];
				var firstIndex = _resultIndexesFast[i];
				// SingleSize is 4 or 8 bytes, as enforced by the constructor, so this gives one or
				// two words.
				var wordCount = register.SingleSize / RegisterComponent.BYTES_PER_REGISTER_WORD;
				for (int j = 0; j < wordCount; j++) {
					buffer[j] = values[firstIndex + j];
				}
				result[i] = register.ConvertRawValue(0, buffer);
			}
			return result;
		}

		/// <summary>
		/// Reads the registers from the remote TAM.
		/// </summary>
		/// <returns>The values of all registers, in the same order as they have been passed to the constructor.</returns>
		public TamValue32[] Read() {
			var rawValues = ReadCore();
			var result = new TamValue32[rawValues.Length];
			for (int i = 0; i < rawValues.Length; i++) {
				// Padding slots and unanswered URI slots are null, and they become the default
				// value here.
				result[i] = rawValues[i].GetValueOrDefault();
			}
			return result;
		}

		/// <summary>
		/// This is the number of plain register addresses carried in one read request.
		/// </summary>
		internal const int MaxValuesRegisterRead = 4;

		/// <summary>
		/// Specifies for a given register where its value will be at the specified index into the
		/// result of <see cref="Read()"/> or <seealso cref="ReadAsObjects"/> (excluding run time
		/// exceptions).
		/// </summary>
		/// <param name="register">The register to find the result index for.</param>
		/// <returns>The index in the result list of the specified <paramref name="register"/>.</returns>
		/// <seealso cref="TamReadonlyRegisterList"/>
		public int GetResultIndex(ITamReadonlyRegister register) => _resultIndexes[register];

		internal const string ShadowCacheDeprecation = "Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits. Use the constructor/factory with one argument.";

		/// <summary>
		/// Creates a new register list to read from the specified <paramref name="registers"/>. The registers must be
		/// in the same TAM station.
		/// This function is now obsolete. Using the shadow register
		/// space for long-term caching is no longer supported. It only supports atomic commits. Use the constructor
		/// with one argument.
		/// </summary>
		/// <param name="readShadow">Not supported anymore.</param>
		/// <param name="registers"></param>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete(ShadowCacheDeprecation, true)]
		public TamReadonlyRegisterList(bool readShadow, params ITamReadonlyRegister[] registers) :
			base(registers) =>
			throw new NotSupportedException("This function is now obsolete. " + ShadowCacheDeprecation);

		/// <summary>
		/// Gets or sets whether the cache shouldn't just read the register space but also the shadow register space.
		/// This function is now obsolete. Using the shadow register
		/// space for long-term caching is no longer supported. It only supports atomic commits.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
		public bool ReadsShadow {
			get => throw new NotSupportedException("This function is now obsolete. Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.");
		}

		private TamValue32?[] ReadUsingSingleUriPacket() {
			IUriReadSession session;

			try {
				session = _triaLinkStation.Link.ReadUris(_triaLinkStation,
					_addresses[0],
					_addresses[1],
					_addresses[2],
					_addresses[3],
					_addresses[4],
					_addresses[5]);
			} catch (TriaLinkException exception) {
				throw new TimeoutException("Could not read a list of registers.", exception);
			}

			var response = session.WaitResponse();
			var result = session.Response;
			session.Deactivate();

			if (!response)
				throw new TimeoutException("Could not read a list of registers.", session, _triaLinkStation);

			var values = new TamValue32?[_addresses.Length];

			for (int i = 0; i < values.Length; i++) {
				if (result.TryGetValue(i, out var value)) {
					values[i] = value;
				} else {
					// A missing value at a zero address is padding, and it ends the scan. Any
					// later slots in the packet are also padding, so they stay null.
					if (_addresses[i] == 0x00000000U)
						break;
					// A missing value at a real address means the drive rejected that URI. This
					// call is expected to throw.
					TamStation.ThrowUriRejection(_addresses[i]);
				}
			}
			return values;
		}

		private TamValue32?[][] ReadUsingMultipleUriPackets() {
			var result = new TamValue32?[_addresses.Length / MaxValuesUriRead][];
			bool failed = true;
			try {
				int j = 0;

				for (int i = 0; i < _uriSessions.Length; i++) {
					try {
						_uriSessions[i] = _triaLinkStation.Link.ReadUris(_triaLinkStation,
							_addresses[j],
							_addresses[j + 1],
							_addresses[j + 2],
							_addresses[j + 3],
							_addresses[j + 4],
							_addresses[j + 5]);
					} catch (TriaLinkException exception) {
						throw new TimeoutException("Could not read a list of registers.", exception);
					}
					j += MaxValuesUriRead;
				}
				j = 0;
				for (int i = 0; i < _uriSessions.Length; i++) {
					var session = _uriSessions[i];

					if (!session.WaitResponse())
						throw new TimeoutException("Could not read a list of registers.", session, _triaLinkStation);

					var response = session.Response;
					session.Deactivate();

					var resultInner = new TamValue32?[MaxValuesUriRead];

					for (int k = 0; k < MaxValuesUriRead; k++) {
						if (response.TryGetValue(k, out var value)) {
							resultInner[k] = value;
						} else {
							var address = _addresses[j + k];
							if (address == 0x00000000U)
								break;
							TamStation.ThrowUriRejection(address);
						}
					}
					j += MaxValuesUriRead;
					result[i] = resultInner;
				}
				failed = false;
			} finally {
				if (failed) {
					foreach (var session in _uriSessions) {
						session?.Deactivate();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Zero counts as allowed here because it is the padding address used throughout this list.
		/// </summary>
		internal static bool IsEsiOrIllegalAddress(uint address) =>
			address == 0x00000000u || ServicePacket.IsEsiAddress(address);

		/// <summary>
		/// This is the number of URI addresses carried in one read request.
		/// </summary>
		private const int MaxValuesUriRead = 6;
		private readonly IUriReadSession[] _uriSessions;
	}
}
