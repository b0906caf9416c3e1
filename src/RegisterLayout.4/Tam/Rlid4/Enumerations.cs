namespace Melbenex.Tam.Rlid4 {

	using System.CodeDom.Compiler;
	using System.ComponentModel;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Characterization of the connected encoder")]
	public enum EncoderType {

		[Description("No encoder used")]
		NoEncoder = 0x00,
		[Description("First digital encoder used")]
		Digital1 = 0x01,
		[Description("Second digital encoder used")]
		Digital2 = 0x02,
		[Description("Analog encoder used")]
		Analog = 0x04,
	}

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Selection for special firmware features")]
	public enum FirmwareFeatureType {

		[Description("Standard behaviour, no special feature active")]
		Standard = 0x00000000,
		[Description("Supports special feature for two stage position control and field weakening(former FW version _1)")]
		TwoStageControlAndFieldWeakening = 0x00000001,
		[Description("Supports special feature for nonlinear output voltage for linearisation of the PWM output stage (former FW version _2)")]
		NonlinearPwmCompensation = 0x00000002,
	}
}
