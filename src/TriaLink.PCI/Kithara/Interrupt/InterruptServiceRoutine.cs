using System;
using System.Collections.Generic;
using System.Globalization;
using Melbenex.Diagnostics;
using Melbenex.Kithara.Base;
using Melbenex.Kithara.Handling;
using Melbenex.Kithara.IoPort;
using Melbenex.Kithara.Memory;
using static Melbenex.Kithara.Base.NativeMethods;

namespace Melbenex.Kithara.Interrupt {
	/// <summary>
	/// A class that handles interrupts in kernel space.
	/// </summary>
	/// <remarks>
	/// Compared to <see cref="InterruptListener"/>, this class is much more efficient in terms of speed and resource consumption,
	/// but a bit harder to implement because the interrupt routine must be implemented in kernel space code.
	/// Also, if this routine goes wrong, this will result in a blue screen. <br />
	/// <br />
	/// Here's how to use it: <br />
	/// <list type="bullet">
	/// <item>
	/// Choose one of the routines of the .kin file and implement the appropriate routine in your own library.
	/// To do this, you must open the .kin file in the Library Manager, copy the code of the selected routine into a .cpp file of your own library, and change the name of the INT handler routine to match your library's prefix code.<br />
	/// <br />
	/// Sample:
	/// <code>
	/// void __stdcall myLibIsrRoutine(int argc, calldesc *arglist, kfilter * /* filter */)
	/// {
	///     int idx = arglist[1].autoParam;
	///     KS_InterruptClear(idx);
	///     KS_EventSignal(readMemory(arglist[0]));	
	///     return;
	/// }
	///	</code>
	/// </item>
	/// <item>
	/// In your program, instantiate an object of type <see cref="InterruptServiceRoutine"/> which passing your library name, your routine name, and a driver configured to generate interrupts.<br />
	/// For example: <code> new InterruptServiceRoutine(driver, "mylib.kl3", "myLibIsrRoutine", null); </code>
	/// </item>
	/// </list>
	/// </remarks>
	/// <remarks>
	/// This class requires the Kithara kernel version 6.4 or newer.
	/// </remarks>
	/// <remarks>
	/// <para>Object lifetime: This object accesses an object in kernel space. After its disposal, the kernel object must not no longer be accessed.
	/// To prevent that, the object must survive until its disposal. When it is no longer referenced after the last call to one of its functions,
	/// the garbage collector may dispose it and thus render accesses to it impossible while the native object might still be in use by the code in your method.
	/// In order to prevent this from happening, the object stays referenced through the call with <see cref="GC.KeepAlive(Object)"/> to prevent the garbage collector
	/// from disposing the object while your method still needs it.
	/// </para>
	/// </remarks>
	public sealed class InterruptServiceRoutine : IDisposable {
		#region Private fields

		/// <summary>
		/// Keeps track of one use count per library name.
		/// </summary>
		/// <remarks>
		/// We store this information because the Kithara kernel kernel requires to load each library only once.
		/// This information is not available in the OS.
		/// </remarks>
		/// <remarks>
		/// Access to this structure must be serialized using a lock.
		/// </remarks>
		static readonly IDictionary<string, KeyValuePair<IntPtr, int>> libraries = new Dictionary<string, KeyValuePair<IntPtr, int>>();

		/// <summary>
		/// Set only after the device checks pass, so Dispose can use it to build error messages
		/// from then on.
		/// </summary>
		readonly HardwareResource device;
		/// <summary>
		/// Stays zero until the library is loaded or found in the shared table; Dispose only
		/// touches the use count when this is non-zero.
		/// </summary>
		readonly IntPtr libraryHandle;
		readonly string libraryName;

		/// <summary>
		/// A zero handle here or below means the step never completed, so Dispose skips undoing it.
		/// </summary>
		readonly IntPtr isrHandle;
		readonly IntPtr interruptHandle;

