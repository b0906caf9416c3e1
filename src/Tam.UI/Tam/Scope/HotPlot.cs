using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using NationalInstruments.UI;
using Melbenex.Acquisitions;
using Melbenex.ComponentModel;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Scope.Design;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Scope {
    /// <summary>
    /// Models a plot that is connected to a hot data source.
    /// </summary>
    internal class HotPlot : Plot, IStationProvider {

        #region State

        /// <summary>
        /// Defaults to 1 ms, matching the DefaultValue attribute on SamplingTime.
        /// </summary>
        private TimeSpan _desiredSamplingTime = TimeSpan.FromMilliseconds(1.0);
        private IVariable<double> _variable;
        private bool _isMuted;

        #endregion State

        #region Lifetime

        /// <summary>
        /// Initializes a new instance of the <see cref="HotPlot"/> class.
        /// </summary>
        protected HotPlot(ITamReadonlyRegister register, PlotIdentity identity)
            : base(identity) {
            Register = register;
        }

        /// <summary>
        /// Creates a new <see cref="HotPlot"/> instance bound to a given
        /// <paramref name="register"/>.
        /// </summary>
        /// <param name="register">
        /// The register to which the new plot shall be bound.
        /// </param>
        /// <returns>A new <see cref="HotPlot"/> instance.</returns>
        public static HotPlot Create(ITamReadonlyRegister register, HotPlotIdentity identity) {
            HotPlot plot;
            // Float40 registers get the subclass that can acquire the single precision component
            // only.
            if (register.ValueType == typeof(Float40)) {
                plot = new Float40HotPlot(register, identity);
            } else {
                plot = new HotPlot(register, identity);
            }
            // Called after construction rather than in the constructor, so the subclass override
            // of CreateVariable runs with its fields initialized.
            plot.RecreateVariable();
            return plot;
        }

        #endregion Lifetime

        #region Properties

        /// <summary>
        /// Register where values are read from.
        /// </summary>
        [Category("Behavior")]
        [Description("Address of the source register.")]
        [TypeConverter(typeof(StringConverter))]
        public ITamReadonlyRegister Register { get; }

        /// <summary>
        /// Gets or sets the time between successive values.
        /// </summary>
        /// <value>Sampling time.</value>
        [TypeConverter(typeof(StationTimeConverter))]
        [Magnitude("ms")]
        [Category("Behavior")]
        [DisplayName("Sampling Time")]
        [Description("The sampling time of acquired data. When changing, this value will be rounded to the next possible value.")]
        [DefaultValue(typeof(TimeSpan), "0:0:0.001")]
        public TimeSpan SamplingTime {
            get { return _desiredSamplingTime; }
            set {
                // Any change replaces the acquisition variable; the stored value is the requested
                // one, not the rounded one.
                if (_desiredSamplingTime != value) {
                    _desiredSamplingTime = value;
                    RecreateVariable();
                }

            }
        }

        [Category("Behavior")]
        [Description("Whether to exclude this plot from acquisition.")]
        [DisplayName("Muted")]
        [DefaultValue(false)]
        public bool IsMuted {
            get => _isMuted;
            set {
                if (value != _isMuted) {
                    _isMuted = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsMuted)));
                }
            }
        }

        #endregion Properties

        #region Acquisition

        /// <summary>
        /// Recreates the acquisition object, e.g., after setting a new
        /// <see cref="SamplingTime"/>.
        /// </summary>
        protected void RecreateVariable() {
            // Replaces the variable; the previous one is not disposed here.
            _variable = CreateVariable();
        }

        /// <summary>
        /// Creates the acquisition variable.
        /// </summary>
        /// <returns>New acquisition variable.</returns>
        protected virtual IVariable<double> CreateVariable() {
            return Register.CreateVariable(_desiredSamplingTime);
        }

        #endregion Acquisition

        #region IStationProvider Members

        TamStation IStationProvider.Station => Register.Station;

        #endregion IStationProvider Members

        #region External

        protected internal override ITamReadonlyRegister GetSource() => Register;

        internal override Type ValueType => Register.ValueType;

        internal override IVariable<double> Variable => _variable;

        internal override bool IsAssociated => true;

        #endregion
    }
}
