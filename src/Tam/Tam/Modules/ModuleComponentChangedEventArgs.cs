using System;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Provides data for the <see cref="ModuleComponent.ModuleComponentChanged"/> event.
    /// </summary>
    public class ModuleComponentChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Either argument may be null; nothing is checked here, unlike ParameterAppliedEventArgs.
        /// </summary>
        internal ModuleComponentChangedEventArgs(ModuleComponent component, TamComponentParameter parameter)
        {
            Component = component;
            Parameter = parameter;
        }

        /// <summary>
        /// Gets the <see cref="ModuleComponent" /> owning the parameter.
        /// </summary>
        public ModuleComponent Component { get; }

        /// <summary>
        /// Gets the <see cref="TamComponentParameter" /> being changed.
        /// </summary>
        public TamComponentParameter Parameter { get; }
    }
}
