using System.Globalization;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1
{
    /// <summary>
    /// Compte rendu métier : son identification (RO_B002).
    /// </summary>
    public partial class Compte_Rendu_Metier
    {
        public RO_B002 RO_B002 { get; set; }
    }

    /// <summary>
    /// Identification du compte rendu : nature (R002), organisme émetteur (R006), horodatage de production (R011) et
    /// résultat du contrôle (RO_B003).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "https://gipmds/1.0")]
    public partial class RO_B002
    {
        public Numeric RO_B002_R002 { get; set; }

        public Alphanumeric_140 RO_B002_R006 { get; set; }

        public Alphanumeric_Date_XML_TimeStamp RO_B002_R011 { get; set; }

        public RO_B003 RO_B003 { get; set; }
    }

    /// <summary>
    /// Résultat du contrôle (R002 : OK ou ANO).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "https://gipmds/1.0")]
    public partial class RO_B003
    {
        public Enum_OK_ANO_23 RO_B003_R002 { get; set; }
    }

    /// <summary>
    /// Donnée numérique (valeur décimale, nulle quand elle est absente ou illisible).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Numeric
    {
        [XmlTextAttribute()]
        public string Texte { get; set; }

        [XmlIgnoreAttribute()]
        public decimal? Value => decimal.TryParse(Texte, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : (decimal?)null;
    }
}
