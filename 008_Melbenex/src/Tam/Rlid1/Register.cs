using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Configuration;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {
    [RegisterLayout(1, 4480u)]
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    sealed partial class Register : RegisterComposite, Registers.Esi.IEsiProvider {
        // Identification size
        public const int IdentificationSize = 6;
        public const uint MaximumNumberOfAxes = 2;
        public const uint CODE_SIZE = 1000;

        [Browsable(false), Description("General registers used for the whole drive")]
        public General General { get; }

        [Browsable(false), Description("Array of axis registers")]
        public AxisArray Axes { get; }

        [Browsable(false), Description("Application Specific ")]
        public Application Application { get; }

        public override uint ShadowOffset => 0x0000_1000;

        public override bool IsCommittable => false;

        Registers.Esi.EtherCATDict Registers.Esi.IEsiProvider.GetEsi() {
            return ECatDict;
        }
    }
}
