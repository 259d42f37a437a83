namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1
{
    // Types de données du schéma Neores (https://gipmds/1.0/datatypes) : chacun est une valeur texte (Alphanumeric).

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_110 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_120 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_130 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_140 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_180 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_520 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_88 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_1120 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_1140 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_1256 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_13000 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_110000 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_Date_DDN : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_Date_DDN_AAAAMMYY99 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_RUB_1414_regex : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Aphanumeric_11000 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanum_Identifiant_Siret_Regex_1414 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class TableROPARAM : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_Boolean_22 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_CararatereSubsDonnee : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_Categorie_data_22 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_DetailIndividuContrat : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_Nature_CRM : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_NiveauAction : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_OK_ANO_23 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_PerimetreErreur : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_Point_Depot : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_ResCTRL_22 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_TypeAction_22 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_TypeEnvoie : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_TypeErreur_22 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_TypeRetour_22 : Alphanumeric
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Enum_Type_DSN : Alphanumeric
    {
    }
}
