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
        
        /// <summary>Same as <see cref="Read"/>.</summary>
        ReadOnly = Read,
        
        /// <summary>Same as <see cref="Write"/>.</summary>
        WriteOnly = Write,
    }
}
