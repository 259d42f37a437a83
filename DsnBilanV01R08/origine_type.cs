namespace DsnBilanV01R08
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum origine_type {
        
        /// <remarks/>
        DSN,
        
        /// <remarks/>
        PASRAU,
        
        /// <remarks/>
        SNGI,
    }
}
