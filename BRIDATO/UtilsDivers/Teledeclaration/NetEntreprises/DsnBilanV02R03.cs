using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03
{
	/// <summary>
	/// Bilan de dépôt d'une DSN (schéma DsnBilan V02R03, espace http://www.gip-mds.fr/ comme ses listes de valeurs).
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.gip-mds.fr/")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.gip-mds.fr/", IsNullable = false)]
	public partial class rapport : rapport_comp_type
	{
		[XmlAttributeAttribute()]
		public string type { get; set; }

		[XmlIgnoreAttribute()]
		public envoi_type Envoi => this.Item as envoi_type;

		/// <summary>
		/// Identifiant du flux déposé.
		/// </summary>
		[XmlIgnoreAttribute()]
		public string IdFlux => this.Envoi?.envoi_identification?.idflux;

		/// <summary>
		/// Date et heure d'enregistrement du dépôt, quand le bilan les donne.
		/// </summary>
		[XmlIgnoreAttribute()]
		public DateTime? DateEnregistrement
		{
			get
			{
				envoi_identification_type id = this.Envoi?.envoi_identification;
				if (id == null || !id.date_enregistrementSpecified)
					return null;
				return id.date_enregistrement.Date + (id.heure_enregistrementSpecified ? id.heure_enregistrement.TimeOfDay : TimeSpan.Zero);
			}
		}

		/// <summary>
		/// Nature du retour : le code numérique du type, les CRM nominatifs étant des CRM 94 ; un bilan de dépôt sinon.
		/// </summary>
		[XmlIgnoreAttribute()]
		public NatureRetourNetEntreprise Nature
			=> string.Equals(this.type, "CRM nominatif", StringComparison.OrdinalIgnoreCase) ? NatureRetourNetEntreprise.TauxPAS
				: int.TryParse(this.type, out int code) ? (NatureRetourNetEntreprise)code : NatureRetourNetEntreprise.RetourBilan;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class rapport_comp_type
	{
		[XmlElementAttribute("envoi", typeof(envoi_type), Form = XmlSchemaForm.Unqualified)]
		public object Item { get; set; }

		[XmlElementAttribute("declaration", Form = XmlSchemaForm.Unqualified)]
		public declaration_type[] declaration { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class envoi_type
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public envoi_identification_type envoi_identification { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public envoi_resultat_type envoi_bilan { get; set; }

		[XmlElementAttribute("envoi_anomalie", Form = XmlSchemaForm.Unqualified)]
		public envoi_anomalie_type[] envoi_anomalie { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class envoi_identification_type
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public string idflux { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, DataType = "date")]
		public DateTime date_enregistrement { get; set; }

		[XmlIgnoreAttribute()]
		public bool date_enregistrementSpecified { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, DataType = "time")]
		public DateTime heure_enregistrement { get; set; }

		[XmlIgnoreAttribute()]
		public bool heure_enregistrementSpecified { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class envoi_resultat_type
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public envoi_etat_type envoi_etat { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class envoi_anomalie_type
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public anomalie_type description { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class anomalie_type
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

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class declaration_type
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public declaration_resultat_type declaration_bilan { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public partial class declaration_resultat_type
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public etat_type etat { get; set; }
	}

	/// <summary>
	/// État de l'envoi : ACK (accepté), NOK (accepté avec anomalies non bloquantes), KO (refusé), et les valeurs du schéma.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public enum envoi_etat_type
	{
		OK,
		KO,
		ANO,
		ACK,
		NOK,
		Complet,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public enum etat_type
	{
		OK,
		KO,
		ANO,
		Complet,
		Rejet,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
	public enum categorie_anomalie_type
	{
		bloquant,

		[XmlEnumAttribute("non-bloquant")]
		nonbloquant,
	}
}
