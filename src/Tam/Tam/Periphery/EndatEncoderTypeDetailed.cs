/*
 * Lists detailed EnDat encoder type codes as plain integer constants. The enum has no Flags
 * attribute, so each value is one whole code that is compared for equality, not a set of bits to
 * combine. Only the listed values have names; any other integer cast to this type is still valid
 * in C# but matches no member.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum EndatEncoderTypeDetailed {
        
        IncrementalLinearEncoderWithDistanceCodedReferenceMarks = 4097,
        
        IncrementalLinearEncoderWithoutDistanceCodedReferenceMarks = 1,
        
        IncrementalLinearEncoderWithBatteryBufferWithDistanceCodedReferenceMarks = 12289,
        
        IncrementalLinearEncoderWithBatteryBufferWithoutDistanceCodedReferenceMarks = 8193,
        
        AbsoluteLinearEncoderWithCyclicCoding = 16385,
        
        IncrementalRotaryEncoderWithDistanceCodedReferenceMarks = 36865,
        
        IncrementalRotaryEncoderWithoutDistanceCodedReferenceMarks = 32769,
        
        IncrementalRotaryEncoderWithBatteryBufferWithDistanceCodedReferenceMarks = 45057,
        
        IncrementalRotaryEncoderWithBatteryBufferWithoutDistanceCodedReferenceMarks = 40961,
        
        SingleTurnRotaryEncoderOrSingleturnAngleEncoder = 49153,
        
        MultiturnRotaryEncoderWithGears = 57345,
        
        MultiturnRotaryEncoderWithBatteryBuffer = 53249,
        
        Eib = 61441,
        
        /// <summary>
        /// Zero is the default of the type, so an unset field of this type reads as None.
        /// </summary>
        None = 0,
    }
}
