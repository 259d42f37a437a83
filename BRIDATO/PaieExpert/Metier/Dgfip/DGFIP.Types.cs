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
    /// Bilan de l'envoi.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class envoi_resultat_type
    {
    }

    /// <summary>
    /// Anomalie de l'envoi.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class envoi_anomalie_type
    {
    }

    /// <summary>
    /// Déclarant de l'envoi.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class declarant_type
    {
    }
}
