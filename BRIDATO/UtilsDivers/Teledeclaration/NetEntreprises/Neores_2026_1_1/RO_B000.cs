namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1
{
    // Blocs du retour Neores (RO) : leurs rubriques ne sont lues nulle part dans cette partie.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0")]
    public partial class RO_B000
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0")]
    public partial class Compte_Rendu_Metier
    {
    }
}
