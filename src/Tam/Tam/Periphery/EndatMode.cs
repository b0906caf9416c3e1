/*
 * Names EnDat mode commands as whole codes, not flags. The suffix 21 or 22 on each member name
 * matches the EndatVersion members Endat21 and Endat22; None, zero, is also the default of the
 * type.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum EndatMode {
        
        SendPosition21 = 7,
        
        SelectMemoryArea21 = 14,
        
        ReceiveParameters21 = 28,
        
        SendParameters21 = 35,
        
        ReceiveReset21 = 42,
        
        SendTestValues21 = 21,
        
        ReceiveTestCommand21 = 49,
        
        SendPosition22 = 56,
        
        SendPositionAndSelectMemoryArea22 = 9,
        
        SendPositionAndReceiveParameters22 = 27,
        
        SendPositionAndSendParameters22 = 36,
        
        SendPositionAndReceiveTestCommand22 = 54,
        
        SendPositionAndReceiveReset22 = 45,
        
        ReceiveCommunicationCommand22 = 18,
        
        None = 0,
    }
}
