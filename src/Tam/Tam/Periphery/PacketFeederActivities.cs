using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedPacketFeederActivities")]
    public enum PacketFeederActivities {
        
        None = 0,
        
        Send = 1,
        
        Move = 3,
        
        CycleMove = 7,
        
        AttachMove = 11,
        
        Mask = 15,
    }
}
