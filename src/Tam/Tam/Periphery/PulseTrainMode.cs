namespace Melbenex.Tam.Periphery {
    
    
    /// <summary>
    /// Position modes take 0 to 2; each velocity mode is its position counterpart plus 4, and 3 has
    /// no name.
    /// </summary>
    public enum PulseTrainMode {
        
        EncoderPosition = 0,
        
        PulseDirectionPosition = 1,
        
        UpDownPosition = 2,
        
        EncoderVelocity = 4,
        
        PulseDirectionVelocity = 5,
        
        UpDownVelocity = 6,
    }
}
