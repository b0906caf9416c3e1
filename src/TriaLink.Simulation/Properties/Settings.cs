/*
 * Correct raises InvalidSettingDetected with the given arguments; when nobody subscribes, the call
 * does nothing.
 */
using System;
using Melbenex.Configuration;
// ReSharper disable InconsistentNaming

namespace Melbenex.TriaLink.Adapter.Simulation.Properties {
	sealed partial class Settings : ICorrectableSettings {
		public event EventHandler<InvalidSettingEventArgs>? InvalidSettingDetected;
		public void Correct(InvalidSettingEventArgs args) => InvalidSettingDetected?.Invoke(this, args);
	}
}
