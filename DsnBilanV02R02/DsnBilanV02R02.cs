namespace DsnBilanV02R02
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":NIR")]
        NIR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":NTT")]
        NTT,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/", IncludeInSchema=false)]
    public enum ItemsChoiceType1
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":NIR")]
        NIR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":NTT")]
        NTT,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum categorie_anomalie_type
    {

        /// <remarks/>
        bloquant,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("non-bloquant")]
        nonbloquant,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum envoi_anomalie_categorie_type
    {

        /// <remarks/>
        generale,

        /// <remarks/>
        declaration,

        /// <remarks/>
        nominative,

        /// <remarks/>
        total,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum envoi_etat_type
    {

        /// <remarks/>
        OK,

        /// <remarks/>
        KO,

        /// <remarks/>
        ANO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum etat_type
    {

        /// <remarks/>
        OK,

        /// <remarks/>
        KO,

        /// <remarks/>
        ANO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum montant_type
    {

        /// <remarks/>
        plancher,

        /// <remarks/>
        plafond,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum ok_ko
    {

        /// <remarks/>
        OK,

        /// <remarks/>
        KO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum origine_type
    {

        /// <remarks/>
        DSN,

        /// <remarks/>
        PASRAU,

        /// <remarks/>
        SNGI,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum taux_part_type
    {

        /// <remarks/>
        patronale,

        /// <remarks/>
        salariale,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum type_information_collective_type
    {

        /// <remarks/>
        atmp,

        /// <remarks/>
        bmcc,
    }
}
