namespace Melbenex.Tam.Periphery {
    using System.CodeDom.Compiler;
    using System.Resources;
    using Melbenex.TriaLink;

    /// <summary>Analog encoder registers</summary>
    public sealed class AnalogEncoderDevice : PeripheryDevice {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.AnalogEncoder;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "Analog encoder registers";
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PeripheryReadonlyEncoderADConfigurationTypes EncoderADConfiguration { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PeripheryReadonlyEncoderADMuxTypes EncoderADMux { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryChannelGain ChannelAGain { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryChannelGain ChannelMidGain { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public PeripheryChannelGain ChannelBGain { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle ChannelAOffset { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle ChannelMidOffset { get; }
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public IPeripherySingle ChannelBOffset { get; }
    }
}
