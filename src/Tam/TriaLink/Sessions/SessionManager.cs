using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Groups;

namespace Melbenex.TriaLink.Sessions {

	/// <summary>
	/// Keeps the sessions of a <see cref="TriaLinkProtocol"/> that wait for responses. Each session
	/// gets a 16-bit id that is sent in the request and returned in the response, so a response can
	/// be matched to its session.
	/// </summary>
	public sealed class SessionManager : ISessionManager, IDisposable {

		/// <summary>
		/// The shortest time a session waits for its response, in milliseconds.
		/// </summary>
		internal const int MinimumTimeout = 50;

		/// <summary>
		/// The highest session id handed out. Ids with bit 15 set belong to the sessions of a pipe
		/// client (see <see cref="Adapter.Pipes.PipeProtocol"/>), and 0xFFFF is kept for requests
		/// sent without a session.
		/// </summary>
		private const uint MaxSessionId = 0x7FFF;

		private readonly Dictionary<uint, Session> _sessions = new Dictionary<uint, Session>();
		private readonly CongestionControl _congestionControl;
		private uint _lastId;
		private bool _disposed;

		/// <summary>
		/// Creates the session manager of <paramref name="protocol"/>.
		/// </summary>
		internal SessionManager(TriaLinkProtocol protocol) {
			Protocol = protocol ?? throw new ArgumentNullException(nameof(protocol));
			var link = protocol.Link;
			// The link limits the sessions in flight by its own threshold or, on a bus shared by all
			// its stations, by the global one. Without a threshold the number is not limited.
			var threshold = link.SessionThreshold > 0 ? link.SessionThreshold : link.GlobalSessionThreshold;
			if (threshold > 0)
				_congestionControl = new CongestionControl(threshold, link.SessionThresholdWhenNoConflicts);
		}

		/// <summary>
		/// Gets the protocol of this session manager.
		/// </summary>
		internal TriaLinkProtocol Protocol { get; }

		/// <summary>
		/// Gets the time in milliseconds a session waits for its response.
		/// </summary>
		internal int Timeout => Math.Max(MinimumTimeout, Protocol.DefaultTimeout);

		/// <summary>
		/// Gets the number of sessions waiting for responses.
		/// </summary>
		internal int Count {
			get {
				lock (_sessions)
					return _sessions.Count;
			}
		}

		/// <summary>
		/// Finds the active session with the given id.
		/// </summary>
		/// <returns>The session, or <c>null</c> if there is none with this id.</returns>
		internal Session FindSession(uint sessionId) {
			lock (_sessions) {
				_sessions.TryGetValue(sessionId, out var session);
				return session;
			}
		}

		/// <summary>
		/// Gets the id of <paramref name="session"/> as sent in its request.
		/// </summary>
		public uint GetSessionId(ISession session) {
			if (session == null)
				throw new ArgumentNullException(nameof(session));
			if (!(session is Session s))
				throw new ArgumentException("The session does not belong to a session manager.", nameof(session));
			return s.ID;
		}

		/// <summary>
		/// Deactivates all sessions, e.g. when the Tria-Link is rebooted.
		/// </summary>
		public void Reset() {
			foreach (var session in TakeAll())
				session.Deactivate();
		}

		/// <summary>
		/// Deactivates all sessions and refuses new ones.
		/// </summary>
		public void Dispose() {
			if (_disposed)
				return;
			_disposed = true;
			Reset();
		}

		/// <summary>
		/// Reports a timeout to the claimants of the sessions that waited longer than
		/// <see cref="Timeout"/> for their responses. Each session is reported once.
		/// </summary>
		internal void CheckTimeouts() {
			List<Session> timedOut = null;
			var now = Stopwatch.GetTimestamp();
			var timeoutTicks = (long)Timeout * Stopwatch.Frequency / 1000;
			lock (_sessions) {
				foreach (var session in _sessions.Values) {
					if (!session.TimeoutReported && session.Phase == SessionPhase.Unresponded && now - session.StartTime > timeoutTicks) {
						session.TimeoutReported = true;
						if (session.Claimant != null)
							(timedOut ?? (timedOut = new List<Session>())).Add(session);
					}
				}
			}
			if (timedOut == null)
				return;
			foreach (var session in timedOut) {
				try {
					session.Claimant.OnSessionTimeout(session);
				}
				catch (Exception x) {
					Log.Complain("Tria-Link: A session timeout handler failed.", x);
				}
			}
		}

		private List<Session> TakeAll() {
			lock (_sessions) {
				var all = new List<Session>(_sessions.Values);
				return all;
			}
		}

		/// <summary>
		/// Adds <paramref name="session"/> under a free id.
		/// </summary>
		private uint Add(Session session) {
			if (_disposed)
				throw new ObjectDisposedException(nameof(SessionManager));
			lock (_sessions) {
				if (_sessions.Count >= MaxSessionId)
					throw new TriaLinkException("There is no more free session ID.");
				// Ids are handed out round-robin, so a late response to a deactivated session is
				// not taken for the response of a new one.
				do {
					_lastId = _lastId >= MaxSessionId ? 1 : _lastId + 1;
				} while (_sessions.ContainsKey(_lastId) || _sessions.ContainsKey(Adapter.Pipes.PipeProtocol.TranslateStoreToSessionID(_lastId)));
				// A pipe client marks its ids, so the pipe server passes their responses on to it.
				var id = Protocol.IsPipeClient ? Adapter.Pipes.PipeProtocol.TranslateStoreToSessionID(_lastId) : _lastId;
				_sessions.Add(id, session);
				return id;
			}
		}

