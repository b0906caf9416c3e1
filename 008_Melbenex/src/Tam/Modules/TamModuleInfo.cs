using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Melbenex.Configuration;

namespace Melbenex.Tam.Modules {
    /// <summary>
    /// Cache maintenance for TAM module information.
    /// </summary>
    /// <remarks>
    /// The information for every <see cref="TamModule"/> is created once when required
    /// through any of the static getter methods below and then cached for subsequent use.
    /// </remarks>
    public sealed partial class TamModuleInfo : ModuleComponentInfo {

        // Caches TAM module information, indexed by the relevant info target type (TamModule type)
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Melbenex policy.")]
        static ConcurrentDictionary<Type, TamModuleInfo> moduleInfo;

        /// <summary>
        /// Gets <see cref="TamModuleInfo"/> for a <see cref="TamModule"/> based on its type.
        /// </summary>
        /// <param name="tamModuleType">Specifies the module type for which to return the information.</param>
        /// <returns>A <see cref="TamModuleInfo"/> instance compatible to the specified module type.</returns>
        public static TamModuleInfo GetInstance(Type tamModuleType) => (moduleInfo ?? (moduleInfo = new ConcurrentDictionary<Type, TamModuleInfo>())).GetOrAdd(
            tamModuleType, key => DefaultInstanceGetter(
                targetType: key,
                assemblyPaths: TamModuleDefinitionProvider.AllDefinitionAssemblyPaths,
                defComponentCreator: defContainer => defContainer.CreateTamModule(),
                infoCreator: (definitionAssembly, typeName) => new TamModuleInfo(definitionAssembly, typeName)));

        /// <summary>
        /// Returns true if the module represented by the information can be applied to the specified TAM device.
        /// </summary>
        /// <param name="device">The device to which the module might be applied.</param>
        /// <returns>True if applicable, false otherwise.</returns>
        /// <remarks>Checks if the modules target type (the actual .NET type) is compatible to the target device type.</remarks>
        internal bool IsCompatibleWith(ITamDevice device) => TargetType.GetTypeInfo().IsAssignableFrom(device.GetType().GetTypeInfo());

        /// <summary>
        /// Returns true if the represented module is applicable to the specified device.
        /// </summary>
        /// <param name="tamDevice">Specifies the target device.</param>
        /// <returns>True if applicable, false otherwise.</returns>
        /// <remarks>Performs checks including the device type and other device-specific criteria.</remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsApplicableTo(ITamDevice tamDevice) {
            // The type check runs first; constraints are only evaluated against a compatible
            // device.
            if (!IsCompatibleWith(tamDevice))
                return false;
            foreach (var constraint in Constraints)
                if (!(bool)constraint.GetValue(tamDevice, null)) return false;
            return true;
        }

        /// <summary>
        /// Creates a non-configured, unbound, but compatible instance of the module.
        /// </summary>
        /// <param name="tamDevice">The TAM device for which to prepare the module instance. (Must be <see cref="IsCompatibleWith"/>.)</param>
        /// <returns>The freshly created module instance.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TamModule CreateInstance(ITamDevice tamDevice) {
            Tracer.Assert(IsCompatibleWith(tamDevice));
            // Uses the parameterless constructor of the target type found in its own assembly.
            return (TamModule)TargetType.GetTypeInfo().Assembly.CreateInstance(TargetType.FullName);
        }
    }
}
