namespace Melbenex.Kithara.IoPort {
    /// <summary>
    /// Defines the range type of the resource item.
    /// </summary>
    public enum ResourceRangeType {
		/// <summary>
		/// Values are compared against the low byte of the native range flags, so they must stay
		/// within 0 to 255.
		/// </summary>
		NONE      = 0   ,
		PORT      = 1   ,
		INTERRUPT = 2   ,
		MEMORY    = 3   ,
		STRING    = 255 ,
    }
}