		private void Remove(Session session) {
			lock (_sessions) {
				if (_sessions.TryGetValue(session.ID, out var registered) && ReferenceEquals(registered, session))
					_sessions.Remove(session.ID);
			}
		}

		/// <summary>
		/// A session: a request sent to a destination, and the response for it if one arrives.
		/// </summary>
		[DebuggerDisplay("{Destination}, Client: {Claimant}, Context: {ClientData}")]
		public abstract class Session : ISession {

			private readonly ManualResetEvent _responded = new ManualResetEvent(false);
			private readonly object _phaseLock = new object();
			private SessionPhase _phase = SessionPhase.InCreation;

			/// <summary>
			/// Creates a session and registers it, so the response can find it by its id.
			/// </summary>
			/// <param name="sessionManager">The session manager of the protocol.</param>
			/// <param name="destination">The station or group the request goes to.</param>
			/// <param name="claimant">The object the response is reported to, or <c>null</c>.</param>
			/// <param name="clientData">Data the caller associates with this session.</param>
			protected Session(SessionManager sessionManager, IAddressee destination, ISessionClaimant claimant, object clientData) {
				SessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
				Destination = destination;
				Claimant = claimant;
				ClientData = clientData;
				// The congestion control may wait here for the oldest session before this one goes
				// out.
				sessionManager._congestionControl?.Activate(this);
				try {
					ID = sessionManager.Add(this);
				}
				catch {
					sessionManager._congestionControl?.Deactivate(this);
					throw;
				}
				StartTime = Stopwatch.GetTimestamp();
				lock (_phaseLock)
					_phase = SessionPhase.Unresponded;
			}

			/// <summary>
			/// Gets the id sent with the request of this session.
			/// </summary>
			internal uint ID { get; }

			/// <summary>
			/// Gets the time stamp of <see cref="Stopwatch"/> when the session was started.
			/// </summary>
			internal long StartTime { get; }

			/// <summary>
			/// Gets or sets whether the claimant was told of a timeout already.
			/// </summary>
			internal bool TimeoutReported { get; set; }

			/// <summary>
			/// Gets the station or group the request of this session goes to.
			/// </summary>
			public IAddressee Destination { get; }

			/// <summary>
			/// Gets the data the caller associated with this session.
			/// </summary>
			public object ClientData { get; }

			/// <inheritdoc />
			public SessionManager SessionManager { get; }

			/// <inheritdoc />
			public ISessionClaimant Claimant { get; }

			/// <inheritdoc />
			public SessionPhase Phase {
				get {
					lock (_phaseLock)
						return _phase;
				}
			}

			/// <summary>
			/// Gets a value indicating whether a response was received.
			/// </summary>
			public bool HasResponse => Phase >= SessionPhase.Responded;

			/// <inheritdoc />
			public bool IsActive {
				get {
					var phase = Phase;
					return phase == SessionPhase.Unresponded || phase == SessionPhase.Responded || phase == SessionPhase.Reported;
				}
			}

			/// <inheritdoc />
			public object ClientObject { get; set; }

			/// <summary>
			/// Marks the response as received, wakes the waiting threads and reports it to the
			/// claimant. The derived class stores the response before it calls this.
			/// </summary>
			protected void ReportResponse() {
				lock (_phaseLock) {
					// A response to a deactivated session is dropped.
					if (_phase != SessionPhase.Unresponded)
						return;
					_phase = SessionPhase.Responded;
				}
				_responded.Set();
				if (Claimant != null) {
					try {
						HandleResponse();
					}
					catch (Exception x) {
						Log.Complain("Tria-Link: A response handler failed.", x);
					}
				}
				lock (_phaseLock) {
					if (_phase == SessionPhase.Responded)
						_phase = SessionPhase.Reported;
				}
			}

			/// <summary>
			/// Reports the stored response to the claimant.
			/// </summary>
			protected abstract void HandleResponse();

			/// <inheritdoc />
			public void Deactivate() {
				bool withResponse;
				lock (_phaseLock) {
					if (_phase == SessionPhase.DeactivatingWithoutResponse || _phase == SessionPhase.DeactivatedWithoutResponse
						|| _phase == SessionPhase.DeactivatingWithResponse || _phase == SessionPhase.DeactivatedWithResponse)
						return;
					withResponse = _phase >= SessionPhase.Responded;
					_phase = withResponse ? SessionPhase.DeactivatingWithResponse : SessionPhase.DeactivatingWithoutResponse;
				}
				SessionManager.Remove(this);
				SessionManager._congestionControl?.Deactivate(this);
				lock (_phaseLock)
					_phase = withResponse ? SessionPhase.DeactivatedWithResponse : SessionPhase.DeactivatedWithoutResponse;
				// Threads still waiting return at once; they see whether a response arrived.
				_responded.Set();
			}

			/// <inheritdoc />
			public bool WaitResponse() => WaitResponse(SessionManager.Timeout);

			/// <inheritdoc />
			public bool WaitResponse(int millisecondsTimeout) {
				if (!HasResponse) {
					try {
						_responded.WaitOne(millisecondsTimeout);
					}
					catch (ObjectDisposedException) {
					}
				}
				return HasResponse;
			}

			/// <inheritdoc />
			public override string ToString() =>
				FormattableString.Invariant($"Session 0x{ID:X4} to {Destination}");
		}
	}
}
