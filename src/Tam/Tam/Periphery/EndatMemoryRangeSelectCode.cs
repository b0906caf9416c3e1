/*
 * Names memory range select codes; without Flags, each value is one whole code and is not combined
 * with others.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum EndatMemoryRangeSelectCode {
        
        OperatingCondition = 185,
        
        ManufacturerParameterRange0 = 161,
        
        ManufacturerParameterRange1 = 163,
        
        ManufacturerParameterRange2 = 165,
        
        OperatingParameters = 167,
        
        /// <summary>
        /// OemParameterRange0 to 3 use the same values, 169 to 175, as Range0 to Range3 of
        /// EndatOemMemoryRange, so a cast between the two enums keeps the range.
        /// </summary>
        OemParameterRange0 = 169,
        
        OemParameterRange1 = 171,
        
        OemParameterRange2 = 173,
        
        OemParameterRange3 = 175,
        
        CompensationValueRange0 = 177,
        
        CompensationValueRange1 = 179,
        
        CompensationValueRange2 = 181,
        
        CompensationValueRange3 = 183,
        
        ManufacturerParameterEndat22 = 189,
        
        MemorySection2Parameters = 191,
        
        None = 0,
    }
}
