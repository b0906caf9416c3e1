/*
 * Describes register layout 18 as a static table of numeric constants for sizes and limits, plus
 * one static property per top-level register composite whose attribute gives its Offset and
 * ShadowOffset. Every getter throws the shared InvalidOperationException, so only the declared
 * types and attribute metadata can be used.
 */
using System;
using System.CodeDom.Compiler;

#pragma warning disable 1591 // disable warning CS1591: public element missing documentation


namespace Melbenex.Tama.Rlid18
{
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Each composite offset below is a multiple of this alignment of 8, for example 3024 is 378
	/// times 8 and 3824 is 478 times 8.
	/// </summary>
	[TamaRegisterLayout(RegisterLayoutId, Alignment = 8), GeneratedCode("RegistersToTama.xsl", "24974")]
	public static class Register
	{
		public const uint RegisterLayoutId = 18;
		public const uint NumberOfEncoders = 4;
		public const uint CODE_SIZE = 10000;
		public const uint MaximumNumberOfSubscriptions = 16;
		public const uint MaximumValuesPerTransportMsg = 6;
		public const uint MaximumValuesPerSubscription = 5;
		public const uint NumberOfCalculationUnits = 8;
		public const uint NumberOfWordsInTransportMsg = 6;
		public const uint HighSpeedSubscriptionBufferSize = 320;
		public const uint NumberOfAnalogInputHighPass = 4;
		public const uint NumberOfLocalbusParameters = 8;
		public const uint NumberOfApplicationVarInt = 8;
		public const uint NumberOfApplicationVarFloat = 32;
		public const uint NumberOfApplicationVarDouble = 8;
		public const uint NumberOfApplicationParInt = 16;
		public const uint NumberOfApplicationParFloat = 256;
		public const uint NumberOfApplicationParDouble = 8;

		/// <summary>
		/// ShadowOffset equals Offset for every composite in this class.
		/// </summary>
		public static General General { [TamaRegisterComposite(Offset = 0, ShadowOffset = 0)] get { throw _exception; } }

		/// <summary>
		/// Offsets ascend, so Encoders leaves a gap of 3664 - 3024 = 640 before AnalogInputs
		/// starts.
		/// </summary>
		public static Encoders Encoders { [TamaRegisterComposite(Offset = 3024, ShadowOffset = 3024)] get { throw _exception; } }

		public static AnalogInputs AnalogInputs { [TamaRegisterComposite(Offset = 3664, ShadowOffset = 3664)] get { throw _exception; } }

		public static AnalogInputsHS AnalogInputsHS { [TamaRegisterComposite(Offset = 3728, ShadowOffset = 3728)] get { throw _exception; } }

		public static DigitalConnectors Digital { [TamaRegisterComposite(Offset = 3800, ShadowOffset = 3800)] get { throw _exception; } }

		public static Application Application { [TamaRegisterComposite(Offset = 3824, ShadowOffset = 3824)] get { throw _exception; } }

		/// <summary>
		/// Created once and shared by every getter, so each throw reuses the same instance.
		/// </summary>
		static InvalidOperationException _exception = new InvalidOperationException();
	}
}
