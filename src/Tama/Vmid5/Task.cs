namespace Melbenex.Tama.Vmid5 {
	/// <summary>
	/// List of the available tasks on the Vmid5 Tama machine.
	/// </summary>
	public enum Task {
		/// <summary>
		/// Asynchronous task 1
		/// </summary>
		AsynchronousMain = 0,
		/// <summary>
		/// Isochronous task 1
		/// </summary>
		IsochronousMain = 1,
		/// <summary>
		/// Asynchronous task 5, Axis 1 Init
		/// </summary>
		Axis1Init = 2,
		/// <summary>
		/// Asynchronous task 6, Axis 1 Coupling
		/// </summary>
		Axis1Coupling = 3,
		/// <summary>
		/// Asynchronous task 7, Axis 2 Init
		/// </summary>
		Axis2Init = 4,
		/// <summary>
		/// Asynchronous task 8, Axis 2 Coupling
		/// </summary>
		Axis2Coupling = 5
	}
}
