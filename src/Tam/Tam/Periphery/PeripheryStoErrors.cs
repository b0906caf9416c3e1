using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Periphery {
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974"), EditorBrowsable(EditorBrowsableState.Never)]
    public class PeripheryStoErrors : PeripheryReadonlyStoErrors {
        internal PeripheryStoErrors(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : base(device, name, description, access, address) {
        }

        public void WriteValue(StoErrors value) {
            base.WriteValue((uint)value);
        }
    }
}
