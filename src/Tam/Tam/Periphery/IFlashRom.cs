/*
 * Defines the internal contract for a flash ROM: a device id, flags that pair with the erase
 * methods for 4k, 32k and 64k blocks, programming, reading and protection control. Program takes a
 * FlashProgramPageHook whose parameters are a page index and a page count. The interface is
 * IDisposable, so callers dispose of it when done.
 */
namespace Melbenex.Tam.Periphery {
    using System;
    using Melbenex.TriaLink;
    
    
    internal delegate void FlashProgramPageHook(int pageIndex, int pageCount);
    
    internal interface IFlashRom : IDisposable {
        
        TamValue32 DeviceId {
            get;
        }

        bool SupportsEraseBlock4k {
            get;
        }
        
        bool SupportsEraseBlock32k {
            get;
        }
        
        bool SupportsEraseBlock64k {
            get;
        }
        
        void EnsureEnabled();
        
        void EraseBlock4k(uint address);
        
        void EraseBlock32k(uint address);
        
        void EraseBlock64k(uint address);
        
        /// <summary>
        /// The data parameter is params, so bytes can be listed one by one or passed as one array.
        /// </summary>
        void Program(uint address, bool lsbFirst, FlashProgramPageHook hook, params byte[] data);
        
        byte[] ReadArray(uint address, int length, bool lsbFirst);
        
        void Protect();
        
        void Unprotect();
    }
}
