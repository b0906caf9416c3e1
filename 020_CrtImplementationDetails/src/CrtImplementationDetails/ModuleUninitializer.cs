/*
 * Keeps one process-wide stack of EventHandler callbacks that run when the current AppDomain
 * unloads or the process exits. The static constructor creates the lock and then the single
 * instance, and the instance's constructor subscribes one handler to both events. AddHandler
 * pushes handlers under the shared lock, and SingletonDomainUnload enumerates the stack under the
 * same lock. Stack enumeration starts from the last pushed item, so handlers run in reverse order
 * of registration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails {
	internal class ModuleUninitializer : Stack {
		private static object @lock;
		internal static ModuleUninitializer _ModuleUninitializer;

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler) {
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try {
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref lockTaken);
				// The delegate is prepared now so that it can run inside the constrained region at
				// unload time.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
			finally {
				if (lockTaken) {
					Monitor.Exit(@lock);
				}
			}
		}

		[SecurityCritical]
		static ModuleUninitializer() {
			@lock = new object();
			_ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer() {
			EventHandler handler = new EventHandler(SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}

		[SecurityCritical]
		[PrePrepareMethod]
		private void SingletonDomainUnload(object source, EventArgs arguments) {
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try {
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref lockTaken);
				// This runs once for each time either subscribed event fires, and the handlers are
				// not popped.
				foreach (EventHandler handler in this) {
					handler(source, arguments);
				}
			}
			finally {
				if (lockTaken) {
					Monitor.Exit(@lock);
				}
			}
		}
	}
}
