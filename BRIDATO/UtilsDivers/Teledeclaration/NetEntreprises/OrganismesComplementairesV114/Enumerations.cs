namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.OrganismesComplementairesV114
{
	using System.Xml.Serialization;

	// Listes de valeurs du schéma des CRM OC v1.14. Le schéma n'est pas dans le dépôt : les valeurs sont celles de
	// la norme DSN pour les rubriques connues, le code « 01 » seul ailleurs. Un fichier portant une autre valeur
	// n'est pas lu (PieceJointe essaie alors le type suivant).

	/// <remarks/>
	public enum FichierVersionCRM { [XmlEnum("01")] Item01 }

	/// <remarks/>
	public enum FichierTypCRM { [XmlEnum("01")] Item01 }

	/// <remarks/>
	public enum FichierModeDepot { [XmlEnum("01")] Item01 }

	/// <remarks/>
	public enum FichierPointDepot { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02 }

	/// <remarks/>
	public enum FichierTypeEnvoi { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02 }

	/// <remarks/>
	public enum FichierVersionNorme { P25V01, P26V01 }

	/// <remarks/>
	public enum FichierCodeEnvoi { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02 }

	/// <remarks/>
	public enum FichierDeclarationNatureDecla { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02, [XmlEnum("04")] Item04, [XmlEnum("05")] Item05 }

	/// <remarks/>
	public enum FichierDeclarationTypeDecla { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02, [XmlEnum("03")] Item03, [XmlEnum("04")] Item04, [XmlEnum("05")] Item05 }

	/// <remarks/>
	public enum FichierDeclarationFractionDecla
	{
		[XmlEnum("11")] Item11, [XmlEnum("12")] Item12, [XmlEnum("22")] Item22, [XmlEnum("13")] Item13, [XmlEnum("23")] Item23,
		[XmlEnum("33")] Item33, [XmlEnum("14")] Item14, [XmlEnum("24")] Item24, [XmlEnum("34")] Item34, [XmlEnum("44")] Item44,
		[XmlEnum("15")] Item15, [XmlEnum("25")] Item25, [XmlEnum("35")] Item35, [XmlEnum("45")] Item45, [XmlEnum("55")] Item55
	}

	/// <remarks/>
	public enum FichierDeclarationChampDec { [XmlEnum("01")] Item01 }

	/// <remarks/>
	public enum FichierDeclarationNatureEvent { [XmlEnum("01")] Item01 }

	/// <remarks/>
	public enum FichierDeclarationCodeRetourDecla { [XmlEnum("01")] Item01 }

	/// <remarks/>
	public enum FichierDeclarationRetourMetierCodeRetourMetier { [XmlEnum("01")] Item01 }

	/// <remarks/>
	public enum FichierDeclarationRetourMetierCriticiteRetour { [XmlEnum("01")] Item01 }
}
