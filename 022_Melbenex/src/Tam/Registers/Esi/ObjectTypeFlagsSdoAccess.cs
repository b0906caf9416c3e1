namespace Melbenex.Tam.Registers.Esi {
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ObjectTypeFlagsSdoAccess {
        CompleteAccess,
        SubIndexAccess,
    }
}
