namespace Melbenex.Tama.Rlid3 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;
    using Melbenex.TriaLink;
    
    
    /// <summary>
    /// Origin Translation Commands.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface OriginTranslationCommands {
        
        /// <summary>
        /// Translate path planner, coupling input, feedforward and feedback positions with the value of
        /// register PositionTranslation.
        /// </summary>
        bool TranslatePositions {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Translate feedback positions with the value of register PositionTranslation.
        /// </summary>
        bool TranslatePositionsInPositionController {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Offset of the actual origin with respect to the origin of path planner. Value of this register is considered
        /// only if TranslatePositions is true.
        /// </summary>
        Float40 PositionTranslation {
            [TamaRegisterComposite(Offset=8, ShadowOffset=8)]
            get;
        }
    }
}
