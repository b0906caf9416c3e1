using System.CodeDom.Compiler;
using Melbenex.TriaLink;
using NotNullWhenAttribute = System.Diagnostics.CodeAnalysis.NotNullWhenAttribute;
namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Represents a register PeripheryReadonlySupervisionErrors on <see cref="DriveEnableDevice"/>.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlySupervisionErrors : PeripheryUInt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlySupervisionErrors"/> class.
        /// </summary>
        internal PeripheryReadonlySupervisionErrors(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : base(device, name, description, "-", access, address, 32) { }
        /// <summary>
        /// Reads the value from the device.
        /// </summary>
        public SupervisionErrors ReadValue() => (SupervisionErrors)base.ReadValue();
    }
}
