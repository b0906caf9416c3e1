namespace Melbenex.Tam.Registers.Esi {
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;

    [System.Serializable()]
    [XmlTypeAttribute(AnonymousType=true)]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum TamAncestryUsage {
        @default,
        fast,
    }
}
