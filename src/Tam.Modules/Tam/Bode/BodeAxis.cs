/*
 * Adapts one drive axis for Bode frequency-response measurement. Assigning MeasurementMethod
 * resolves the method's register locations and builds, in a fixed order, the measuring-point
 * variables, the stimulus description, the preparation register/value pairs, the frequency
 * responses and the default, minimum and maximum parameters. Prepare rebuilds the measuring
 * points, backs up the current values of the preparation registers, enables a disabled axis and
 * then writes the preparation values; Tidy disables the axis only if Prepare enabled it and writes
 * the backups back. Sampling time and frame count resolution are recomputed on each access from
 * the drive's isochronous base period, its fast task period and the requested subscription speed.
 * Requests being waited on are kept in a locked list so that AbortRequests, called from another
 * thread, can abort them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using NationalInstruments.UI;
using Melbenex.Acquisitions;
using Melbenex.Bode;
using Melbenex.Bode.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Subscriptions;
using Melbenex.TamMath;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Subscriptions;
using Melbenex.UI;

namespace Melbenex.Tam.Bode {
    /// <summary>
    /// Provides measuring point variables and a test signal emitter for a drive axis.
    /// </summary>
    public sealed class BodeAxis: IBodeAxis {
        /// <summary>
        /// GetPositionDefault multiplies the encoder pitch by this factor to get the default
        /// position amplitude.
        /// </summary>
        private const double EncoderPitchFactor = 20;
        /// <summary>
        /// Upper bound for a measuring point whose unit is the converted position unit.
        /// </summary>
        private const double MaximumPosition = 1000;

        /// <summary>
        /// Decimal places used when rounding derived frequencies, default amplitudes and limits.
        /// </summary>
        internal const int ParameterRoundDecimals = 2;

        /// <summary>
        /// Maximum allowed position error.
        /// </summary>
        public const float PositionErrorLimit = float.MaxValue;

        /// <summary>
        /// Encoder sub resolution of TD-Bus.
        /// </summary>
        private const int TdBusSubResolutionBits = 2;

        /// <summary>
        /// Encoder sub resolution of TriaLink.
        /// </summary>
        private const int TriaLinkSubResolutionBits = 18;

        /// <summary>
        /// Set through MeasurementMethod. The Initialize methods read it, so it must be set before
        /// Prepare.
        /// </summary>
        private MeasurementMethod _method;

        /// <summary>
        /// True while _backedUpPreparationRegisters holds original values not yet written back.
        /// Tidy clears it only after the restore has succeeded.
        /// </summary>
        private bool _backedUp;
        /// <summary>
        /// Makes Prepare do nothing on later calls until Tidy resets it.
        /// </summary>
        private bool _prepared;
        /// <summary>
        /// Records that Prepare enabled the axis, so that Tidy disables only an axis that Bode
        /// switched on.
        /// </summary>
        private bool _enabledByBode;

        /// <summary>
        /// Register/value pairs written by Prepare. The same value object can appear under several
        /// target registers.
        /// </summary>
        private ICollection<DictionaryEntry> _preparationRegisters;
        /// <summary>
        /// Keyed by register, so a register listed more than once is backed up a single time.
        /// </summary>
        private readonly IDictionary _backedUpPreparationRegisters = new Hashtable();

        /// <summary>
        /// Throws ArgumentNullException for a null axis. A timeout while reading the controller
        /// cycle time surfaces as a BodeException.
        /// </summary>
        public BodeAxis(TamAxis axis, SubscriptionSpeed speed) {
            Speed = speed;
            Axis = axis ?? throw new ArgumentNullException(nameof(axis));
            var drive = Axis.Drive;
            var register = drive.Register;

            try {
                // Reads the current controller cycle time in seconds. All frequency and resolution
                // calculations divide by this value.
                FrameCountPeriod = register.Read<float>("GeneralParameters.CycleTime", "CurrentController");
            } catch (TimeoutException ex) {
                throw new BodeException("Failed to initialize Bode measurement.", ex);
            }
            // A cycle time of zero would make later divisions useless, so the drive's isochronous
            // base period is used instead.
            if (FrameCountPeriod == 0) {
                FrameCountPeriod = (float)drive.IsochronousBasePeriod.TotalSeconds;
            }

            var components = new List<IRegisterComponent>();
            axis.Register.FindTaggedComponents("AxisCommands.CurrentControllerTestSignalAddToInput", components);
            // AddToInputRegister stays null when the axis has no register tagged for adding the
            // test signal to the controller input.
            if (components.Count > 0) {
                AddToInputRegister = components[0] as ITamRegister<bool>;
            }
        }

        private bool PositionCounterConsidersInvertedEncoderDirection {
            // On TD-Bus the position counter already takes encoder inversion into account, so
            // ReadEncoderResolution does not negate the resolution there.
            get => Axis.Drive.Station.Link.Realization == DataLinkRealization.TdBus;
        }

        private int PositionCounterSubresolutionBitCount {
            // Bits of sub-resolution per encoder pitch: 2 on TD-Bus and 18 on any other link
            // realization.
            get {
                switch (Axis.Drive.Station.Link.Realization) {
                    case DataLinkRealization.TdBus:
                        return TdBusSubResolutionBits;
                    default:
                        return TriaLinkSubResolutionBits;
                }
            }
        }

        #region TamAxis properties

        internal TamAxis Axis { get; }

        internal ITamRegister<bool> AddToInputRegister { get; }

        /// <summary>
        /// Set by InitializeInput; true only when the stimulus is supplied at the current point.
        /// </summary>
        internal bool AddToInput { get; private set; }

        /// <summary>
        /// Contains only the points that InitializeMeasuringPoints kept. Indices match the first
        /// entries of _method.MeasuringPoints.
        /// </summary>
        internal IReadOnlyList<ITamVariable> MeasuringPointVars { get; private set; }

        public SubscriptionSpeed Speed { get; }

        #endregion

        #region Range and default value evaluation

        /// <summary>
        /// Takes 96 % of the Nyquist frequency. Example: a frame count period of 62.5e-6 s with
        /// resolution 1 gives 16000 Hz sampling, 8000 Hz Nyquist and a result of 7680 Hz. Reading
        /// FrameCountResolution recomputes the publish speed.
        /// </summary>
        private double GetMaximumFrequency() {
            double samplingFrequency = 1 / (FrameCountPeriod * FrameCountResolution);
            double maxFrequency = samplingFrequency / 2;
            double safetyMargin = 0.96;
            return Math.Round(maxFrequency * safetyMargin, ParameterRoundDecimals);
        }

        /// <summary>
        /// The floor of 2e-7 keeps the limit positive even when the output limit register reads
        /// zero or a negative value.
        /// </summary>
        private double GetVoltageUpperLimit() =>
            Math.Max(2e-7, Axis.Register.Read<float>("AxisParameters.CurrentControllerOutputLimit"));

        /// <summary>
        /// Takes the smaller of the motor peak current and the position controller output limit,
        /// floored at 2e-7. Example: 10 A and 6 A give 6 A.
        /// </summary>
        private double GetCurrentUpperLimit() {
            var environmentLimit = Axis.Register.Read<float>("AxisParameters.EnvironmentMotorPeakCurrent");
            var userLimit = Axis.Register.Read<float>("AxisParameters.PositionControllerOutputLimit");
            return Math.Max(2e-7, Math.Min(environmentLimit, userLimit));
        }

        /// <summary>
        /// Half the voltage limit, so 24 V gives a default of 12 V.
        /// </summary>
        private double GetVoltageDefault() => Math.Round(0.5 * GetVoltageUpperLimit(), ParameterRoundDecimals);

        /// <summary>
        /// Half the nominal current, rounded to two decimals. A nominal current of 3 A gives 1.5 A.
        /// </summary>
        private double GetCurrentDefault() {
            var nominalCurrent = Axis.Register.Read<float>("AxisParameters.EnvironmentNominalCurrent");
            return Math.Round(Math.Max(1e-7, 0.5 * nominalCurrent), ParameterRoundDecimals);
        }

        /// <summary>
        /// Requires at least one component tagged as encoder pitch, because components[0] throws on
        /// an empty list. The rounding depth grows for small pitches. Example: pitch 0.001 gives
        /// 0.02; 0.02/50 = 0.0004, log10 is about -3.4, floor -4, so 4 decimals. Pitch 5 gives 100;
        /// log10(2) floors to 0, so the minimum of 2 decimals applies.
        /// </summary>
        private double GetPositionDefault() {
            IList<IRegisterComponent> components = new List<IRegisterComponent>();
            Axis.Register.FindTaggedComponents("AxisParameters.EncoderPitch", components);
            var encoderPitchRegister = (ITamReadonlyRegister)components[0];
            var encoderPitch = (IConvertible)encoderPitchRegister.ReadAsObject();
            var double40Pitch = EncoderPitchFactor * encoderPitch.ToDouble(CultureInfo.InvariantCulture);
            var decimals = Math.Max((int)-Math.Floor(Math.Log10(double40Pitch / 50)), 2);
            return Math.Round(double40Pitch, decimals);
        }

        #endregion

        #region Test signal initialize

        /// <summary>
        /// Lazily yields each resolvable location together with its index in the array, so
        /// FindRegister can stop at the first hit. A location with a tag is resolved by tag;
        /// otherwise its URI is tried.
        /// </summary>
        private IEnumerable<KeyValuePair<ITamReadonlyRegister, int>> FindRegisters(Location[] locations) {
            List<IRegisterComponent> components = new List<IRegisterComponent>();
            for (int i = 0; i < locations.Length; i++) {
                Location location = locations[i];
                string tag = location.Tag;
                if (tag != null) {
                    components.Clear();
                    Axis.Register.FindTaggedComponents(tag, components);
                    ITamReadonlyRegister register;
                    // With an explicit TagIndex the component at that index is taken. Without one
                    // the tag must match exactly one component, otherwise the location counts as
                    // unresolved.
                    if (location.TagIndexSpecified) {
                        int tagIndex = location.TagIndex;
                        register = components.Count > tagIndex ? components[tagIndex] as ITamReadonlyRegister : null;
                    } else {
                        register = components.Count == 1 ? components[0] as ITamReadonlyRegister : null;
                    }
                    if (register != null) {
                        yield return new KeyValuePair<ITamReadonlyRegister, int>(register, i);
                    }
                } else if (Uri.TryCreate(location.Uri, UriKind.RelativeOrAbsolute, out var uri)) {
                    ITamReadonlyRegister register;
                    try {
                        // An ArgumentException from the URI lookup is treated as "not found", and
                        // the search continues with the next location.
                        register = Axis.Register.FindTamNode(uri) as ITamReadonlyRegister;
                    } catch (ArgumentException) {
                        register = null;
                    }
                    if (register != null) {
                        // URI-resolved registers are always reported with index 0, whatever their
                        // position in the array.
                        yield return new KeyValuePair<ITamReadonlyRegister, int>(register, 0);
                    }
                }
            }
        }

        /// <summary>
        /// When nothing resolves, the result is the default pair: a null Key and index 0. Callers
        /// test Key for null.
        /// </summary>
        private KeyValuePair<ITamReadonlyRegister, int> FindRegister(Location[] locations) =>
            FindRegisters(locations).FirstOrDefault();

        /// <summary>
        /// A location item is read from the device. A text item is parsed with XmlConvert, which
        /// uses XML Schema lexical forms independent of culture (for example "true" or "1" for
        /// bool). Any other target type yields null, and InitializePreparationRegisters skips such
        /// entries.
        /// </summary>
        private object GetSourceValue(ValueSource source, Type valueType) {
            object result;
            var item = source.Item;
            if (item is Location location) {
                result = FindRegister(new[] { location }).Key.ReadAsObject();
            } else {
                var text = (string)item;
                if (valueType == typeof(float)) {
                    result = XmlConvert.ToSingle(text);
                } else if (valueType == typeof(double)) {
                    result = XmlConvert.ToDouble(text);
                } else if (valueType == typeof(Float40)) {
                    result = (Float40)XmlConvert.ToDouble(text);
                } else if (valueType == typeof(int)) {
                    result = XmlConvert.ToInt32(text);
                } else if (valueType == typeof(bool)) {
                    result = XmlConvert.ToBoolean(text);
                } else if (valueType.IsEnum) {
                    result = Enum.Parse(valueType, text);
                } else {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Adjusts test signal output we have to force the unit for currents and positions.
        /// </summary>
        private void CorrectTestSignalUnit(ref ITamVariable<double> inputVar) {
            // Because && binds tighter than ||, the first branch applies to test generator
            // variables that have either a "V" unit under current supply or no unit at all.
            var supplyPoint = _method.Stimulus.SupplyPoint;
            var vi = inputVar.Info;
            var unit = vi.Unit.ToString();
            if (vi.Address.OriginalString.Contains("TestGenerator")) {
                if (unit == "V" && supplyPoint == StimulusSupplyPoint.Current || unit.Length == 0) {
                    string targetUnit;
                    switch (supplyPoint) {
                        case StimulusSupplyPoint.Voltage:
                            targetUnit = "V";
                            break;
                        case StimulusSupplyPoint.Current:
                            targetUnit = "A";
                            break;
                        default:
                            targetUnit = "SI";
                            break;
                    }
                    // The wrapper keeps the name and address and changes only the unit, so address
                    // comparisons (as in InitializeInput) still match.
                    inputVar = new TestSignalVariable(inputVar, targetUnit);
                    return;
                }
            }

            // Raw position units, either "u" or the unconverted axis position unit, are replaced
            // with the converted position unit when the two differ.
            if (unit == "u" || unit == Axis.GetPositionUnit(false)) {
                string targetUnit = Axis.GetPositionUnit(true);
                if (targetUnit != unit) {
                    inputVar = new TestSignalVariable(inputVar, targetUnit);
                }
            }
        }

        /// <summary>
        /// Depends on MeasuringPointVars, so it runs after InitializeMeasuringPoints. Its lookups
        /// dereference FindRegister(...).Key directly, so the stimulus and default-value locations
        /// must resolve.
        /// </summary>
        private void InitializeInput() {
            var stimulus = _method.Stimulus;
            switch (_method.Stimulus.SupplyPoint) {
                case StimulusSupplyPoint.Current:
                    AddToInput = true;
                    break;
                case StimulusSupplyPoint.Voltage:
                default:
                    AddToInput = false;
                    break;
            }

            var inputVar = FindRegister(stimulus.Location).Key.CreateVariable();
            CorrectTestSignalUnit(ref inputVar);
            // The stimulus default is converted to double with the invariant culture. The third
            // argument is the measuring point variable at the stimulus address, or null if the
            // stimulus is not measured.
            Stimulus = new StimulusInfo(
                inputVar.Info,
                Convert.ToDouble(
                    FindRegister(stimulus.DefaultValue).Key.ReadAsObject(),
                    CultureInfo.InvariantCulture
                ),
                MeasuringPointVars.FirstOrDefault(
                    (var) => var.Info.Address == inputVar.Info.Address
                )
            );
        }

        #endregion

        #region MeasurementMethod (XML-defined test setup) initialization

        /// <summary>
        /// Collects variables in method order but stops at the first point whose register cannot be
        /// found or whose conditions fail. Stopping rather than skipping keeps index i of
        /// MeasuringPointVars aligned with _method.MeasuringPoints[i], which InitializeRanges and
        /// the frequency response indices rely on.
        /// </summary>
        private void InitializeMeasuringPoints() {
            var pointVars = new List<ITamVariable>();
            foreach (var measuringPoint in _method.MeasuringPoints) {
                var location = FindRegister(measuringPoint.Location);
                var register = location.Key;
                if (register == null) {
                    // A register name is not found
                    break;
                }

                bool conditionsMet = true;
                foreach (var condition in measuringPoint.Conditions ?? Array.Empty<Condition>()) {
                    // Check condition
                    var leftRegister = FindRegister(new[] { condition.LeftComparand }).Key;
                    if (leftRegister != null) {
                        var leftValue = leftRegister.ReadAsObject();
                        // The right side is parsed into the left register's value type, so Equals
                        // and CompareTo compare values of the same type. Example: an int register
                        // reading 3 against the text "2" with "greater" gives 3.CompareTo(2) > 0,
                        // so the condition holds.
                        var rightValue = GetSourceValue(condition.RightComparand, leftRegister.ValueType);
                        var leftComparand = leftValue as IComparable;
                        switch (condition.Comparison) {
                            case ConditionComparison.greater:
                                if (leftComparand == null) { conditionsMet = false; }
                                if (leftComparand.CompareTo(rightValue) <= 0) {
                                    conditionsMet = false;
                                }
                                break;
                            case ConditionComparison.less:
                                if (leftComparand == null) { conditionsMet = false; }
                                if (leftComparand.CompareTo(rightValue) >= 0) {
                                    conditionsMet = false;
                                }
                                break;
                            case ConditionComparison.greaterOrEqual:
                                if (leftComparand == null) { conditionsMet = false; }
                                if (leftComparand.CompareTo(rightValue) < 0) {
                                    conditionsMet = false;
                                }
                                break;
                            case ConditionComparison.lessOrEqual:
                                if (leftComparand == null) { conditionsMet = false; }
                                if (leftComparand.CompareTo(rightValue) > 0) {
                                    conditionsMet = false;
                                }
                                break;
                            case ConditionComparison.equal:
                                if (!Equals(leftValue, rightValue)) {
                                    conditionsMet = false;
                                }
                                break;
                            default:    // "notEqual":
                                if (Equals(leftValue, rightValue)) {
                                    conditionsMet = false;
                                }
                                break;
                        }
                        if (!conditionsMet) { break; }
                    }
                }
                if (!conditionsMet) {
                    break;
                }

                var conversion = measuringPoint.Conversion;
                var conversionType = conversion?.ConverterType ?? ValueConversionConverterType.None;
                // location.Value is the index of the location that resolved. It selects which
                // TagIndex is passed on for encoder resolution lookups.
                int tagIndex = measuringPoint.Location[location.Value].TagIndex;
                pointVars.Add(CreateVariable(register, conversionType, tagIndex));
            }

            // MeasuringPoints exposes the Info of the same variables, in the same order.
            MeasuringPointVars = pointVars.AsReadOnly();
            MeasuringPoints = pointVars.Select(measuringPoint => measuringPoint.Info)
                .ToList()
                .AsReadOnly();
        }

        #endregion

        #region Parameters

        /// <summary>
        /// Runs last in the MeasurementMethod setter because it needs MeasuringPoints, the method's
        /// per-point settings and the frame timing.
        /// </summary>
        private void InitializeRanges() {
            var numberOfMeasuringPoints = MeasuringPointVars.Count;

            MinimumParameters = BodeParameters.GetMinimum(numberOfMeasuringPoints);

            DefaultParameters = new BodeParameters(numberOfMeasuringPoints);
            MaximumParameters = BodeParameters.GetMaximum(numberOfMeasuringPoints);

            // Frequency range.
            var defaultRange = DefaultParameters.FrequencyRange;
            var frequencyRange = _method.FrequencyRangeDefault;
            // The method's minimum frequency is used when it is specified; otherwise the library
            // default minimum is kept.
            double minimumFrequency = frequencyRange == null || !frequencyRange.MinSpecified ? defaultRange.Minimum : frequencyRange.Min;
            double maximumFrequency = GetMaximumFrequency();
            // Keeps the minimum below the computed maximum. Example: a maximum of 7680 Hz with a
            // configured minimum of 8000 Hz gives a minimum of 7679 Hz.
            if (minimumFrequency >= maximumFrequency) {
                minimumFrequency = maximumFrequency - 1;
            }
            DefaultParameters.FrequencyRange = new NationalInstruments.UI.Range(minimumFrequency, Math.Min(defaultRange.Maximum, maximumFrequency));
            // The upper bound for the frequency range is a band 1 Hz wide ending at the computed
            // maximum frequency.
            MaximumParameters.FrequencyRange = new NationalInstruments.UI.Range(maximumFrequency - 1, maximumFrequency);

            // Measuring points.
            for (int i = 0; i < numberOfMeasuringPoints; i++) {
                var vi = MeasuringPoints[i];
                double defaultValue;
                double maximum;
                // Defaults and limits are chosen by the measuring point's unit: currents,
                // voltages, the converted position unit, or any other unit.
                switch (vi.Unit.ToString()) {
                    case "A":
                        defaultValue = GetCurrentDefault();
                        maximum = GetCurrentUpperLimit();
                        break;
                    case "V":
                        defaultValue = GetVoltageDefault();
                        maximum = GetVoltageUpperLimit();
                        break;
                    case var unit when unit == Axis.GetPositionUnit(true):
                        defaultValue = GetPositionDefault();
                        maximum = MaximumPosition;
                        break;
                    default:
                        defaultValue = 1;
                        double maximumValue = 7.922816251426434E+28;
                        // For other units the bound is a large fixed value lowered by its own
                        // relative epsilon.
                        maximum = maximumValue - Scalar.RelativeEpsilon(maximumValue);
                        break;
                }
                DefaultParameters.SetMeasuringPointMaximum(i, defaultValue);
                // Indexes _method.MeasuringPoints by the kept point's position, which works
                // because InitializeMeasuringPoints only truncates the list.
                DefaultParameters.SetUseDefaultMaximumForIncrementCalculation(i, _method.MeasuringPoints[i].UseDefaultMaximumForIncrementCalculation);
                MaximumParameters.SetMeasuringPointMaximum(i, maximum);
            }
        }

        private void InitializePreparationRegisters() {
            var prepartions = _method.Preparations;
            if (prepartions == null) {
                // With no preparations the pairs become an empty collection, so Prepare and
                // WriteRegisters see nothing rather than null.
                _preparationRegisters = Array.Empty<DictionaryEntry>();
                return;
            }

            var preparationRegisters = new List<DictionaryEntry>(prepartions.Length);
            foreach (var preparation in prepartions) {
                var targetRegisters = FindRegisters(preparation.Target).ToArray();
                if (targetRegisters.Length == 0) { continue; }

                // The value is parsed for the type of the first resolved target. The same value is
                // then paired with every target of that preparation.
                var sourceValue = GetSourceValue(preparation.Source, targetRegisters[0].Key.ValueType);
                // Unparseable value types (GetSourceValue returning null) drop the whole
                // preparation.
                if (sourceValue == null) { continue; }

                preparationRegisters.AddRange(
                    targetRegisters.Select(targetRegister => new DictionaryEntry(targetRegister.Key, sourceValue))
                        .ToArray()
                );
            }
            _preparationRegisters = preparationRegisters;
        }

        private void InitializeFrequencyResponses() {
            // Responses that refer to a measuring point index past the kept points (for example
            // after InitializeMeasuringPoints stopped early) are left out.
            FrequencyResponses = new ReadOnlyCollection<FrequencyResponseInfo>(_method.FrequencyResponses
                .Where(
                    response =>
                        response.DenominatorIndex < MeasuringPointVars.Count &&
                        response.NumeratorIndex < MeasuringPointVars.Count
                )
                .Select(fr =>
                    new FrequencyResponseInfo(
                        MeasuringPointVars[fr.NumeratorIndex],
                        MeasuringPointVars[fr.DenominatorIndex],
                        fr.NumeratorIndex,
                        fr.DenominatorIndex,
                        fr.InvertSign,
                        fr.Name,
                        Color.FromName(fr.Color),
                        fr.LineWidth
                    )
                )
                .ToArray());
        }
        #endregion

        #region Conversions

        /// <summary>
        /// Base period divided by the cycle time, rounded, then divided by upsampling and truncated
        /// to ushort. Example: a 250 µs base period and a 62.5 µs cycle give 4; with upsampling 4
        /// the result is 1, and with upsampling 3 it is 1.33, truncated to 1.
        /// </summary>
        private ushort ComputeFrameCountResolution(PublishSpeed publishSpeed) {
            var upsampling = publishSpeed.Upsampling;
            return (ushort)(
                Math.Round(Axis.Drive.IsochronousBasePeriod.TotalSeconds / FrameCountPeriod)
                / upsampling
            );
        }

        /// <summary>
        /// Uses the position resolution register at tagIndex when present. Otherwise it divides the
        /// encoder pitch by 2^sub-resolution bits. Example: pitch 0.02 on TD-Bus (2 bits) gives
        /// 0.005; on TriaLink the divisor is 262144.
        /// </summary>
        private double ReadEncoderResolution(int tagIndex) {
            double positionResolution;
            List<IRegisterComponent> components = new List<IRegisterComponent>();
            Axis.Register.FindTaggedComponents("AxisParameters.PositionResolution", components);
            if (components.Count > tagIndex) {
                var register = (ITamReadonlyRegister<double>)components[tagIndex];
                positionResolution = register.Read();
            } else {
                // Without a position resolution register, compute it from the encoder pitch.
                Axis.Register.FindTaggedComponents("AxisParameters.EncoderPitch", components);
                var register = (ITamReadonlyRegister<float>)components[tagIndex];
                float encoderPitch = register.Read();
                positionResolution = encoderPitch / (1 << PositionCounterSubresolutionBitCount);
                // Outside TD-Bus the counter ignores encoder inversion, so the resolution is
                // negated here when the invert-direction register is set.
                if (!PositionCounterConsidersInvertedEncoderDirection) {
                    components.Clear();
                    Axis.Register.FindTaggedComponents("AxisParameters.EncoderInvertDirection", components);
                    if (components.Count > tagIndex) {
                        var invertDirection = (ITamReadonlyRegister<bool>)components[tagIndex];
                        if (invertDirection.Read()) {
                            positionResolution = -positionResolution;
                        }
                    }
                }
            }
            return positionResolution;
        }

        /// <summary>
        /// Builds a variable sampled at the current SamplingTime. Encoder counters are wrapped to
        /// scale counts by the resolution. Unsupported counter types and unknown converters are
        /// logged and fall back to the plain variable through goto case.
        /// </summary>
        private ITamVariable<double> CreateVariable(ITamReadonlyRegister register, ValueConversionConverterType converterType, int tagIndex) {
            var sampligTime = SamplingTime;
            ITamVariable<double> newVar;
            switch (converterType) {
                case ValueConversionConverterType.EncoderCounter:
                    var type = register.ValueType;
                    double positionResolution = ReadEncoderResolution(tagIndex);
                    if (type == typeof(int)) {
                        var counterVar = ((ITamReadonlyRegister<int>)register).CreateVariable(sampligTime);
                        newVar = new QuadEncoderCounterVariable(counterVar, positionResolution);
                    } else if (type == typeof(long)) {
                        var counterVar = ((ITamReadonlyRegister<long>)register).CreateVariable(sampligTime);
                        newVar = new LongEncoderCounterVariable(counterVar, positionResolution);
                    } else {
                        Log.Warn("EncoderCounter conversion not possible with {0} values and thus ignored.", type.Name);
                        goto case ValueConversionConverterType.None;
                    }
                    break;
                case ValueConversionConverterType.None:
                    newVar = register.CreateVariable(sampligTime);
                    break;
                default:
                    Log.Warn("{0} conversion not defined and thus ignored.", converterType);
                    goto case ValueConversionConverterType.None;
            }

            // Applied to every measuring point, so position and test generator units are corrected
            // in the same way as for the stimulus.
            CorrectTestSignalUnit(ref newVar);
            return newVar;
        }

        #endregion

        #region Communication

        /// <summary>
        /// Pending requests, aborted when the requests are aborted while still pending.
        /// </summary>
        private readonly ICollection<TamRequest> _pendingRequests = new List<TamRequest>();

        /// <summary>
        /// The request is listed during the wait so that AbortRequests can interrupt it. The wait
        /// itself has no timeout.
        /// </summary>
        private void WaitForRequest(TamRequest request) {
            lock (_pendingRequests) {
                _pendingRequests.Add(request);
            }

            request.WaitForSuccess(Timeout.InfiniteTimeSpan);

            lock (_pendingRequests) {
                _pendingRequests.Remove(request);
            }
        }

        /// <summary>
        /// The drive is made operational before the enable command. This object observes drive
        /// state only while the request is pending, and the finally block removes it even when the
        /// request fails.
        /// </summary>
        private void EnableAxis() {
            var drive = Axis.Drive;
            drive.SetOperational();

            drive.AddStateObserver(this);
            try {
                WaitForRequest(Axis.Control(AxisControlCommands.OperationEnable));
            } finally {
                drive.RemoveStateObserver(this);
            }
        }

        /// <summary>
        /// Reverse order to EnableAxis: the axis control command is cleared first, and only
        /// afterwards is the drive set back to ready-to-switch-on.
        /// </summary>
        private void DisableAxis() {
            var drive = Axis.Drive;
            drive.AddStateObserver(this);
            try {
                WaitForRequest(Axis.Control(AxisControlCommands.None));
            } finally {
                drive.RemoveStateObserver(this);
            }
            Axis.Drive.SetReadyToSwitchOn();
        }

        /// <summary>
        /// Writes every pair first and then commits all written registers in one Commit call. Float
        /// and double registers accept either float or double values; int and bool registers need
        /// exactly that boxed type. Pairs with a null key are skipped.
        /// </summary>
        private static void WriteRegisters(ICollection<DictionaryEntry> registerValuePairs) {
            ArrayList componentsToCommit = new ArrayList(registerValuePairs.Count);
            foreach (var pair in registerValuePairs) {
                if (pair.Key is ITamRegister<float> registerFloat) {
                    componentsToCommit.Add(registerFloat);
                    if (!(pair.Value is float) && !(pair.Value is double)) {
                        throw new BodeException("Register " + registerFloat.Address + " must be paired with a float value");
                    }
                    registerFloat.Write(Convert.ToSingle(pair.Value, CultureInfo.InvariantCulture));
                } else if (pair.Key is ITamRegister<double> registerDouble) {
                    componentsToCommit.Add(registerDouble);
                    if (!(pair.Value is float) && !(pair.Value is double)) {
                        throw new BodeException("Register " + registerDouble.Address + " must be paired with a floating point value");
                    }
                    registerDouble.Write(((IConvertible)pair.Value).ToDouble(CultureInfo.InvariantCulture));
                } else if (pair.Key is ITamRegister<int> registerInt) {
                    componentsToCommit.Add(registerInt);
                    if (!(pair.Value is int)) {
                        throw new BodeException("Register " + registerInt.Address + " must be paired with an int value");
                    }
                    registerInt.Write((int)pair.Value);
                } else if (pair.Key is ITamRegister<bool> registerBool) {
                    componentsToCommit.Add(registerBool);
                    if (!(pair.Value is bool)) {
                        throw new BodeException("Register " + registerBool.Address + " must be paired with a bool value");
                    }
                    registerBool.Write((bool)pair.Value);
                } else if (pair.Key != null) {
                    throw new BodeException("Register to write must be ITamRegister<float>, TamRegister<int>, or TamRegister<bool>, not " + pair.Key);
                }
            }

            Melbenex.Tam.Registers.RegisterComponent.Commit(componentsToCommit);
        }

        /// <summary>
        /// Reports an error when either a device error is present or any axis error bit is set.
        /// </summary>
        private bool GetHasError() {
            return Axis.Drive.ReadDeviceError() != DeviceErrorIdentification.NoError || (uint)Axis.ReadAxisError() != 0;
        }

        /// <summary>
        /// Upsampling is the base period divided by the fast task period (250 µs / 62.5 µs = 4).
        /// The requested speed is lowered step by step until PublishSpeed supports the combination.
        /// </summary>
        internal PublishSpeed ComputePublishSpeed() {
            var drive = Axis.Drive;
            var iscoTime = drive.IsochronousBasePeriod.Ticks;
            var rate = Speed;
            int upsampling = (int)(iscoTime / drive.FastTaskPeriod.Ticks);
            PublishSpeed result;
            while ((result = PublishSpeed.Create(upsampling, rate)) == PublishSpeed.Unsupported) {
                rate--;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Sets the measurement method. For internal use only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MeasurementMethod MeasurementMethod {
            get => _method;
            // The order matters: measuring points first, then the stimulus (which looks up
            // measuring points), preparations, frequency responses and ranges. Assigning null only
            // clears _method and leaves the derived collections as they were.
            set {
                _method = value;
                if (value != null) {
                    InitializeMeasuringPoints();
                    InitializeInput();
                    InitializePreparationRegisters();
                    InitializeFrequencyResponses();
                    InitializeRanges();
                }
            }
        }

        #region IBodeAxis books

        /// <summary>
        /// Gets all distinct measuring points.
        /// </summary>
        public IReadOnlyList<IVariableInfo> MeasuringPoints { get; private set; }

        /// <summary>
        /// Gets the frequency responses to be computed.
        /// </summary>
        public IReadOnlyList<FrequencyResponseInfo> FrequencyResponses { get; private set; }

        /// <summary>
        /// Gets the test signal description.
        /// </summary>
        public StimulusInfo Stimulus { get; private set; }

        /// <summary>
        /// Gets the frame count resolution.
        /// </summary>
        public ushort FrameCountResolution {
            // Recomputed on every read from the current drive periods and speed, so there is no
            // cache to invalidate.
            get {
                var publishSpeed = ComputePublishSpeed();
                return ComputeFrameCountResolution(publishSpeed);
            }
        }

        /// <summary>
        /// Gets the sampling time, e.g. 50us.
        /// </summary>
        public TimeSpan SamplingTime {
            get {
                var publishSpeed = ComputePublishSpeed();
                // Base period divided by upsampling, for example 250 µs / 4 = 62.5 µs.
                return TimeSpan.FromTicks(Axis.Drive.IsochronousBasePeriod.Ticks / publishSpeed.Upsampling);
            }
        }

        /// <summary>
        /// Gets the frame count period in seconds.
        /// </summary>
        public float FrameCountPeriod { get; }

        #endregion

        #region IBodeDrive ports

        /// <summary>
        /// Gets the default parameters. No null value!
        /// </summary>
        public BodeParameters DefaultParameters { get; private set; }

        /// <summary>
        /// Gets the maximum parameters. No null value!
        /// </summary>
        public BodeParameters MaximumParameters { get; private set; }

        /// <summary>
        /// Gets the minimum parameters. No null value!
        /// </summary>
        public BodeParameters MinimumParameters { get; private set; }

        /// <summary>
        /// Gets a short characteristics label.
        /// </summary>
        public object ShortCharacteristics => Axis.ShortDescriptionOrName;

        /// <summary>
        /// Gets a long characteristics label.
        /// </summary>
        public object LongCharacteristics {
            get {
                var station = Axis.Drive.Station;
                var slogan = Axis.ShortDescriptionOrName;
                // Combines the axis label, the station product info and the hardware serial number
                // into a single string.
                return slogan + " " + station.ProductInfo + " s/n " + station.HardwareSerialNumber;
            }
        }

        /// <summary>
        /// Prepares the device for a series of measurements.
        /// </summary>
        public void Prepare() {
            // Runs only once until Tidy. Measuring points are rebuilt first, so that register
            // changes are not made on a configuration failure.
            if (!_prepared) {
                try {
                    InitializeMeasuringPoints();
                } catch (TimeoutException e) {
                    throw new BodeException("Failed to initialize measurement.", e);
                }

                // Register initialization
                if (!_backedUp) {
                    // Backups are taken only while _backedUp is false. A later Prepare therefore
                    // never overwrites the originals with values that an earlier Prepare already
                    // changed.
                    _backedUpPreparationRegisters.Clear();

                    foreach (DictionaryEntry registerValuePair in _preparationRegisters) {
                        if (registerValuePair.Key is ITamRegister<float> registerFloat) {
                            try {
                                _backedUpPreparationRegisters[registerFloat] = registerFloat.Read();
                            } catch (TimeoutException e) {
                                throw new BodeException("Could not read preparation register.", e);
                            }
                        } else if (registerValuePair.Key is ITamRegister<double> registerDouble) {
                            try {
                                _backedUpPreparationRegisters[registerDouble] = registerDouble.Read();
                            } catch (TimeoutException e) {
                                throw new BodeException("Could not read preparation register.", e);
                            }
                        } else if (registerValuePair.Key is ITamRegister<int> registerInt) {
                            try {
                                _backedUpPreparationRegisters[registerInt] = registerInt.Read();
                            } catch (TimeoutException e) {
                                throw new BodeException("Could not read preparation register.", e);
                            }
                        } else if (registerValuePair.Key is ITamRegister<bool> registerBool) {
                            try {
                                _backedUpPreparationRegisters[registerBool] = registerBool.Read();
                            } catch (TimeoutException e) {
                                throw new BodeException("Could not read preparation register.", e);
                            }
                        } else if (registerValuePair.Key != null) {
                            throw new BodeException(
                                string.Format(CultureInfo.InvariantCulture,
                                    "Preparation register {0} must be of type float, int, bool", registerValuePair.Key));
                        }
                    }

                    _backedUp = true;
                }

                AxisState state;
                try {
                    // Only a disabled axis is enabled here. Ready, standstill and standby axes are
                    // used as they are, and any other state is rejected.
                    state = Axis.ReadAxisState();
                } catch (TimeoutException e) {
                    throw new BodeException("Failed to read axis state.", e);
                }
                switch (state) {
                    case AxisState.Disabled:
                        try {
                            EnableAxis();
                        } catch (TamException e) {
                            _prepared = false;
                            // Tidy restores the backed-up registers (because _backedUp is already
                            // true) before the enable failure is reported.
                            Tidy();
                            throw new BodeException("Failed to enable the axis.", e);
                        }
                        _enabledByBode = true;
                        break;
                    case AxisState.Ready:
                    case AxisState.Standstill:
                    case AxisState.Standby:
                        break;
                    default:
                        throw new BodeException(FormattableString.Invariant($"Bode is not supported with {state} axis."));
                }

                _prepared = true;

                if (_prepared) {
                    // Has to be done this late to not undo the register changes on a configuration exception.
                    try {
                        // Preparation values are written only after the state checks have passed.
                        // A failure in those checks therefore leaves the registers untouched,
                        // apart from what the backup read.
                        WriteRegisters(_preparationRegisters);
                    } catch (TimeoutException e) {
                        throw new BodeException("Failed to write the preparation registers.", e);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an acquisition over the kept measuring point variables and exposes them as double
        /// variables.
        /// </summary>
        public IAcquisition<IVariable<double>> CreateAcquisition() =>
            TamAcquisition.Create(MeasuringPointVars.ToArray()).Cast<ITamVariable, IVariable<double>>();

        /// <summary>
        /// Creates a test signal emitter.
        /// </summary>
        public ITestSignalEmitter CreateTestSignalEmitter() {
            return TestSignalEmitter.Create(this);
        }

        /// <summary>
        /// Throws an exceptions of the device is in an erroneous state.
        /// </summary>
        public void ThrowError(string errorMessage, Exception innerException) {
            // Timeouts while reading error state are reported with the caller's inner exception,
            // not the timeout itself.
            bool hasError;
            try {
                hasError = GetHasError();
            } catch (TimeoutException) {
                throw new BodeException("Bode measurement interrupted due to a timeout.", innerException);
            }

            if (hasError) {
                var axis = Axis;
                AxisErrorIdentification axisError;
                try {
                    axisError = axis.ReadAxisError();
                } catch (TimeoutException) {
                    throw new BodeException("Bode measurement interrupted due to a timeout.", innerException);
                }
                // The axis error is named when there is one; otherwise the device error is named.
                string baseErrorMessage = "The axis went into erroneous state " + (axisError != AxisErrorIdentification.NoError
                    ? axisError.ToString()
                    : axis.Drive.ReadDeviceError().ToString()) + ".";
                if (!string.IsNullOrEmpty(errorMessage)) {
                    throw new BodeException(baseErrorMessage + " Subsequent error: " + errorMessage, innerException, true);
                } else {
                    throw new BodeException(baseErrorMessage, null, true);
                }
            }

            // Without a device error, only a non-empty message causes a throw, and it is logged
            // first. An empty message and no error return normally.
            if (!string.IsNullOrEmpty(errorMessage)) {
                var exception = new BodeException(errorMessage, innerException);
                Log.Complain(exception);
                throw exception;
            }
        }

        /// <summary>
        /// Disables the test signal emission, restores introduced register changes, and switches the axis off if necessary.
        /// </summary>
        public void Tidy() {
            // Each flag is cleared only after its step succeeds, so a Tidy that threw can be
            // called again to retry the remaining work.
            if (_prepared) {
                if (_enabledByBode) {
                    try {
                        DisableAxis();
                    } catch (TamException e) {
                        throw new BodeException("Failed to disable the axis.", e);
                    }
                    _enabledByBode = false;
                }
                _prepared = false;
            }
            if (_backedUp) {
                try {
                    // Writes the original values captured by Prepare through the same type-checked
                    // path used for the preparation values.
                    WriteRegisters(_backedUpPreparationRegisters.Cast<DictionaryEntry>().ToArray());
                } catch (TimeoutException e) {
                    throw new BodeException("Failed to restore registers.", e);
                }
                _backedUp = false;
            }
        }

        public void Sleep(TimeSpan duration) {
            TamLink link = Axis.Drive.Station.Link;
            var start = link.CurrentTime;
            // Converts the requested duration into link clock ticks. For example, 10 ms at a 1 ms
            // tick period is 10 ticks.
            long sleepTimeLink = duration.Ticks / link.TickPeriod.Ticks;
            // The wall-clock sleep sets a lower bound. The loop then yields until the drive link
            // clock has advanced by the same amount.
            Thread.Sleep(duration); // Wait at least this long.
                                    // Spin until we really are the after the requested wait time (i.e. synced with the drive clock):
            while (link.CurrentTime - start < sleepTimeLink) {
                Thread.Sleep(0);
            }
        }

        /// <summary>
        /// Runs under the same lock as WaitForRequest, so the list is not changed while the
        /// requests are being aborted.
        /// </summary>
        void IBodeAxis.AbortRequests() {
            lock (_pendingRequests) {
                foreach (var request in _pendingRequests) {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// Uses ShortDescription, unlike ShortCharacteristics, which falls back to the name.
        /// </summary>
        public override string ToString() => Axis.ShortDescription;

        #endregion

        /// <summary>
        /// Wraps a test signal or measuring point variable to replace only its unit. Every other
        /// member forwards to the wrapped variable, so sampling and raw data assignment behave
        /// exactly as before.
        /// </summary>
        private sealed class TestSignalVariable: ITamVariable<double> {
            private readonly ITamVariable<double> _var;

            public TestSignalVariable(ITamVariable<double> testSignalVar, string unit) {
                _var = testSignalVar;
                // The address is copied from the wrapped variable, which lets Stimulus be matched
                // to a measuring point by address.
                Info = new VariableInfo(
                    _var.Info.Name,
                    unit,
                    _var.Info.Address
                );
            }
            public IVariableInfo Info { get; }

            #region IVariable<double> forward
            ISubscribable ITamVariable.Source => ((ITamVariable)_var).Source;

            bool ITamVariable.ShrinkFloat40 => ((ITamVariable)_var).ShrinkFloat40;

            TimeSpan ITamVariable.DesiredSamplingTime => ((ITamVariable)_var).DesiredSamplingTime;

            bool ISegmentedVariable<IVariableSegment<double>>.IsRegular => ((ISegmentedVariable<IVariableSegment<double>>)_var).IsRegular;

            IEnumerable<IVariableSegment<double>> ISegmentedVariable<IVariableSegment<double>>.Segments => ((ISegmentedVariable<IVariableSegment<double>>)_var).Segments;

            TimeSpan IVariableSegment.SamplingTime => ((IVariableSegment)_var).SamplingTime;

            DateTime IVariableSegment.StartTime => ((IVariableSegment)_var).StartTime;

            public int Count => ((IVariableSegment<double>)_var).Count;

            void ITamVariable.AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) {
                ((ITamVariable)_var).AssignRawVariable(rawVariable, valueIndex);
            }

            void ITamVariable.AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) {
                ((ITamVariable)_var).AssignRawVariableHigh(rawVariableHigh);
            }

            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<double>)_var).GetEnumerator();

            IEnumerator<double> IEnumerable<double>.GetEnumerator() => ((IEnumerable<double>)_var).GetEnumerator();
            #endregion
        }
    }
}
