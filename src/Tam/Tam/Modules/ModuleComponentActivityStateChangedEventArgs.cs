using System;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Provides data for the <see cref="ModuleComponent.ActivityStateChanged"/> event.
    /// </summary>
    /// <seealso cref="ModuleComponent.ActivityStateChanged" />
    public class ModuleComponentActivityStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Both old and new state and level are carried, so handlers can react to the transition
        /// without keeping their own copy.
        /// </summary>
        internal ModuleComponentActivityStateChangedEventArgs(ModuleComponent component, ActivityState activityState, ActivityState oldActivityState, int activityLevel, int oldActivityLevel)
        {
            Component = component;
            ActivityState = activityState;
            OldActivityState = oldActivityState;
            ActivityLevel = activityLevel;
            OldActivityLevel = oldActivityLevel;
        }

        /// <summary>
        /// Gets the <see cref="ModuleComponent" /> owning the parameter.
        /// </summary>
        public ModuleComponent Component { get; }

        /// <summary>
        /// Gets the new <see cref="Modules.ActivityState" />.
        /// </summary>
        public ActivityState ActivityState { get; }

        /// <summary>
        /// Gets the old <see cref="Modules.ActivityState" />.
        /// </summary>
        public ActivityState OldActivityState { get; }

        /// <summary>
        /// Gets the new <see cref="ModuleComponent.ActivityLevel" />.
        /// </summary>
        public int ActivityLevel { get; }

        /// <summary>
        /// Gets the old <see cref="ModuleComponent.ActivityLevel" />.
        /// </summary>
        public int OldActivityLevel { get; }
    }
}
