#if NET
using NationalInstruments.UI.WindowsForms;
#else
using NationalInstruments.UI.WindowsForms;
#endif
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.Tam.Modules.UI;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules {
    /// <summary>
    /// The encoder module used by an axis.
    /// </summary>
    [Description("The encoder module used by an axis")]
    public class Encoder : ModuleComponent {

        #region ReferencePrivate Field

        #region Static Reference Private Field

        const int ActiveLevel = 1;
        internal const int MaxActivityLevelParameters = 0;

        #endregion

        private readonly TamRefParameter<string> _parameterEncoderManufacturer;
        private readonly TamValParameter<double> _parameterEncoderPitch;
        private readonly TamRefParameter<string> _parameterEncoderPartType;
        private readonly TamValParameter<double> _parameterEncoderMass;
        private readonly EncoderParameter _parameterEncoderType;
        private readonly TamValParameter<double> _parameterEncoderVelocityLimit;
        private readonly TamValParameter<double> _parameterEncoderMagneticPeriod;

        private AxisBaseControl _encoderControlFrame;

        bool _disposed;

        #endregion Reference Private Field

        #region Constructor

        internal Encoder( Axis parentAxis, int index, string parentPropertyName )
            : base( parentAxis, parentPropertyName, "Encoder" + (index != 0 ? " " + index : string.Empty), "The encoder module used by an axis" ) {
            ParentAxis = parentAxis;
            Index = index;
            ParentAxis.CachedTamAxis.Drive.AddStateObserver( this );

            var composite = parentAxis.AxisRegisters;
            var encoderRegisters = new List<IRegisterComponent>( 2 );
            composite.FindTaggedComponents( "AxisParameters.EncoderType", encoderRegisters );
            _encoderTypeRegister = encoderRegisters[index] as ITamRegister;

            InitializeParameters( _encoderTypeRegister.Parent );

            SetDefaultModuleParameters();

            ParentAxis.ModuleComponentChanged += OnAxisModuleComponentChanged;

        }

        /// <inheritdoc/>
        protected override void Dispose( bool disposing ) {
            if (!_disposed) {
                if (disposing) {
                    // remove our event handler
                    ParentAxis.ModuleComponentChanged -= OnAxisModuleComponentChanged;
                    ParentAxis.CachedTamAxis.Drive.RemoveStateObserver( this );
                }
                _disposed = true;
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Internal Module Interface

        internal Axis ParentAxis { get; }
        internal int Index { get; }

        internal bool RotaryEncoder {
            get {
                return ParentAxis.AxisType == AxisType.Rotary ||
                        ParentAxis.AxisType == AxisType.RotaryWithGear ||
                        ParentAxis.AxisType == AxisType.LinearWithRotaryMotor;
            }
        }


        #endregion Internal Module Interface

        #region Public Module Interface

        #region Encoder Configuration parameters

        /// <summary>
        /// Gets or sets the encoder manufacturer's name.
        /// </summary>
        [TamParameter("-", Name = "Encoder Manufacturer", Category = "Configuration", Description = "The name of the encoder manufacturer", MinLevel = 0, MaxLevel = 0)]
        [Browsable(false)]
        public string EncoderManufacturer { get { return _parameterEncoderManufacturer.Value; } set { _parameterEncoderManufacturer.Value = value; } }

        /// <summary>
        /// Gets or sets the encoder's part number.
        /// </summary>
        [TamParameter("-", Name = "Encoder Part Type", Category = "Configuration", Description = "The type or part name of the encoder", MinLevel = 0, MaxLevel = 0)]
        [Browsable(false)]
        public string EncoderPartType { get { return _parameterEncoderPartType.Value; } set { _parameterEncoderPartType.Value = value; } }

        /// <summary>
        /// Gets or sets the magnetic period of the encoder.
        /// </summary>
        [TamParameter("-", Name = "Encoder Magnetic Period", Category = "Configuration", Description = "The magnetic period of the used encoder", MinLevel = 0, MaxLevel = 0)]
        [Browsable(false)]
        public double EncoderMagneticPeriod { get { return _parameterEncoderMagneticPeriod.Value; } set { _parameterEncoderMagneticPeriod.Value = value; } }

        [TamParameter("-", Name = "Encoder Mass", Category = "Configuration", Description = "The mass/inertia of the moved mart of the encoder", MinLevel = 0, MaxLevel = 0)]
        [Browsable(false)]
        public double EncoderMass { get { return _parameterEncoderMass.Value; } set { _parameterEncoderMass.Value = value; } }

        [TamParameter("-", Name = "Encoder Velocity Limit", Category = "Configuration", Description = "The velocity limit of the encoder", MinLevel = 0, MaxLevel = 0)]
        [Browsable(false)]
        public double EncoderVelocityLimit { get { return _parameterEncoderVelocityLimit.Value; } set { _parameterEncoderVelocityLimit.Value = value; } }

        /// <summary>
        /// Gets or sets the encoder type.
        /// </summary>
        [TamParameter("-", Name = "Encoder Type", Category = "Configuration", Description = "The used encoder type of this axis", IsDerived = true, MinLevel = 0, MaxLevel = 0)]
        [Browsable(false)]
        public EncoderType EncoderType { get { return _parameterEncoderType.Value; } set { _parameterEncoderType.Value = value; } }

        /// <summary>
        /// Gets or sets the pitch width of the encoder.
        /// </summary>
        [TamParameter("-", Name = "Encoder Pitch", Category = "Configuration", Description = "The pitch width of the used encoder", RegisterTagKey = "AxisParameters.EncoderPitch", MinLevel = 0, MaxLevel = 0)]
        [Browsable(false)]
        public double EncoderPitch { get { return _parameterEncoderPitch.Value; } set { _parameterEncoderPitch.Value = value; } }
        #endregion Encoder Configuration parameters
        /// <summary>
        /// Gets whether the encoder type register supports a digital EnDat encoder.
        /// </summary>
        [Browsable(false)]
        public bool SupportsDigitalEndat => _encoderTypeRegister.ValueType.GetEnumValues().Cast<int>().Any(v => v == 6);

        /// <summary>
        /// Gets the number of pulses.
        /// </summary>
        /// <value>The number of pulses.</value>
        [Category("Characteristics")]
        [DisplayName("Pulses")]
        [Description("The number of encoder pulses per revolution or per magnetic period.")]
        [NonAdvanced]
        public int EncoderPulses { get; private set; }

        [Category("Characteristics")]
        [DisplayName("Is analog")]
        [Description("Whether this instance represents an analog encoder.")]
        [NonAdvanced]
        public bool IsAnalogEncoder => EncoderType == EncoderType.Analog;

        #endregion Public Module Interface

        #region Overrides

        void AdaptChildControl(Control control) {
            var frameSize = _encoderControlFrame.Size;
            var topControlHeigth = _encoderControlFrame.Controls[0].Size.Height;
            control.Size = new Size(frameSize.Width, frameSize.Height - topControlHeigth);
            control.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        void SetDefaultModuleParameters() {
            EncoderManufacturer = "Melbenex Motion AG";
            EncoderPartType = "TM-Enc_007";
            EncoderMass = 0;
            EncoderVelocityLimit = float.MaxValue;

            // Only the first encoder will configure the encoder pitch and magnetic period
            if (Index == 0) {
                ParentAxis.InitializeEncoderLines(EncoderPitch);
            }
            _parameterEncoderMagneticPeriod.Value = ParentAxis.EncoderLines * EncoderPitch;
            _parameterEncoderType.Encoder = this;
            EncoderPulses = ParentAxis.EncoderLines * 4;
        }

        void OnAxisModuleComponentChanged( object sender, ModuleComponentChangedEventArgs e ) {
            //if its a full invalidate or the encoder lines change, update the computed encoder pitch value
            if (e.Parameter == null || e.Parameter.Name == "encoder lines") {
                OnConvertDerivedParameters();
            }
        }

        internal void ActivateControl( string controlName ) {
            if ( string.IsNullOrEmpty( controlName ) )
                throw new ArgumentNullException(nameof(controlName));

            if ( _encoderControlFrame.ActiveControl != null )
                _encoderControlFrame.ActiveControl.Hide();
            _encoderControlFrame.ActiveControl = _encoderControlFrame.Controls.Find( controlName, false )[0];
            // Mono does not anchor hidden pages while the frame resizes, so the page is fitted to the frame again.
            AdaptChildControl( _encoderControlFrame.ActiveControl );
            _encoderControlFrame.ActiveControl.Show();
        }

        /// <summary>
        /// Gets whether the module provides controls.
        /// </summary>
        public override bool ProvidesControl {
            get {
                return true;
            }
        }

        /// <summary>
        /// Gets whether the module requires polling.
        /// </summary>
        public override bool RequiresPolling {
            get {
                return true;
            }
        }

        /// <summary>
        /// Gets a control for this target node or <see langword="null"/>.
        /// </summary>
        /// <returns>
        /// The control corresponding to this device or <see langword="null"/>.
        /// </returns>
        public override Control CreateControl() {
            _encoderControlFrame = new EncoderControlFrame { Axis = ParentAxis };

            // Setup manual / automated control
            EncoderControl encoderControl = new EncoderControl( this );
            AdaptChildControl( encoderControl );
            _encoderControlFrame.Controls.Add( encoderControl );

            // Setup parameter edit control
            EncoderParameterControl parameterControl = new EncoderParameterControl( this );
            AdaptChildControl( parameterControl );
            _encoderControlFrame.Controls.Add( parameterControl );

            encoderControl.Hide();
            parameterControl.Hide();

            ActivateControl("EncoderControl");

            return _encoderControlFrame;
        }

        /// <summary>
        /// Converts all parameter to and from human readable and control oriented form.
        /// </summary>
        public override void ConvertParameters() {
            if ( ActivityLevel <= 0) {
                var axisType = ParentAxis.AxisType;
                switch (axisType) {
                    case AxisType.Rotary:
                    case AxisType.RotaryWithGear:
                    case AxisType.LinearWithRotaryMotor:
                        int encoderLines = ParentAxis.EncoderLines;
                        EncoderPitch = encoderLines == 0
                            ? 0
                            : 2d * Math.PI / encoderLines;
                        break;
                    case AxisType.LinearWithLinearMotor:
                        if (_axisTypeCache != AxisType.LinearWithLinearMotor) {
                            int linearEncoderLines = ParentAxis.EncoderLines;
                            EncoderPitch = linearEncoderLines == 0
                                ? 0
                                : EncoderMagneticPeriod / linearEncoderLines;
                        } else {
                            if (Index == 0 && EncoderPitch != 0)
                                ParentAxis.EncoderLines =
                                    (int)Math.Round(EncoderMagneticPeriod / EncoderPitch);
                        }
                        break;
                    case AxisType.None:
                        break;
                }
                _axisTypeCache = axisType;
            }
            base.ConvertParameters();
        }

        private AxisType _axisTypeCache;

        /// <summary>
        /// Update derived parameters from register values.
        /// </summary>
        protected override void OnConvertDerivedParameters() {
            if (ActivityLevel <= 0) {
                EncoderPulses = ParentAxis.EncoderLines * 4;
            }
        }

        /// <summary>
        /// Polls the current level from target and updates activity if necessary.
        /// </summary>
        /// <param name="currentLevel">The current level value.</param>
        protected override void OnRetrieveActivityLevel(int currentLevel) {
            AxisState axisState = ParentAxis.Listener.States.GetAxisState(ParentAxis.AxisIndex);
            if (axisState > AxisState.Initializing) {
                if (currentLevel != ActiveLevel)
                    Activate(ActiveLevel);
            } else {
                if (currentLevel != 0)
                    Inactivate();
            }
            base.OnRetrieveActivityLevel(currentLevel);
        }
        #endregion Overrides
        #region Specific TAM Types

        /// <summary>
        /// The image used when representing the annotation of this module.
        /// </summary>
        public override TamNodeImage PredefinedImage {
            get {
                return TamNodeImage.RotaryEncoder;
            }
        }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "ADC Gain1", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float AnalogDigitalConverterGain1 { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "ADC GainM", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float AnalogDigitalConverterGainM { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "ADC Gain2", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float AnalogDigitalConverterGain2 { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "ADC Offset1", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float AnalogDigitalConverterOffset1 { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "ADC OffsetM", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float AnalogDigitalConverterOffsetM { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        /// <value>Returns 0.</value>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "ADC Offset2", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float AnalogDigitalConverterOffset2 { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "EncoderCorrection C1", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float FpgaEncoderCorrectionC1 { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "EncoderCorrection C2", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float FpgaEncoderCorrectionC2 { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "EncoderCorrection D", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float FpgaEncoderCorrectionD { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This feature is deprecated by auto calibration.", true )]
        [TamParameter("-", Name = "EncoderCorrection E", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public float FpgaEncoderCorrectionE { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This parameter is now ignored, as it is a 1-1 mapping with the EncoderType register.", true )]
        [TamParameter("-", Name = "Encoder Connector", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public Melbenex.Tam.Registers.EncoderType EncoderConnectionType { get { return 0; } set { } }

        /// <summary>
        /// Gets an operational parameter.
        /// </summary>
        [Browsable( false )]
        [Obsolete( "This parameter was moved into the Axis module.", false )]
        [TamParameter("-", Name = "Encoder Lines", Hide = true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public int EncoderLines { get { return ParentAxis.EncoderLines; } set { ParentAxis.EncoderLines = value; ParentAxis.ApplyParameters( false, "encoder lines" ); } }

        private sealed class EncoderParameter : TamValParameter<EncoderType> {
            public EncoderParameter( ModuleComponent ownerComponent, System.Reflection.PropertyInfo propertyInfo ) : base(ownerComponent, propertyInfo) { }

            public Encoder Encoder { get; set; }

            public override object AppliedValueAsObject {
                get {
                    object val;
                    try {
                        val = Encoder._encoderTypeRegister.ReadAsObject();
                    }
                    catch (TimeoutException) {
                        // This parameter has run into a read timeout which we will ignore.
                        val = base.AppliedValueAsObject;
                    }
                    switch ((int)val) {
                        case 1:
                        case 2:
                            return Modules.EncoderType.IncrementalRS422;
                        case 3:
                            return Modules.EncoderType.IncrementalTTL;
                        case 4:
                            return Modules.EncoderType.Analog;
                        case 5:
                            return Modules.EncoderType.AnalogEndat;
                        case 6:
                            return (Modules.EncoderType)6;
                        case 7:
                            return Modules.EncoderType.Sensorless;
                        case 8:
                            return Modules.EncoderType.Sensor;
                        case 10:
                            return Modules.EncoderType.AnalogBissB;
                        case 11:
                            return Modules.EncoderType.DigitalBissB;
                        case 17:
                            return Modules.EncoderType.DigitalTamagawa;
                        case 19:
                            return Modules.EncoderType.DigitalNikon;
                        default:
                            return Modules.EncoderType.None;
                    }
                }
                protected set {
                    var register = Encoder._encoderTypeRegister;
                    var encoderTypeVal = (int)value;
                    int encoderTypeRegisterValue;
                    var encoderTypes = register.ValueType.GetEnumValues().Cast<int>();
                    if (encoderTypes.Contains(encoderTypeVal)) {
                        if (Encoder.ParentAxis.AxisIndex == 1 && encoderTypeVal == 1 && encoderTypes.Contains( 2 ) )
                            encoderTypeRegisterValue = 2;
                        else
                            encoderTypeRegisterValue = encoderTypeVal;
                    }
                    else if (encoderTypeVal == 6) {
                        encoderTypeRegisterValue = 4;
                    } else {
                        encoderTypeRegisterValue = 0;
                    }

                    register.WriteFromObject(encoderTypeRegisterValue);
                    register.Commit();
                }
            }
        }
        #endregion Specific TAM Types

        #region Private Interface
        private readonly ITamRegister _encoderTypeRegister;

        #endregion
    }
}
