namespace Melbenex.Tama.Rlid17 {

	using System;
	using Melbenex.Tama;
	using Melbenex.Tam.Registers;
	using Melbenex.Tama.Registers;

	using Rlid17;

	/// <summary>
	/// Defines the memory layout of node 17.
	/// </summary>
	[TamaRegisterLayout(17U, Alignment = 8)]
	public static class Register {

		/// <summary>
		/// One shared instance is thrown by every getter here. These properties never return a
		/// value; the attributes on them carry the offsets, and reading a property at run time
		/// always throws.
		/// </summary>
		private static InvalidOperationException invalidOperationException = new InvalidOperationException();

		/// <summary>
		/// Gets the general node registers.
		/// </summary>
		public static General General {
			// General starts the map at 0 and has to fit below 2744, where the first axis begins.
			// Its shadow offset equals its offset, as with every composite in this class.
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)]
			get { throw invalidOperationException; }
		}

		/// <summary>
		/// Gets the first axis.
		/// </summary>
		public static Axis Axes_0 {
			// The axes repeat with a fixed stride: 4096 - 2744 = 1352. Changing one axis offset
			// without the other breaks that spacing.
			[TamaRegisterComposite(Offset = 2744U, ShadowOffset = 2744U)]
			get { throw invalidOperationException; }
		}

		/// <summary>
		/// Gets the second axis.
		/// </summary>
		public static Axis Axes_1 {
			// The second axis ends at 4096 + 1352 = 5448, which is exactly where Application
			// begins, so the two blocks do not overlap.
			[TamaRegisterComposite(Offset = 4096U, ShadowOffset = 4096U)]
			get { throw invalidOperationException; }
		}

		/// <summary>
		/// Gets the application program registers.
		/// </summary>
		public static Application Application {
			// Application shares its offset with its shadow offset, like the other composites.
			[TamaRegisterComposite(Offset = 5448U, ShadowOffset = 5448U)]
			get { throw invalidOperationException; }
		}

		/// <summary>
		/// Gets the layout identifier.
		/// </summary>
		/// <value>The layout id.</value>
		public const uint RegisterLayoutId = 17U; 

		/// <summary>
		/// Gets the sentinel.
		/// </summary>
		/// <value>The sentinel.</value>
		/// <remarks>
		/// This value is used for device detection.
		/// </remarks>
		public static Int32 Sentinel {
			// The sentinel is read with a plain load at 46856, which lies past every composite
			// offset above. It has no shadow offset, so it takes no part in committing.
			[TamaRegisterLoad(Offset = 46856U)]
			get { throw invalidOperationException; }
		}

		/// <summary>
		/// Gets the Maximum number of axes except slave axes on a controller drive.
		/// </summary>
		/// <value>Number of axes.</value>
		public const uint MaximumNumberOfAxesOnThisDriveType = 2U;

		/// <summary>
		/// Size of the instruction memory
		/// </summary>
		/// <value>Size of instruction memory</value>
		public const uint CODE_SIZE = 10000U;

		/// <summary>
		/// Maximum number of subscriptions
		/// </summary>
		public const uint MaximumNumberOfSubscriptions = 16U;

		/// <summary>
		/// Maximum number of values per subscription
		/// </summary>
		public const uint MaximumValuesPerSubscription = 5U;

		/// <summary>
		/// The number of words used to transport a message.
		/// </summary>
		public const uint NumberOfWordsInTransportMsg = 6U;

		/// <summary>
		/// Buffer size used for high speed subscription
		/// </summary>
		public const uint HighSpeedSubscriptionBufferSize = 320U;

		/// <summary>
		/// Number of biquad filters
		/// </summary>
		public const uint NumberOfBiquadFilters = 5U;

		/// <summary>
		/// Number of Localbus parameters
		/// </summary>
		public const uint NumberOfLocalbusParameters = 8U;

		/// <summary>
		/// Number of available option board analog input channels
		/// </summary>
		public const uint NumberOfOptionAnalogInputs = 4U;

		/// <summary>
		/// Number of integer application variables
		/// </summary>
		public const uint NumberOfApplicationVarInt = 8U;

		/// <summary>
		/// Number of float application variables
		/// </summary>
		public const uint NumberOfApplicationVarFloat = 32U;

		/// <summary>
		/// Number of double application variables
		/// </summary>
		public const uint NumberOfApplicationVarDouble = 8U;

		/// <summary>
		/// Number of integer application program parameters.
		/// </summary>
		public const uint NumberOfApplicationParInt = 16U;

		/// <summary>
		/// Number of float application program parameters.
		/// </summary>
		public const uint NumberOfApplicationParFloat = 256U;

		/// <summary>
		/// Number of double application program parameters.
		/// </summary>
		public const uint NumberOfApplicationParDouble = 8U;
	}
}
