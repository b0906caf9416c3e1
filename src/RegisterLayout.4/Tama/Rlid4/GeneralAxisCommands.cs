/*
 * Maps four writable axis command slots of 4 bytes each, 16 bytes in all. Event at 8 takes a
 * TriaLink AxisEvent, and EventParameter at 12 is a plain int beside it.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralAxisCommands
    {
        bool EncoderIndexLatchEnable
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        /// <summary>
        /// GeneralAxisOutput has its own read-only TamRequest at 8, and this one at 4 is the
        /// writable side.
        /// </summary>
        int TamRequest
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        Melbenex.TriaLink.AxisEvent Event
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        int EventParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
    }
}
