using System.ComponentModel;

namespace Melbenex.Tam {
    /// <summary>
    /// Describes the types of Tama virtual machines.
    /// </summary>
    public enum TamaVirtualMachineType {
        /// <summary>
        /// Asynchronous Tama virtual machine.
        /// </summary>
        [Description("Asynchronously executed Tama virtual machine.")]
        Asynchronous,
        /// <summary>
        /// Isochronous Tama virtual machine.
        /// </summary>
        [Description("Isochronously executed Tama virtual machine.")]
        Isochronous,
    }
}
