/*
 * Origin translation commands: two load-only flags at 0 and 4, then a Float40 translation at 8
 * whose float and extension members accept stores.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface OriginTranslationCommands
    {
        bool TranslatePositions { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        bool TranslatePositionsInPositionController { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        Float40 PositionTranslation
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 8, ShadowOffset = 8)] get;
        }
    }
}
