using System;

namespace Melbenex.Tam.Firmware {

	/// <summary>
	/// While this class is active, the <see cref="TamSystem.DeviceInserted"/> <see cref="TamSystem.DeviceRemoved"/> events are suppressed.
	/// </summary>
	internal sealed class DeviceChangeSupressor : IDisposable {

		private readonly TamSystem _system;

		/// <summary>
		/// Creates an instance.
		/// </summary>
		/// <param name="system">The system.</param>
		public DeviceChangeSupressor(TamSystem system) {
			if (system is null) {
				throw new ArgumentNullException(nameof(system));
			}
			// Only one suppressor may be active at a time, because Dispose clears the flag
			// unconditionally.
			if (system.SuppressHotPlug) {
				throw new NotSupportedException("Multiple hot plug suppressors are not supported.");
			}

			_system = system;
			_system.SuppressHotPlug = true;
		}

		/// <summary>
		/// Enables the reporting of <see cref="TamSystem.DeviceInserted"/> <see cref="TamSystem.DeviceRemoved"/> events.
		/// </summary>
		public void Dispose() {
			_system.SuppressHotPlug = false;
		}
	}
}
