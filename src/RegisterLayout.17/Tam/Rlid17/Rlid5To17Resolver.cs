#pragma warning disable 0618, 1591, 0169

[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Rlid17
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Registers.Configuration.Resolving;
    
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class Rlid5To17Resolver : RegisterResolver
    {
        private static Rlid5To17Resolver instance;
    
        internal static Rlid5To17Resolver Instance {
            get {
                lock (typeof(Rlid5To17Resolver)) {
                    if (instance == null) {
                        instance = new Rlid5To17FullResolver();
                    }
                    return instance;
                }
            }
        }
    
        internal Rlid5To17Resolver() : base("Upgrade from old to new double axis layout.", 5U, 17U, new RegisterUpdateGroup[] {
                    new RegisterUpdateGroup("Parameters moved from general into axis configuration", "", new RegisterUpdate[] {
                                new RegisterReplacement("Axes[0]/Parameters/Environment/ModulationMethod", typeof(VectorModulationType), "-", "Modulation method for SpaceVectorModulation and PulseWidthModulation", "General/Parameters/ModulationMethod", 1, 0, "", false, "", "", true),
                                new RegisterReplacement("Axes[0]/Parameters/Environment/EconomicModulation", typeof(System.Boolean), "-", "Needs less switching cycles if economic modulation is activated", "General/Parameters/EconomicModulation", 1, 0, "", false, "", "", true),
                                new RegisterReplacement("Axes[1]/Parameters/Environment/ModulationMethod", typeof(VectorModulationType), "-", "Modulation method for SpaceVectorModulation and PulseWidthModulation", "General/Parameters/ModulationMethod", 1, 0, "", false),
                                new RegisterReplacement("Axes[1]/Parameters/Environment/EconomicModulation", typeof(System.Boolean), "-", "Needs less switching cycles if economic modulation is activated", "General/Parameters/EconomicModulation", 1, 0, "", false)}),
                    new RegisterUpdateGroup("Removed registers", "", new RegisterUpdate[] {
                                new RegisterDeletion("General/Parameters/CommonVoltage", ""),
                                new RegisterDeletion("Axes[0]/Parameters/PositionController/Tdelay", ""),
                                new RegisterDeletion("Axes[1]/Parameters/PositionController/Tdelay", ""),
                                new RegisterDeletion("Axes[0]/Signals/General/OffsetCommutationAngleEncoderAngle", ""),
                                new RegisterDeletion("Axes[1]/Signals/General/OffsetCommutationAngleEncoderAngle", "")}),
                    new RegisterUpdateGroup("Parameters changed from single to double precision floating point.", "", new RegisterUpdate[] {
                                new RegisterReplacement("Axes[0]/Parameters/Environment/EncoderPitch", typeof(double), "m/inc or rad/inc", "Pitch of the position measurement encoder", "Axes[0]/Parameters/Environment/EncoderPitch", 1, 0, "Warning: Single floating point precision retained.", true, "System", ""),
                                new RegisterReplacement("Axes[1]/Parameters/Environment/EncoderPitch", typeof(double), "m/inc or rad/inc", "Pitch of the position measurement encoder", "Axes[1]/Parameters/Environment/EncoderPitch", 1, 0, "Warning: Single floating point precision retained.", true, "System", ""),
                                new RegisterReplacement("Axes[0]/Parameters/Environment/ReferencePosition", typeof(double), "m or rad", "Absolute position of reference mark to set during homing", "Axes[0]/Parameters/Environment/ReferencePosition", 1, 0, "", true, "System", ""),
                                new RegisterReplacement("Axes[1]/Parameters/Environment/ReferencePosition", typeof(double), "m or rad", "Absolute position of reference mark to set during homing", "Axes[1]/Parameters/Environment/ReferencePosition", 1, 0, "", true, "System", ""),
                                new RegisterReplacement("Axes[0]/Parameters/PathPlanner/ModuloPositionMinimum", typeof(double), "m or rad", "Minimal position used for modulo position", "Axes[0]/Parameters/PathPlanner/ModuloPositionMinimum", 1, 0, "", true, "System", ""),
                                new RegisterReplacement("Axes[1]/Parameters/PathPlanner/ModuloPositionMinimum", typeof(double), "m or rad", "Minimal position used for modulo position", "Axes[1]/Parameters/PathPlanner/ModuloPositionMinimum", 1, 0, "", true, "System", ""),
                                new RegisterReplacement("Axes[0]/Parameters/PathPlanner/ModuloPositionMaximum", typeof(double), "m or rad", "Maximal position used for modulo position", "Axes[0]/Parameters/PathPlanner/ModuloPositionMaximum", 1, 0, "", true, "System", ""),
                                new RegisterReplacement("Axes[1]/Parameters/PathPlanner/ModuloPositionMaximum", typeof(double), "m or rad", "Maximal position used for modulo position", "Axes[1]/Parameters/PathPlanner/ModuloPositionMaximum", 1, 0, "", true, "System", "")}),
                    new RegisterUpdateGroup("Current controller D and Q no longer parametrized individually", "", new RegisterUpdate[] {
                                new RegisterReplacement("Axes[0]/Parameters/CurrentController/Kr", typeof(float), "V/A", "Gain of the current PI controller channel D and Q", "Axes[0]/Parameters/CurrentController/KrQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[1]/Parameters/CurrentController/Kr", typeof(float), "V/A", "Gain of the current PI controller channel D and Q", "Axes[1]/Parameters/CurrentController/KrQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[0]/Parameters/CurrentController/Tn", typeof(float), "s", "Integrator time constant of current PI controller channel D and Q", "Axes[0]/Parameters/CurrentController/TnQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[1]/Parameters/CurrentController/Tn", typeof(float), "s", "Integrator time constant of current PI controller channel D and Q", "Axes[1]/Parameters/CurrentController/TnQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[0]/Parameters/CurrentController/CurrentErrorLimit", typeof(float), "A", "Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q", "Axes[0]/Parameters/CurrentController/CurrentErrorLimitQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[1]/Parameters/CurrentController/CurrentErrorLimit", typeof(float), "A", "Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q", "Axes[1]/Parameters/CurrentController/CurrentErrorLimitQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[0]/Parameters/CurrentController/IntegratorOutputLimit", typeof(float), "V", "Error Limit of integrator output (anti windup) of current PI controller channel D and Q", "Axes[0]/Parameters/CurrentController/IntegratorOutputLimitQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[1]/Parameters/CurrentController/IntegratorOutputLimit", typeof(float), "V", "Error Limit of integrator output (anti windup) of current PI controller channel D and Q", "Axes[1]/Parameters/CurrentController/IntegratorOutputLimitQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[0]/Parameters/CurrentController/OutputLimit", typeof(float), "V", "Limitation of the current controller output channel D and Q", "Axes[0]/Parameters/CurrentController/OutputLimitQ", 1, 0, "", false),
                                new RegisterReplacement("Axes[1]/Parameters/CurrentController/OutputLimit", typeof(float), "V", "Limitation of the current controller output channel D and Q", "Axes[1]/Parameters/CurrentController/OutputLimitQ", 1, 0, "", false),
                                new RegisterDeletion("Axes[0]/Parameters/CurrentController/KrD", ""),
                                new RegisterDeletion("Axes[1]/Parameters/CurrentController/KrD", ""),
                                new RegisterDeletion("Axes[0]/Parameters/CurrentController/TnD", ""),
                                new RegisterDeletion("Axes[1]/Parameters/CurrentController/TnD", ""),
                                new RegisterDeletion("Axes[0]/Parameters/CurrentController/CurrentErrorLimitD", ""),
                                new RegisterDeletion("Axes[1]/Parameters/CurrentController/CurrentErrorLimitD", ""),
                                new RegisterDeletion("Axes[0]/Parameters/CurrentController/IntegratorOutputLimitD", ""),
                                new RegisterDeletion("Axes[1]/Parameters/CurrentController/IntegratorOutputLimitD", ""),
                                new RegisterDeletion("Axes[0]/Parameters/CurrentController/OutputLimitD", ""),
                                new RegisterDeletion("Axes[1]/Parameters/CurrentController/OutputLimitD", "")})})
        {
        }
    }
}
namespace Melbenex.Tam.Registers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using Melbenex.Configuration;
    using Melbenex.Configuration.Resolving;
    using Melbenex.Tam;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Registers.Configuration;
    using Melbenex.Tam.Registers.Configuration.Resolving;
    using Melbenex.Tam.Rlid17;
    using Melbenex.TriaLink;
    
    
    internal class RegisterLayoutFactory : IRegisterLayoutFactory
    {
    
        static RegisterLayoutFactory() {
            ConfigurationResolver.Register(new MbcFixer());
        }
    
        public RegisterComposite CreateRegisterLayout(ITamDevice device) {
            if (device == null) {
                throw new ArgumentNullException("device");
            }
            return new Melbenex.Tam.Rlid17.Register(device);
        }
    
        public RegisterResolver GetResolverToRlid(uint rlid) {
            RegisterResolver result = null;
            if (rlid == 17) {
                result = Melbenex.Tam.Rlid17.Rlid5To17Resolver.Instance;
            }
            return result;
        }
    }
    
    internal sealed class MbcFixer : IResolver
    {
    
        private void FixMotorBaseConfiguration(TamDeviceConfiguration configuration) {
            var stationConfiguration = (TamStationConfiguration)configuration.Parent;
            var motorBaseConfiguration = stationConfiguration.MotorBaseConfiguration;
            if (motorBaseConfiguration != "Unknown") {
                Melbenex.TriaLink.MotorBaseConfiguration configuredMotor;
                try {
                    configuredMotor = (Melbenex.TriaLink.MotorBaseConfiguration)Enum.Parse(typeof(Melbenex.TriaLink.MotorBaseConfiguration), motorBaseConfiguration);
                }
                catch (ArgumentException) {
                    return;
                }
                stationConfiguration.MotorBaseConfiguration = "Unknown";
                Rlid17.MotorBaseConfiguration axisConfiguredMotor;
                switch (configuredMotor) {
                    case Melbenex.TriaLink.MotorBaseConfiguration.OneBrushDCMotor:
                    case Melbenex.TriaLink.MotorBaseConfiguration.TwoBrushDCMotors:
                        axisConfiguredMotor = Rlid17.MotorBaseConfiguration.DCMotor;
                        break;
                    case Melbenex.TriaLink.MotorBaseConfiguration.OneSynchronousACMotor:
                        axisConfiguredMotor = Rlid17.MotorBaseConfiguration.SynchronousACMotor;
                        break;
                    case Melbenex.TriaLink.MotorBaseConfiguration.OneSynchronousTwoPhaseACMotor:
                        axisConfiguredMotor = Rlid17.MotorBaseConfiguration.SynchronousTwoPhaseACMotor;
                        break;
                    case Melbenex.TriaLink.MotorBaseConfiguration.OneAsynchronousACMotor:
                        axisConfiguredMotor = Rlid17.MotorBaseConfiguration.AsynchronousACMotor;
                        break;
                    case Melbenex.TriaLink.MotorBaseConfiguration.OneAsynchronousTwoPhaseACMotor:
                        axisConfiguredMotor = Rlid17.MotorBaseConfiguration.AsynchronousTwoPhaseACMotor;
                        break;
                    default:
                        axisConfiguredMotor = Rlid17.MotorBaseConfiguration.NoMotor;
                        break;
                }
                Trace.WriteLine("MotorBaseConfiguration got an axis specific register.", "Resolve");
                configuration.Registers.Add(new RegisterComponentConfiguration {
                    PersistedAddress = "Axes[0]/Parameters/Environment/MotorBaseConfiguration",
                    Type = "MotorBaseConfiguration",
                    Value = axisConfiguredMotor.ToString()
                });
                configuration.Registers.Add(new RegisterComponentConfiguration {
                    PersistedAddress = "Axes[1]/Parameters/Environment/MotorBaseConfiguration",
                    Type = "MotorBaseConfiguration",
                    Value = axisConfiguredMotor.ToString()
                });
            }
        }
    
        public IEnumerable SupportedCodes {
            get {
                yield return unchecked((MismatchCode)(-539077555));
            }
        }
    
        public bool Resolve(Melbenex.Configuration.MatchException mismatch) {
            var configuration = mismatch.Configuration as TamStationConfiguration;
            if (configuration != null) {
                foreach (var result in configuration.Children) {
                    FixMotorBaseConfiguration(result);
                }
                return true;
            }
            return false;
        }
    }
    
    internal sealed class Rlid5To17FullResolver : Rlid5To17Resolver
    {
    
        private static void FixEncoder(RegisterCompositeConfiguration registers) {
            // Resolve EncoderType and EncoderInvertDirection
            for (var axisIndex = 0; axisIndex < 2; axisIndex++) {
                var type = registers.Children.FirstOrDefault(config => (config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/Environment/EncoderType"));
                if (type != null) {
                    switch (type.Value) {
                        case "NoEncoder":
                            // param renamed from NoEncoder to None
                            type.Value = "None";
                            break;
                        case "Digital1":
                            // renamed from Digital1 to Digital
                            Trace.WriteLine("Adjusted EncoderType from Digital1 to Digital.", "Resolve");
                            type.Value = "Digital";
                            // toggle the encoder direction inversion
                            var invert = registers.Children.FirstOrDefault(config => (config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/Environment/EncoderInvertDirection"));
                            if (invert != null) {
                                Trace.WriteLine("Toggled EncoderInvertDirection.", "Resolve");
                                if (invert.Value == "False") {
                                    invert.Value = "True";
                                } else {
                                    invert.Value = "False";
                                }
                            }
                            break;
                    }
                }
            }
        }
    
        public override void Resolve(TamDeviceConfiguration configuration) {
            base.Resolve(configuration);
            FixEncoder(configuration.Registers);
        }
    }
}

#pragma warning restore 0618, 1591, 0169
