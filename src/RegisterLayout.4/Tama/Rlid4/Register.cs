/*
 * Acts as the root of register layout 4. Each static property names where one top-level block
 * starts, but its getter only throws a shared exception, so the property yields no value at run
 * time and its offset lives only in its attribute.
 */
namespace Melbenex.Tama.Rlid4 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

	[TamaRegisterLayout(4)]
	public static class Register
	{
		/// <summary>
		/// A single exception instance is created once and thrown by every getter in the class.
		/// </summary>
		private static InvalidOperationException invalidOperationException = new InvalidOperationException();
		public const int NumberOfOutputPhases = 3;
		public const int MaximumNumberOfSubscriptions = 4;
		public const int MaximumValuesPerSubscription = 5;
		public const int HighSpeedSubscriptionBufferSize = 20;
		public const int NumberOfBiquadFilters = 5;
		public const uint RegisterLayoutId = 4u;
		/// <summary>
		/// Two axes match the two Axis properties below, which start 1000 bytes apart, at 1068 and
		/// 2068.
		/// </summary>
		public const int MaximumNumberOfAxesOnThisDriveType = 2;
		public const int CODE_SIZE = 4000;
		public static General General 
		{
			[TamaRegisterComposite(Offset=0, ShadowOffset=0)]
			get { throw invalidOperationException; }
		}
		public static Axis Axes_0 
		{
			[TamaRegisterComposite(Offset=1068, ShadowOffset=1068)]
			get { throw invalidOperationException; }
		}
		public static Axis Axes_1 
		{
			[TamaRegisterComposite(Offset=2068, ShadowOffset=2068)]
			get { throw invalidOperationException; }
		}
		public static Tama Tama 
		{
			[TamaRegisterComposite(Offset=3068, ShadowOffset=3068)]
			get { throw invalidOperationException; }
		}
		public static int Sentinel 
		{
			[TamaRegisterLoad(Offset=19220)]
			get { throw invalidOperationException; }
		}
	}
}
