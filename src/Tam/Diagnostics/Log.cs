namespace Melbenex.Diagnostics {
	using System;
	using System.Diagnostics;
	using System.Threading;

	/// <summary>
	/// Provides easy to use trace source and facilities for logging ideas, notices, checks, warnings, etc.
	/// </summary>
	/// <remarks>
	/// <para>Trace as follows:</para>
	/// <list type="bullet">
	/// <item>
	/// <description>Every step in your code <b>you</b> think you should be able to tell other persons you believe it works as specified <see cref="Log.Inform(string)" />.</description>
	/// </item>
	/// <item>
	/// <description>Every place where you still like to check your implementation for correcness <see cref="Log.Tweet(string)" /> before releasting this code.
	/// </description>
	/// </item>
	/// <item>
	/// <description>Every value or object you think should contain certain propertys or fullfil certain constraints <see cref="Log.Complain(string)" />.</description>
	/// </item>
	/// <item>
	/// <description>Every place where you caught/handled an exception or you know and catch an unexpected behavor <see cref="Log.Warn(string)" />.</description>
	/// </item>
	/// </list>
	/// </remarks>
	public static class Log {

		#region Source

		/// <summary>
		/// Gets the trace source.
		/// </summary>
		/// <value>The source.</value>
		internal static TraceSource Source {
			// The first read skips the interlocked flag, so once initialization has published the
			// source every later call costs one field read.
			get {
				TraceSource current = source;
				if (current != null)
					return current;
				// Only the thread that flips the flag from 0 to 1 builds the source; others either
				// wait or, when they are the initializing thread itself, fall back to the internal
				// source.
				if (Interlocked.Exchange(ref initializing, 1) == 0) {
					try {
					// Re-read under the flag, because another thread may have finished and
					// published the source between the first check and the exchange.
					current = source;
					if (current == null) {
						// Verbose here means the source level lets every event type through; the
						// listeners' own filters decide what actually gets written.
						current = new TraceSource(LogName, SourceLevels.Verbose);
						// patch every thread that triggers initialization; prevents deadlock
						initializingOnThisThread = true;
						// Initialize constructs listeners whose constructors may themselves log;
						// the thread-static flag routes that re-entry to the internal source
						// instead of spinning on its own flag.
						try {
							Initialize(current);
						} finally {
							initializingOnThisThread = false;
						}
						// The handler is attached only on the branch that built the source, so it
						// is registered once per app domain.
						AppDomain.CurrentDomain.ProcessExit += (sender, args) => Shutdown();
						// Publishing happens only after listeners are attached, so no other thread
						// sees a source without its listeners.
						source = current;
					}
					} finally {
					// Clearing the flag releases threads spinning below; the barrier makes the
					// published source visible before they re-read it.
					initializing = 0;
					Thread.MemoryBarrier();
					}
				} else if (initializingOnThisThread) {
					// Re-entrant call during initialization on this thread: log to the internal
					// source rather than deadlock waiting on itself.
					current = InternalSource;
				} else {
					// Sleep(0) yields the rest of the time slice; waiters block until the
					// initializing thread clears the flag, then read the published source.
					while (initializing != 0) // spin...
						Thread.Sleep(0);
					current = source;
				}
				return current;
			}
		}

		internal static TraceSource InternalSource {
			get {
				// The exchange keeps a second caller from replacing the source, but a racing
				// caller can still get null before the first assignment completes.
				if (Interlocked.Exchange(ref initializingInternal, 1) == 0) {
					var newSource = new TraceSource("__" + LogName, SourceLevels.Verbose);
					// This listener sends messages about logging problems to an attached debugger
					// even when the regular listeners fail.
					newSource.Listeners.Add(new DefaultTraceListener()); // essential, so loggin of logging problems passes through to VS/managed debugger
					internalSource = newSource;
				} else {
					return internalSource;
				}
				return internalSource;
			}
		}

		static TraceSource source, internalSource;
		static int initializing, initializingInternal;
		[ThreadStatic]
		static bool initializingOnThisThread;

		const string LogName = "Log";

		static void Initialize(TraceSource source) {
			var listeners = source.Listeners;
			// Listeners are replaced only when configuration left none or just the framework's
			// single "Default" debugger listener; any listener set up by configuration stays
			// untouched.
			if (listeners.Count == 0 ||
				(listeners.Count == 1 &&
				 listeners[0] is DefaultTraceListener deflt &&
				 deflt.Name == "Default")) {
				// Disposes and removes the default listener before the workspace file listeners
				// are added.
				Shutdown(source);
				// "high" keeps warnings and worse, "low" also keeps information; verbose events
				// reach neither file.
				source.Listeners.Add(new WorkspaceTraceListener("high") { Filter = new EventTypeFilter(SourceLevels.Warning), TraceOutputOptions = TraceOptions.DateTime });
				source.Listeners.Add(new WorkspaceTraceListener("low") { Filter = new EventTypeFilter(SourceLevels.Information), TraceOutputOptions = TraceOptions.DateTime });
			}
		}

		static void Shutdown(TraceSource source) {
			if (source != null) {
				foreach (TraceListener listener in source.Listeners)
					listener.Dispose();
				source.Listeners.Clear();
			}
		}

		/// <summary>
		/// Adds the specified listener to the source.
		/// </summary>
		/// <param name="listener">A custom listener.</param>
		public static void Add(TraceListener listener) {
			Source.Listeners.Add(listener);
		}

		/// <summary>
		/// Removes the specified listener.
		/// </summary>
		/// <param name="listener">The listener.</param>
		public static void Remove(TraceListener listener) {
			Source.Listeners.Remove(listener);
		}

		/// <summary>
		/// Causes the source and its listeners to replace their internal settings with the current configuration.
		/// </summary>
		public static void Refresh() {
			// Refresh reapplies the same rule, so it only rebuilds listeners if the current set is
			// empty or just the default one.
			Initialize(Source);
		}

		/// <summary>
		/// Shuts the down the tracing mechanism.
		/// </summary>
		public static void Shutdown() {
			// Uses the field, not the property, so a shutdown before first use does not create a
			// source only to tear it down.
			Shutdown(source);
		}

		/// <summary>
		/// Flushes all listeners.
		/// </summary>
		public static void Flush() {
			Source.Flush();
		}

		#endregion

		#region Level 4 low

		/// <summary>
		/// Talks the specified level.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="format">The format.</param>
		public static void Talk(TraceEventType level, string format) {
			Source.TraceEvent(level, 0, format);
		}

		/// <summary>
		/// Talks the specified level.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Talk(TraceEventType level, string format, params object[] args) {
			Source.TraceEvent(level, 0, format, args);
		}

		/// <summary>
		/// Chats the specified format; noisy verbose message.
		/// </summary>
		/// <param name="format">The format.</param>
		// ReSharper disable UnusedParameter.Global
		[Conditional("VERBOSE")]
		public static void Chat(string format) {
			Source.TraceEvent(TraceEventType.Verbose, 0, format);
		}

		/// <summary>
		/// Chats the specified format; noisy verbose message.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The arguments.</param>
		[Conditional("VERBOSE")]
		public static void Chat(string format, params object[] args) {
			Source.TraceEvent(TraceEventType.Verbose, 0, format, args);
		}
		// ReSharper restore UnusedParameter.Global

		/// <summary>
		/// Tweets the specified format; Is a 'file URL' in the debug window (immediate navigation to the problem in VS debugging).
		/// </summary>
		/// <param name="format">The format.</param>
		[Conditional("DEBUG")]
		public static void Tweet(string format) {
			// TraceEvent as TraceInformation does on .NET: Mono's TraceInformation traces nothing.
			Source.TraceEvent(TraceEventType.Information, 0, format);
		}

		/// <summary>
		/// Tweets the specified format; Is a 'file URL' in the debug window (immediate navigation to the problem in VS debugging).
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The arguments.</param>
		[Conditional("DEBUG")]
		public static void Tweet(string format, params object[] args) {
			Source.TraceEvent(TraceEventType.Information, 0, format, args);
		}

		/// <summary>
		/// Informs the specified format; A message for your users (and other programmers).
		/// </summary>
		/// <param name="format">The format.</param>
		[Conditional("TRACE")]
		public static void Inform(string format) {
			Source.TraceEvent(TraceEventType.Information, 0, format);
		}

		/// <summary>
		/// Informs the specified format; A message for your users (and other programmers).
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The arguments.</param>
		[Conditional("TRACE")]
		public static void Inform(string format, params object[] args) {
			Source.TraceEvent(TraceEventType.Information, 0, format, args);
		}

		/// <summary>
		/// Warns the specified format. A minor problem, typically better handled in code.
		/// </summary>
		/// <param name="format">The format.</param>
		[Conditional("TRACE")]
		public static void Warn(string format) {
			Talk(TraceEventType.Warning, format);
		}

		/// <summary>
		/// Warns the specified format. A minor problem, typically better handled in code.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The arguments.</param>
		[Conditional("TRACE")]
		public static void Warn(string format, params object[] args) {
			Talk(TraceEventType.Warning, format, args);
		}

		/// <summary>
		/// Warns if <paramref name="condition"/> is true. A minor problem, typically better handled in code.
		/// This causes not the creation of a warning object/speculative format code, if not applicable.
		/// </summary>
		/// <param name="condition">if set to <c>true</c> [condition].</param>
		/// <param name="format">The format.</param>
		[Conditional("TRACE")]
		public static void WarnIf(bool condition, string format) {
			if (condition) {
				Source.TraceEvent(TraceEventType.Warning, 0, format);
			}
		}

		/// <summary>
		/// Warns if <paramref name="condition"/> is true. A minor problem, typically better handled in code.
		/// This causes not the creation of a warning object/speculative format code, if not applicable.
		/// </summary>
		/// <param name="condition">if set to <c>true</c> [condition].</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The arguments.</param>
		[Conditional("TRACE")]
		public static void WarnIf(bool condition, string format, params object[] args) {
			if (condition) {
				Source.TraceEvent(TraceEventType.Warning, 0, format, args);
			}
		}

		/// <summary>
		/// Complains the specified format. Someones not behaving the way expected, be it your code or external one (hardware, user input, etc.)
		/// </summary>
		/// <param name="format">The format.</param>
		[Conditional("TRACE")]
		public static void Complain(string format) {
			Talk(TraceEventType.Error, format);
		}

		/// <summary>
		/// Complains the specified format. Someones not behaving the way expected, be it your code or external one (hardware, user input, etc.).
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The arguments.</param>
		[Conditional("TRACE")]
		public static void Complain(string format, params object[] args) {
			Talk(TraceEventType.Error, format, args);
		}

		/// <summary>
		/// Complains the specified error message. Someones not behaving the way expected, be it your code or external one (hardware, user input, etc.)
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="error">The error.</param>
		[Conditional("TRACE")]
		public static void Complain(string message, Exception error) {
			if (error == null) {
				throw new ArgumentNullException(nameof(error));
			}
			// The exception check runs before formatting; a null message just leaves a leading
			// space in front of the exception text.
			Talk(TraceEventType.Error, $"{message} {error.FullMessage()}");
		}

		/// <summary>
		/// Complains the specified format. Someones not behaving the way expected, be it your code or external one (hardware, user input, etc.)
		/// </summary>
		/// <param name="error">The error.</param>
		[Conditional("TRACE")]
		public static void Complain(Exception error) {
			if (error == null) {
				throw new ArgumentNullException(nameof(error));
			}
			Talk(TraceEventType.Error, error.FullMessage());
		}

		/// <summary>
		/// Critically yells the specified message.
		/// </summary>
		/// <param name="error">The error.</param>
		[Conditional("TRACE")]
		public static void Yell(Exception error) {
			if (error == null)
				throw new ArgumentNullException(nameof(error));
			// ToString includes the stack trace, unlike the FullMessage text used by Complain.
			Talk(TraceEventType.Critical, error.ToString());
		}

		#endregion

	}
}
