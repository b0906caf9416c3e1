using System.CodeDom.Compiler;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents a device.<br/>
    /// Independent from the TAM register layout, as derived from the manufacturer device description.
    /// </summary>
    public sealed class ExtensionDevice : PeripheryDevice {
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Extension;
        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        public const string DESCRIPTION = @"External module";

        #region Internal Constructors

        [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
        internal ExtensionDevice(PeripheryLayout layout, int index)
            : base(
                layout,
                PeripheryDeviceIdentification.Extension,
                index,
                null, DESCRIPTION
            ) {

        }
        #endregion
    }
}
