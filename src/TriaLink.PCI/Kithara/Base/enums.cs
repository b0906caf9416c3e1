namespace Melbenex.Kithara.Base {
	/// <summary>
	/// The type of a system interconnection.
	/// </summary>
	public enum BusType : uint {
		/// <summary>
		/// no bus specified
		/// </summary>
		None,
		/// <summary>
		/// an industrie standard architecture bus
		/// </summary>
		IsaBus,
		/// <summary>
		/// a peripheral component interconnect bus
		/// </summary>
		PciBus = 5
	}
	
	/// <summary>
	/// Determines the context in which a call-back is executed.
	/// </summary>
	public enum ContextType : uint {
		/// <summary>
		/// callbacks of this type are executed in the same context like the function <see cref="Base.NativeMethods.KS_loadKernel" />. 
		/// </summary>
		User,
		/// <summary>
		/// callbacks of this type are used in contexts that are not application specific, like interrupts and system timers.
		/// </summary>
		Interrupt = (1 << 8), 
		/// <summary>
		/// callbacks of this type are used in contexts that are not application specific, like interrupts and system timers.
		/// </summary>
		Timer = (2 << 8), 
		/// <summary>
		/// callbacks of this type are used in contexts that are not application specific, like interrupts and system timers.
		/// </summary>
		Keyboard = (3 << 8),	
		/// <summary>
		/// callbacks of this type are used in contexts that are not application specific, like interrupts and system timers.
		/// </summary>
		PortBase = (5 << 8), 
		/// <summary>
		/// callbacks of this type are used in contexts that are not application specific, like interrupts and system timers.
		/// </summary>
		FilterBase = (6 << 8)
	}

	#pragma warning restore 1591 // Missing XML comment for publicly visible type or member
}
