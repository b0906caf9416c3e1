using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using NationalInstruments.UI;
using Melbenex.Acquisitions;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Scope.Design;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Scope {
    /// <summary>
    /// Models a <see cref="HotPlot"/> that is connected to hot data source holding  <see cref="Float40"/> values.
    /// </summary>
    internal sealed class Float40HotPlot : HotPlot {

        /// <summary>
        /// When true, only the single precision part of each Float40 value is acquired.
        /// </summary>
        bool _shrinkValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="Float40HotPlot"/> class.
        /// </summary>
        public Float40HotPlot(ITamReadonlyRegister register, PlotIdentity identity)
            : base(register, identity) {
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="Float40HotPlot"/> should only
        /// acquire single precision component of the <see cref="Float40"/> value.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the <see cref="Float40HotPlot"/> should
        /// only acquire single precision component; otherwise, <see langword="false"/>.
        /// </value>
        /// <remarks>
        /// Communication resources may be saved by acquiring only the single precision
        /// component. Depending on the register, this might be saving up to half of
        /// communication resources.
        /// </remarks>
        [Category("Behavior")]
        [DisplayName("Single Precision")]
        [Description("Whether to only transmit the single precision component of the Float40 register. If set to true, up to the half of communication resources is saved.")]
        [DefaultValue(false)]
        public bool ShrinkValue {
            get {
                return _shrinkValue;
            }
            set {
                if (value != _shrinkValue) {
                    _shrinkValue = value;
                    // Changing the precision rebuilds the acquisition variable, just as changing
                    // the sampling time does.
                    RecreateVariable();
                }
            }
        }

        /// <inheritdoc/>
        protected override IVariable<double> CreateVariable() {
            // Uses the desired sampling time; the variable is built from SamplingTime, not a
            // rounded value.
            return new TamVar(Register, SamplingTime, _shrinkValue) as IVariable<double>;
        }
    }
}
