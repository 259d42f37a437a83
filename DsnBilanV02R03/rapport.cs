namespace DsnBilanV02R03
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Compte rendu métier (CRM) de la DSN, schéma DsnBilan V02R03.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.gip-mds.fr/")]
    [XmlRootAttribute(Namespace = "http://www.gip-mds.fr/", IsNullable = false)]
    public partial class rapport : rapport_comp_type
    {
        [XmlAttributeAttribute()]
        public string identifiant { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public partial class rapport_comp_type
    {
        [XmlElementAttribute("declaration", Form = XmlSchemaForm.Unqualified)]
        public declaration_type[] declaration { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public partial class declaration_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public declaration_identification_type declaration_identification { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public declaration_resultat_type declaration_bilan { get; set; }

        [XmlElementAttribute("information_collective", Form = XmlSchemaForm.Unqualified)]
        public information_collective_type[] information_collective { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public partial class declaration_identification_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string siren { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string nic { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public partial class declaration_resultat_type
    {
        [XmlElementAttribute("salarie", Form = XmlSchemaForm.Unqualified)]
        public salarie_type[] salarie { get; set; }
    }

    /// <summary>
    /// Un salarié : NIR (ou NTT), matricule, taux de prélèvement à la source et sa date d'effet.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public partial class salarie_type
    {
        [XmlElementAttribute("NIR", typeof(string), Form = XmlSchemaForm.Unqualified)]
        [XmlElementAttribute("NTT", typeof(string), Form = XmlSchemaForm.Unqualified)]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnoreAttribute()]
        public ItemsChoiceType ItemElementName { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string matricule { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public decimal taux { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, DataType = "date")]
        public System.DateTime date_effet { get; set; }

        [XmlIgnoreAttribute()]
        public bool date_effetSpecified { get; set; }
    }

    /// <summary>
    /// Information collective d'un établissement (taux AT/MP, ...) : code risque, section et taux par part.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public partial class information_collective_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public type_information_collective_type type { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string code_risque { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string section { get; set; }

        [XmlElementAttribute("taux", Form = XmlSchemaForm.Unqualified)]
        public taux_type[] taux { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public partial class taux_type
    {
        [XmlAttributeAttribute()]
        public taux_part_type part { get; set; }

        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }
}
