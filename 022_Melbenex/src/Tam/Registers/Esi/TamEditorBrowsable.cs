namespace Melbenex.Tam.Registers.Esi {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum TamEditorBrowsable {
        Advanced,
        Always,
        Never,
    }
}
