using System.CodeDom.Compiler;
using Melbenex.TriaLink;
using NotNullWhenAttribute = System.Diagnostics.CodeAnalysis.NotNullWhenAttribute;
namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Represents the PositionFilter device.
    /// </summary>
    public sealed class PositionFilterDevice : PeripheryDevice
    {
        /// <summary>
        /// The device identification.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.PositionFilter;
        /// <summary>
        /// The device description.
        /// </summary>
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = "Position filter data (undocumented)";
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal PositionFilterDevice(PeripheryLayout layout, int index) : base(layout, Melbenex.TriaLink.PeripheryDeviceIdentification.PositionFilter, index, null, "Position filter data (undocumented)") {
        }
    }
}
