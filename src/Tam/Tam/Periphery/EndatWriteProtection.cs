/*
 * Flags enum with one write protection bit per memory area, from 1 to 512, so one value can mark
 * several areas as protected at once; None, zero, marks none.
 */
namespace Melbenex.Tam.Periphery {
    
    
    [System.FlagsAttribute()]
    public enum EndatWriteProtection {
        
        EncoderManufacturer = 1,
        
        OperatingParameters = 2,
        
        Oem = 4,
        
        CompensationValues1 = 8,
        
        CompensationValues2 = 16,
        
        CompensationValues3 = 32,
        
        Section2MemoryAreaBlock0 = 64,
        
        Section2MemoryAreaBlock1 = 128,
        
        Section2MemoryAreaBlock2 = 256,
        
        Section2MemoryAreaBlock3 = 512,
        
        None = 0,
    }
}
