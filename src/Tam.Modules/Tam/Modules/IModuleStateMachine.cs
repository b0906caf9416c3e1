/*
 * Exposes a state machine's current state, completion flag, level and cancellation.
 */
namespace Melbenex.Tam.Modules {
    interface IModuleStateMachine {
        /// <summary>
        /// Typed as object, so callers must cast it to use it.
        /// </summary>
        object State { get; }

        bool Done { get; }

        int Level { get; }

        void Cancel();
    }
}
