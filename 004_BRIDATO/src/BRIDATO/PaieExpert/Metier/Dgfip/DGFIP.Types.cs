namespace BRIDATO.PaieExpert.Metier.Dgfip
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Une déclaration du rapport (schéma DsnBilan V01R08) : son identification et son bilan.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class declaration_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public declaration_identification_type declaration_identification { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public declaration_resultat_type declaration_bilan { get; set; }
    }

    /// <summary>
    /// Établissement déclaré (SIREN et NIC), nature et mois de la déclaration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class declaration_identification_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string siren { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string nic { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string nature { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string mois { get; set; }
    }

    /// <summary>
    /// Un salarié du bilan : NIR (ou NTT), matricule, et le taux de prélèvement à la source que lui applique la DGFiP.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class salarie_identification_type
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
    /// Bilan de l'envoi : son état.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class envoi_resultat_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public envoi_etat_type envoi_etat { get; set; }
    }

    /// <summary>
    /// Anomalie de l'envoi, avec sa description.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class envoi_anomalie_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public envoi_anomalie_categorie_type categorie_envoi { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public anomalie_type description { get; set; }
    }

    /// <summary>
    /// Code, catégorie et message d'une anomalie.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class anomalie_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string code { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public categorie_anomalie_type categorie { get; set; }

        [XmlIgnoreAttribute()]
        public bool categorieSpecified { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string message { get; set; }
    }

    /// <summary>
    /// Déclarant de l'envoi.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class declarant_type
    {
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string siret { get; set; }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string raison_sociale { get; set; }
    }
}
