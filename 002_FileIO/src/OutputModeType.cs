namespace FileIO {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings")]
    public enum OutputModeType {
        
        Ac,
        
        Dc,
        
        AcAndDc,
    }
}
