namespace Melbenex.Tam.Rlid18 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tam.Registers;

	[Description("Local bus device type.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum LocalbusDeviceType {
		[Description("Localbus Device")]
		NoOperation = 0,
		[Description("Device for the position filter data")]
		PositionFilter = 0x03000000,
		[Description("First encoder function device")]
		Encoder1 = 0x04000000,
		[Description("Second encoder function device")]
		Encoder2 = 0x04040000,
		[Description("Third encoder function device")]
		Encoder3 = 0x04080000,
		[Description("Fourth encoder function device")]
		Encoder4 = 0x040c0000,
		[Description("Analog encoder registers of first encoder")]
		AnalogEncoder1 = 0x05000000,
		[Description("Analog encoder registers of second encoder")]
		AnalogEncoder2 = 0x05040000,
		[Description("Analog encoder registers of third encoder")]
		AnalogEncoder3 = 0x05080000,
		[Description("Analog encoder registers of fourth encoder")]
		AnalogEncoder4 = 0x050c0000,
		[Description("Digital inputs configuration of first encoder")]
		EncoderDigitalInput1 = 0x0e000000,
		[Description("Digital inputs configuration of second encoder")]
		EncoderDigitalInput2 = 0x0e040000,
		[Description("Digital inputs configuration of third encoder")]
		EncoderDigitalInput3 = 0x0e080000,
		[Description("Digital inputs configuration of fourth encoder")]
		EncoderDigitalInput4 = 0x0e0c0000,
		[Description("Ethernet PHY1 device")]
		PhysicalLink = 0x07000000,
		[Description("Device for the link management bus")]
		Management = 0x0d000000,
		[Description("TC monitor")]
		MonitorTc = 0x15000000,
		[Description("Digital I/O monitor")]
		MonitorDigIo = 0x15080000,
		[Description("Analog input device in option module slot A")]
		AnalogInputA = unchecked((int)0x82000000),
		[Description("Analog input device in option module slot B")]
		AnalogInputB = unchecked((int)0xA2000000),
		[Description("Fft device on option module in slot B")]
		FftB = unchecked((int)0xA4000000),
	};

	[Description("Characterization of the connected encoder")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum EncoderType {
		[Description("No encoder used")]
		None = 0x00,
		[Description("Analog encoder used")]
		Analog = 4,
	};

	[Description("LED colors")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum LedColor {
		[Description("Not lighted")]
		Off = 0x00,
		[Description("Green")]
		Green = 0x01,
		[Description("Red")]
		Red = 0x02,
		[Description("Red and Green")]
		RedGreen = 0x03,
	};

	[Description("Signal processor modes")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum SignalProcessorMode {
		[Description("No calculation")]
		Off = 0,
		[Description("Calculate the maximum (signal1) and the minimum (signal2) since start")]
		MaxMin = 1,
		[Description("Calculate th average and the standard deviation. The parameter is the characteristic time. Zero gives average of 10 100 kHz points. ")]
		Test1 = 2,
		[Description("shift the signal by microseconds, max 100, min 0. If not a multiple of 10us, the neigbour timestamps are fitted linearly")]
		DelayUs = 3,
		[Description("new implementations")]
		Test4 = 4,
	}
} // namespace Melbenex.Tam.Rlid18
