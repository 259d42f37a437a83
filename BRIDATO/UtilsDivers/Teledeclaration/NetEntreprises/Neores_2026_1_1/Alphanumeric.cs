using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_110000))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Aphanumeric_11000))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_CararatereSubsDonnee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_Date_DDN))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanum_Identifiant_Siret_Regex_1414))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_88))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_Date_XML_TimeStamp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_Date_DDN_AAAAMMYY99))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_Nir_1313))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_66))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_TypeEnvoie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_Type_DSN))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_ResCTRL_22))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_Boolean_22))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_13000))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_1140))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableROPARAM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_1120))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_RUB_1414_regex))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_520))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_130))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_1256))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_DetailIndividuContrat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_PerimetreErreur))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_TypeErreur_22))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_Categorie_data_22))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_NiveauAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_TypeAction_22))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_OK_ANO_23))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_180))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_TypeRetour_22))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_110))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_120))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_Point_Depot))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alphanumeric_140))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enum_Nature_CRM))]
    public partial class Alphanumeric
    {

        private string originLineNumberField;

        private string originalValueField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "positiveInteger")]
        public string originLineNumber
        {
            get
            {
                return this.originLineNumberField;
            }
            set
            {
                this.originLineNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string originalValue
        {
            get
            {
                return this.originalValueField;
            }
            set
            {
                this.originalValueField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
