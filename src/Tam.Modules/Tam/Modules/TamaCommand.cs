
namespace Melbenex.Tam.Modules {
    /// <summary>
    /// Constants for the <see cref="ITama.TamaControl"/> variable's first component.
    /// </summary>
    public static class TamaCommand {
        /// <summary>
        /// No Tama command.
        /// </summary>
        public const int NoCommand = 0;

        /// <summary>
        /// Start homing procedure.
        /// </summary>
        /// <remarks>
        /// Corresponds to the rising edge of the h bit flag
        /// defined in the TAM chapter of
        /// Architecture&amp;Communication, cap. 4.4.1. (*)
        /// </remarks>
        public const int StartHoming = 1;

        /// <summary>
        /// Stop the procedure or cancel homing.
        /// </summary>
        /// <remarks>
        /// Corresponds to the deactivation of the h bit flag
        /// defined in the TAM chapter of
        /// Architecture&amp;Communication, cap. 4.4.1. (*)
        /// </remarks>
        public const int Stop = 2;
    }
}
