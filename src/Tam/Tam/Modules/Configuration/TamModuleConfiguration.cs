/*
 * Matches a serialized TAM module configuration against a device and builds the module it
 * describes. Match(device, ...) looks up a compatible module by the stored type name in
 * ModuleManager. If none is found, it loads the assembly named after the first comma and searches
 * once more. It then runs the base match and a device compatibility check. The fields it sets are
 * later read by InstantiateComponent and Apply, so Match(device, ...) has to run first. Check and
 * Match(ModuleComponent, ...) compare an existing component's module type with ModuleType.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Modules.Configuration {
    /// <summary>
    /// Supports the serialization of a TAM module component, for
    /// configuration purposes.
    /// </summary>
    [XmlType(TypeName="TamModule")]
    public class TamModuleConfiguration : ModuleComponentConfiguration {

        /// <summary>
        /// Set only by Match(device, ...); InstantiateComponent reads it, so it is null until a
        /// match has run.
        /// </summary>
        ITamDevice _parentDevice;
        /// <summary>
        /// Stays null when no module was found; Apply throws in that case and InstantiateComponent
        /// needs it to create the module.
        /// </summary>
        TamModuleInfo _moduleInfo;

        internal TamModuleConfiguration(TamDeviceConfiguration parent, TamModule configuredModule, TamSerializer serializer)
          : base(parent, configuredModule, serializer) {
          if (configuredModule == null) { throw new ArgumentNullException("configuredModule"); }
          if (serializer == null) { throw new ArgumentNullException("serializer"); }
          // Stores the full assembly-qualified name, including version and public key token, so
          // later lookups can compare either exactly or by type and assembly name only.
          ModuleType = configuredModule.Info.ModuleComponentType.AssemblyQualifiedName;
        }

        /// <summary>
        /// Creates a <see cref="TamModuleConfiguration"/> instance. This
        /// parameterless constructor is required for serialization.
        /// </summary>
        public TamModuleConfiguration() {}

        internal TamModule TargetModule => TargetNode as TamModule;

        /// <summary>
        /// Expected assembly qualified module type.
        /// </summary>
        [XmlAttribute(AttributeName="TamModuleType")]
        public string ModuleType {get; set;}

        /// <summary>
        /// Refreshes the module manager first and records its exceptions as warnings, not
        /// mismatches. Returns the first module compatible with the device whose type name matches,
        /// or null.
        /// </summary>
        TamModuleInfo FindModuleInfo(ITamDevice device, string moduleTypeName, bool matchAssemblyQualifiedName, MatchResult resultAccumulator) {
            TamModuleInfo result = null;
            var instance = ModuleManager.Instance;
            var exceptions = instance.Refresh();
            resultAccumulator.AddWarnings(exceptions);
            foreach (var moduleInfo in instance.GetCompatibleModules(device)) {
                if (ModuleTypeNamesEquals(moduleInfo, moduleTypeName, matchAssemblyQualifiedName)) {
                    result = moduleInfo;
                    break;
                }
            }
            return result;
        }

        static bool ModuleTypeNamesEquals(TamModuleInfo first, string second, bool matchAssemblyQualifiedName) {
            var result = second != null
                && (matchAssemblyQualifiedName
                    ? first.ModuleComponentType.AssemblyQualifiedName.Equals(second, StringComparison.InvariantCulture)
                    : second.StartsWith(first.ModuleComponentType.FullName + ", " + first.ModuleComponentType.Assembly.GetName().Name, true, CultureInfo.InvariantCulture));
            return result;
        }

        internal override void Match(ITamDevice device, MatchResult resultAccumulator) {
          if (resultAccumulator == null) { throw new ArgumentNullException("resultAccumulator"); }
          // The device is kept for InstantiateComponent, which creates or reuses the module on
          // this device.
          _parentDevice = device ?? throw new ArgumentNullException("device");
      
            _moduleInfo = FindModuleInfo(
                device,
                ModuleType,
                Properties.Settings.Instance.ConfigurationMatchesAssemblyVersions,
                resultAccumulator);
            // When no module info is found, the assembly named in ModuleType is loaded,
            // followed by a second search.
            if (_moduleInfo == null && ModuleType != null) {
                var commaIndex = ModuleType.IndexOf(',');
                if (commaIndex == -1) {
                    resultAccumulator.Add(new TamConfigurationMatchException(
                        "Module type description illegal: expected assembly qualified name.",
                        MismatchCode.IllegalModuleType, this, device));
                } else {
                    var assemblyName = new AssemblyName(ModuleType.Substring(commaIndex + 1));
                    if (!Properties.Settings.Instance.ConfigurationMatchesAssemblyVersions) {
                        var version = assemblyName.Version;
                        if (version != null) {
                            // Retain major and minor version.
                            assemblyName.Version = new Version(version.Major, version.Minor);
                        }
                    }
                    // Each non-null item returned by Load is reported as a separate module load
                    // failure.
                    var loadedAssemblies = ModuleManager.Instance.Load(assemblyName);
                    foreach (var item in loadedAssemblies) {
                        if (item != null) {
                            resultAccumulator.Add(
                                new TamConfigurationMatchException(
                                    "Module loading failed.",
                                    MismatchCode.ModuleLoadFailure,
                                    this,
                                    device,
                                    item));
                        }
                    }
                    // Trying again with the external module loaded.
                    if (resultAccumulator.Mismatches.Count == 0) {
                        // The second search runs only when the shared accumulator holds no
                        // mismatches at all. A mismatch recorded earlier, including one from
                        // elsewhere in the same match run, also prevents it.
                        _moduleInfo = FindModuleInfo(
                            device,
                            ModuleType,
                            Properties.Settings.Instance.ConfigurationMatchesAssemblyVersions,
                            resultAccumulator);
                    }
                }
            }

            // Reached both when the first search failed and the retry was skipped or failed. The
            // message lists possible causes on separate lines.
            if (_moduleInfo == null) {
                resultAccumulator.Add(
                    new TamConfigurationMatchException(
                        string.Format(
                            CultureInfo.InvariantCulture, 
                            "A matching module with type {0} could not be found. {1}" +
                            "  Possible causes:{1}" +
                            "      - The module name has changed{1}" +
                            "      - The module was found but is not applicable (Look at the module documentation to check whether your device is supported)",
                            ModuleType,
                            Environment.NewLine
                        ),
                    MismatchCode.ModuleTypeNotFound,
                    this,
                    device));
            } else {
                // Delegates to the overload below, which adds the base matching and the device
                // compatibility check.
                Match(_moduleInfo, device, resultAccumulator);
            }
        }

        /// <summary>
        /// The base match runs first. An incompatible device is then added as a separate mismatch,
        /// without stopping the base result.
        /// </summary>
        internal void Match(TamModuleInfo tamModuleInfo, ITamDevice ownerDevice,
            MatchResult resultAccumulator) {
            base.Match(tamModuleInfo, ownerDevice, resultAccumulator);
            if (!tamModuleInfo.IsCompatibleWith(ownerDevice)) {
                resultAccumulator.Add(new TamConfigurationMatchException(
                    string.Format(CultureInfo.InvariantCulture,
                        "The tam module {0} is not applicable to device {1}.",
                        Name, ownerDevice.ShortDescriptionOrName),
                    MismatchCode.ModuleNotApplicable, this, ownerDevice));
            }
        }

        /// <summary>
        /// The name of the parent property "Module".
        /// </summary>
        public override string ParentPropertyName => "Module";

        internal override ModuleComponent InstantiateComponent() {
            var module = _parentDevice.Module;
            // The device's current module is reused only when its Info is the same as the matched
            // one. Otherwise a new instance is created for the parent device.
            if (module == null || module.Info != _moduleInfo) {
                try {
                    // CreateInstance is an expensive call, so call it only if really necessary.
                    module = _moduleInfo.CreateInstance(_parentDevice);
                } catch (TargetInvocationException exception) {
                    // The thrown exception's message carries the stack trace of the exception
                    // raised inside module creation, and the original exception is kept as the
                    // inner exception.
                    throw new TamException(
                        string.Format(CultureInfo.InvariantCulture,
                            "Could not create the configured module for device {0}.{1}Stack trace:{1}{2}",
                            _parentDevice.ShortDescriptionOrName,
                            Environment.NewLine,
                            exception.InnerException.StackTrace),
                        exception);
                }
            }

            return module;
        }

        /// <summary>
        /// Places module match information one index below the base component's index.
        /// </summary>
        internal override int MatchInformationOrderIndex => base.MatchInformationOrderIndex - 1;

        internal override string PrettyTypeName => "module";

        /// <summary>
        /// Only a positive base mark is refined. A node that is not a TamModule gets -100, and a
        /// module whose type name differs from ModuleType gets -101. Zero or negative base marks
        /// are returned unchanged.
        /// </summary>
        internal override int Check(ModuleComponent tamNode, bool nameMatching) {
            var mark = base.Check(tamNode, nameMatching);
            if (mark > 0) {
                var targetModule = tamNode as TamModule;
                if (targetModule == null) {
                    mark = -100;
                } else if (!ModuleTypeNamesEquals(targetModule.Info, ModuleType,
                    Properties.Settings.Instance.ConfigurationMatchesAssemblyVersions)) {
                    mark = -101;
                }
            }
            return mark;
        }

        internal override MatchException Match(ModuleComponent tamNode, bool nameMatching, MatchResult resultAccumulator) {
            // When the base match finds no problem, Check is run again so the type-specific marks
            // -100 and -101 can be turned into mismatch exceptions. Any other mark leaves the
            // result null.
            var result = base.Match(tamNode, nameMatching, resultAccumulator);
            if (result == null) {
                var markings = Check(tamNode, nameMatching);
                if (markings == -101) {
                    // The cast cannot fail here, because -101 is only produced after tamNode was
                    // confirmed to be a TamModule.
                    var tamModule = (TamModule) tamNode;
                    result = new TamConfigurationMatchException(
                        string.Format(CultureInfo.InvariantCulture,
                                      "Different module types: Expected {0}, found {1}.",
                                      tamModule.Info.ModuleComponentType.Name, ModuleType),
                        MismatchCode.WrongModuleType, this, tamNode, null);
                } else if (markings == -100) {
    				result = new TamConfigurationMatchException(
                        "The module component must be a TAM module to match this configuration.",
                        MismatchCode.TamConfigurationMismatch, this, tamNode, null);
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the configuration.
        /// </summary>
        /// <param name="matchResult">Result object containing the current configuration mismatches.</param>
        public override void Apply(MatchResult matchResult) {
            if (matchResult == null) { throw new ArgumentNullException("matchResult"); }
            // _moduleInfo being null means Match either never ran or found no module. When
            // cancellation is pending, nothing is applied and no progress is reported.
            if (_moduleInfo == null) { throw new System.InvalidOperationException("Cannot apply this tam module configuration because it has mismatches."); }
            if (!matchResult.CancelationPending) {
                matchResult.ReportProgress("Applying TAM module " + Name);
                base.Apply(matchResult);
            }
        }

    }
}
