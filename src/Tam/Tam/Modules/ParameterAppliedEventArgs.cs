using System;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Provides data for the <see cref="ModuleComponent.ParameterApplied"/> event.
    /// </summary>
    /// <seealso cref="ModuleComponent.ParameterApplied" />
    public class ParameterAppliedEventArgs : EventArgs
    {
        /// <summary>
        /// The applied value may be null, but component and parameter must be given.
        /// </summary>
        internal ParameterAppliedEventArgs(ModuleComponent component, TamComponentParameter parameter, object appliedValue)
        {
            Component = component ?? throw new ArgumentNullException("component");
            Parameter = parameter ?? throw new ArgumentNullException("parameter");
            AppliedValue = appliedValue;
        }

        /// <summary>
        /// Gets the <see cref="ModuleComponent" /> owning the parameter.
        /// </summary>
        public ModuleComponent Component { get; }

        /// <summary>
        /// Gets the <see cref="TamComponentParameter" /> being applied.
        /// </summary>
        public TamComponentParameter Parameter { get; }

        /// <summary>
        /// Gets the value applied.
        /// </summary>
        public object AppliedValue { get; }
    }
}
