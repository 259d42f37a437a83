namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03
{
	/// <summary>
	/// Bilan de dépôt d'une DSN (schéma DsnBilan V02R03, espace http://www.gip-mds.fr/ comme ses listes de valeurs).
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.gip-mds.fr/")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.gip-mds.fr/", IsNullable = false)]
	public partial class rapport
	{
	}
}
