using System.CodeDom.Compiler;
using Melbenex.TriaLink;
using NotNullWhenAttribute = System.Diagnostics.CodeAnalysis.NotNullWhenAttribute;
namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Represents a register PeripheryReadonlyOutputBits on <see cref="MonitorDevice"/>.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public class PeripheryReadonlyOutputBits : PeripheryUInt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PeripheryReadonlyOutputBits"/> class.
        /// </summary>
        internal PeripheryReadonlyOutputBits(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : base(device, name, description, "-", access, address, 32) { }
        /// <summary>
        /// Reads the value from the device.
        /// </summary>
        public OutputBits ReadValue() => (OutputBits)base.ReadValue();
    }
}
