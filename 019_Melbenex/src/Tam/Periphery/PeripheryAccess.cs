namespace Melbenex.Tam.Periphery {
    using System;
    
    
    /// <summary>
    /// ReadWrite equals Read | Write, so test access with a bitwise check.
    /// </summary>
    [FlagsAttribute()]
    public enum PeripheryAccess {
        
        None = 0,
        
        Read = 1,
        
        Write = 2,
        
        ReadWrite = 3,
    }
}
