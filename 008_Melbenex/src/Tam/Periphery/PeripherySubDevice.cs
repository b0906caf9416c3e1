namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Represents infrequently used built-in devices such as table feeders, packet feeders etc. (not separately visible on TIM).
	/// </summary>
	public abstract class PeripherySubDevice : PeripheryDevice {

		/// <summary>
		/// Initializes a new instance of the <see cref="PeripherySubDevice"/> class.
		/// </summary>
		/// <param name="parentDevice">The parent device.</param>
		protected PeripherySubDevice(PeripheryDevice parentDevice) {
			ParentDevice = parentDevice;
		}

		/// <summary>
		/// Gets the parent of this device.
		/// </summary>
		public PeripheryDevice ParentDevice { get; }
	}
}
