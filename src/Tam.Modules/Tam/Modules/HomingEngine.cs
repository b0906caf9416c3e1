
namespace Melbenex.Tam.Modules {

    /// <summary>
    /// Engines for executing homing commands.
    /// </summary>
    public enum HomingEngine {

        /// <summary>
        /// No command engine built.
        /// </summary>
        /// <remarks>
        /// Attempts to control homing state will fail.
        /// </remarks>
        None,

        /// <summary>
        /// Executes homing commands on an asynchronous level shared
        /// by the Task scheduler.
        /// </summary>
        AsynchronousTama,

        /// <summary>
        /// Executes homing commands inside isochronous control procedure shared.
        /// </summary>
        IsochronousTama,
    }
}
