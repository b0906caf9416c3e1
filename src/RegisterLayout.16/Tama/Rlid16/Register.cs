/*
 * Lays out register layout 16 as static members whose attributes carry byte offsets; every getter
 * throws the shared InvalidOperationException, so the offsets live only in the attributes.
 */
namespace Melbenex.Tama.Rlid16 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

	[TamaRegisterLayout(16)]
	public static class Register
	{
		private static InvalidOperationException invalidOperationException = new InvalidOperationException();
		/// <summary>
		/// These counts match the interfaces: four publishers and subscribers, five register
		/// offsets, twenty buffer ints and five filters.
		/// </summary>
		public const int MaximumNumberOfSubscriptions = 4;
		public const int MaximumValuesPerSubscription = 5;
		public const int HighSpeedSubscriptionBufferSize = 20;
		public const int NumberOfBiquadFilters = 5;
		public const uint RegisterLayoutId = 16u;
		public const int MaximumNumberOfAxesOnThisDriveType = 2;
		public const int CODE_SIZE = 2000;
		public static General General 
		{
			[TamaRegisterComposite(Offset=0, ShadowOffset=0)]
			get { throw invalidOperationException; }
		}
		public static Axis Axes_0 
		{
			[TamaRegisterComposite(Offset=984, ShadowOffset=984)]
			get { throw invalidOperationException; }
		}
		/// <summary>
		/// The two axes are 1652 - 984 = 668 bytes apart, so Axes_1 ends at 2320, where Tama
		/// starts.
		/// </summary>
		public static Axis Axes_1 
		{
			[TamaRegisterComposite(Offset=1652, ShadowOffset=1652)]
			get { throw invalidOperationException; }
		}
		public static Tama Tama 
		{
			[TamaRegisterComposite(Offset=2320, ShadowOffset=2320)]
			get { throw invalidOperationException; }
		}
		/// <summary>
		/// Tama spans 8152 bytes (Variables at 8032 plus its 120), so Sentinel sits right after it
		/// at 2320 + 8152 = 10472.
		/// </summary>
		public static int Sentinel 
		{
			[TamaRegisterLoad(Offset=10472)]
			get { throw invalidOperationException; }
		}
	}
}