		bool disposed;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="InterruptServiceRoutine"/> class using the given device, kernel library, ISR routine name, and arguments.
		/// </summary>
		/// <param name="device">The device to interrupt.</param>
		/// <param name="libraryName">The name of the kernel library to load.</param>
		/// <param name="isrRoutineName">The name of the ISR routine to load.</param>
		/// <param name="arguments">The arguments to pass to the ISR routine.</param>
		public InterruptServiceRoutine(HardwareResource device, string libraryName, string isrRoutineName, SharedMemory arguments) {
			if (isrRoutineName == null)
				throw new ArgumentNullException(nameof(isrRoutineName));
			// The device is stored before any native call, so a failure path's Dispose can still
			// read device.Driver.LanguageId.
			this.device = device ?? throw new ArgumentNullException("driver");
			// An interrupt level of zero means the device raises no interrupts and the ISR would
			// never run.
			if (device.Info.interruptItem.level == 0) {
				throw new ArgumentException("Device must generate interrupts.", nameof(device));
			}
			this.libraryName = libraryName ?? throw new ArgumentNullException(nameof(libraryName));

			var errorCode = ErrorCode.Ok;
			// Checking and updating the shared table must happen under one lock; otherwise two
			// constructors could both miss the entry and load the same library twice.
			lock (libraries) {
				if (libraries.ContainsKey(libraryName)) {
					// Reuses the handle of an earlier instance and raises its use count by one,
					// e.g. from 2 to 3.
					var pair = libraries[libraryName];
					libraryHandle = pair.Key;
					libraries[libraryName] = new KeyValuePair<IntPtr, int>(pair.Key, pair.Value + 1);
				} else {
					errorCode = KS_loadKernel(
						out libraryHandle, 
						libraryName, 
						null, 
						IntPtr.Zero, 
						CallBackExecution.Kernel);
					if (errorCode != ErrorCode.Ok) {
						// Nothing has been registered yet, so this only marks the object disposed;
						// the table is left unchanged because libraryHandle is still zero.
						Dispose(true);
						throw new KitharaException(
							errorCode, 
							nameof(KS_loadKernel), 
							device.Driver.LanguageId,
							string.Format(CultureInfo.InvariantCulture, "ISR library {0} could not be loaded.", libraryName));
					}
					// The entry is only added after a successful load, so a failed load never
					// leaves a count behind.
					libraries[libraryName] = new KeyValuePair<IntPtr, int>(libraryHandle, 1);
				}
			}

			errorCode = KS_createKernelCallBack(
				out isrHandle,
				libraryHandle,
				isrRoutineName,
				arguments == null ? IntPtr.Zero : arguments.SystemHandle,
				CallBackExecution.KernelAsynchronous,
				0);
			if (errorCode != ErrorCode.Ok) {
				// At this point Dispose drops the use count taken above, and frees the library if
				// this was its only user.
				Dispose(true);
				throw new KitharaException(
					errorCode, 
					nameof(KS_createKernelCallBack), 
					device.Driver.LanguageId,
					string.Format(CultureInfo.InvariantCulture, "ISR routine {0} could not be referenced.", isrRoutineName));
			}

			// The callback must exist before the interrupt is attached, because the interrupt is
			// created pointing at isrHandle.
			errorCode = KS_createDeviceInterruptEx(
				out interruptHandle,
				device.HardwareResourceName,
				isrHandle,
				Interrupts.AcceptPending);
			if (errorCode != ErrorCode.Ok) {
				// Dispose removes the callback and releases the library reference; the interrupt
				// handle is still zero, so it is skipped.
				Dispose(true);
				throw new KitharaException(
					errorCode, 
					nameof(KS_createDeviceInterruptEx), 
					device.Driver.LanguageId,
					string.Format(CultureInfo.InvariantCulture, "ISR routine {0} could not be registered.", isrRoutineName));
			}

			// Keeps the object reachable until every native handle has been stored, so the
			// finalizer cannot run partway through construction.
			GC.KeepAlive(this);
		}

		#region Overrides

		/// <summary>
		/// Releases the resources used by this <see cref="InterruptServiceRoutine" />.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		void Dispose(bool disposing) {
			if (disposed)
				return;
			// Set first so that a second call, or the finalizer after a failed constructor, does
			// not release anything twice.
			disposed = true;

			ErrorCode errorCode;
			// Teardown runs in reverse order of creation: interrupt first, then callback, then
			// library, so no interrupt can call a removed routine.
			if (interruptHandle != IntPtr.Zero) {
				errorCode = KS_removeInterrupt(interruptHandle);
				// Failures are only logged, so the remaining steps still run and Dispose never
				// throws.
				if (errorCode != ErrorCode.Ok)
					Log.Complain(new KitharaException(
						errorCode,
						nameof(KS_removeInterrupt),
						device.Driver.LanguageId,
						"Couldn't unregister ISR interrupt."));
			}

			if (isrHandle != IntPtr.Zero) {
				errorCode = KS_removeCallBack(isrHandle);
				if (errorCode != ErrorCode.Ok)
					Log.Complain(
						new KitharaException(
							errorCode, 
							nameof(KS_removeCallBack), 
							device.Driver.LanguageId,
							"Couldn't unregister ISR routine.").Message,
						"Error");
			}

			if (libraryHandle != IntPtr.Zero) {
				lock (libraries) {
					var pair = libraries[libraryName];
					// Only the last user unloads the library; the entry is removed even if
					// unloading fails, so a later constructor will load it again.
					if (pair.Value == 1) {
						errorCode = KS_freeKernel(libraryHandle);
						if (errorCode != ErrorCode.Ok)
							Log.Complain(new KitharaException(
								errorCode, 
								nameof(KS_freeKernel), 
								device.Driver.LanguageId,
								"Couldn't unload ISR library."));
						libraries.Remove(libraryName);
					} else {
						// Other instances still use the library, so only the count goes down, e.g.
						// from 3 to 2.
						libraries[libraryName] = new KeyValuePair<IntPtr, int>(pair.Key, pair.Value - 1);
					}
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="InterruptServiceRoutine" /> class.
		/// </summary>
		~InterruptServiceRoutine() {
			Dispose(false);
		}

		#endregion

		/// <summary>
		/// The current <see cref="HandlerState" /> of this <see cref="InterruptServiceRoutine" />.
		/// </summary>
		public HandlerState State {
			get {
				// Reads the live request, performed and error counters from the kernel on every
				// access.
				var errorCode = KS_getInterruptState(interruptHandle, out var state);
				if (errorCode != ErrorCode.Ok)
					throw new KitharaException(errorCode, nameof(KS_getInterruptState), device.Driver.LanguageId, "Error while getting interrupt state.");
				GC.KeepAlive(this);
				return state;
			}
		}
	}
}
