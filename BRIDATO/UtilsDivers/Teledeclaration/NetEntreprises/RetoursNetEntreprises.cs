using System;
using System.Collections.Generic;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises
{
	/// <summary>
	/// Les retours que peuvent retourner Net Entreprises https://www-edit.net-entreprises.fr/wsoh/wsag/wsoh/retours/metadonnees1.11.xsd
	/// </summary>
	public static class RetoursNetEntreprises
	{
		/// <summary>
		/// Recupère sous forme binaire les formats autorisés de téléchargement pour une nature donnée.
		/// </summary>
		/// <param name="nature"></param>
		/// <returns></returns>
		public static FormatTelechargement FormatsAutorises(NatureRetourNetEntreprise nature)
		{
			if (test.TryGetValue(nature, out FormatTelechargement zone))
			{
				return zone;
			}
			return FormatTelechargement.Aucun;
		}

		public static Dictionary<NatureRetourNetEntreprise, FormatTelechargement> test = new Dictionary<NatureRetourNetEntreprise, FormatTelechargement > 
		{
			{ NatureRetourNetEntreprise.Aucun, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.AeeAer, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CertificatConformite, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.Bis, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ControlesInterDeclaration, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ControlesArretLong, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ControlesTPT, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.AR, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMATRegimeAgricole, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.AR6mois, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRM6Mois, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMAT, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARTPTCNAM, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMTPTCNAM, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARTPTMSA, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMTPTMSA, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARFranceTravail, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCDDUD, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.AERCDDUD, FormatTelechargement.PDF },
			{ NatureRetourNetEntreprise.CRMFCTU, FormatTelechargement.Dsn | FormatTelechargement.PDF },
			{ NatureRetourNetEntreprise.CRMCinema, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.AERCinema, FormatTelechargement.PDF },
			{ NatureRetourNetEntreprise.AROC, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMOC, FormatTelechargement.OC },
			{ NatureRetourNetEntreprise.ARURSSAF, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMURSSAFAgrege, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMURSSAFNominatif, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARAGIRCARRCO, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMAGIRCARRCO, FormatTelechargement.AA },
			{ NatureRetourNetEntreprise.ARCAMIEG, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCAMIEG, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARCNIEG, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCNIEG, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARCRPCEN, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCRPCEN, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARCPF, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCPF, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMCoherenceMSA, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARIRCANTEC, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMIRCANTEC, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARCRPSNCF, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.ARCRPNPAC, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCRPNPAC, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.MandatAAquitter, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.ARDGFIP, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMDGFIP, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.TauxPAS, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CrmDgfipTauxSurTaux, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARRAFP, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMRAFP, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARFSPOEIE, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.ARCNRACL, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCNRACL, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARENIM, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMENIM, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARCNBF, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCNBF, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMSADV, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.ARCIBTP, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMCIBTP, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMBMTauxContributionChomage, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMEffectifs, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.CRMURASSAFCNH4, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.CRMURASSAFCNJ5, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.CRMIdentite, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.ARFCTUCIBTP, FormatTelechargement.Aucun },
			{ NatureRetourNetEntreprise.CRMFCTUCIBTP, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMURSSAFCNRappel, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.CrmMsaRappel, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.CrmCavecFluxFinancier, FormatTelechargement.Dsn },
			{ NatureRetourNetEntreprise.CRMResolutionAnomaliesMSA, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.CrmUrssafPostSubstitution, FormatTelechargement.Neores },
			{ NatureRetourNetEntreprise.CrmMsaJP5PostExigibilite, FormatTelechargement.Neores }
		};
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Serializable]
	public class retours
	{

		private retoursFlux[] fluxField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("flux", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public retoursFlux[] flux
		{
			get
			{
				return this.fluxField;
			}
			set
			{
				this.fluxField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Serializable]
	public class retoursFlux
	{

		private string idField;

		private retoursFluxRetour[] retourField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("retour", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public retoursFluxRetour[] retour
		{
			get
			{
				return this.retourField;
			}
			set
			{
				this.retourField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Serializable]
	public class fichesDeclarantFiche
	{

		private string idField;

		private string sirenField;

		private string publicationField;

		private string productionField;

		private string urlxmlField;

		private string urlpdfField;

		private string producteurField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string siren
		{
			get
			{
				return this.sirenField;
			}
			set
			{
				this.sirenField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string publication
		{
			get
			{
				return this.publicationField;
			}
			set
			{
				this.publicationField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string production
		{
			get
			{
				return this.productionField;
			}
			set
			{
				this.productionField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string urlxml
		{
			get
			{
				return this.urlxmlField;
			}
			set
			{
				this.urlxmlField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string urlpdf
		{
			get
			{
				return this.urlpdfField;
			}
			set
			{
				this.urlpdfField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string producteur
		{
			get
			{
				return this.producteurField;
			}
			set
			{
				this.producteurField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Serializable]
	public class fichesDeclarant
	{

		private string siretField;

		private fichesDeclarantFiche[] ficheField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string siret
		{
			get
			{
				return this.siretField;
			}
			set
			{
				this.siretField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("fiche", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public fichesDeclarantFiche[] fiche
		{
			get
			{
				return this.ficheField;
			}
			set
			{
				this.ficheField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Serializable]
	public class fiches
	{

		private fichesDeclarant[] declarantField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("declarant", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public fichesDeclarant[] declarant
		{
			get
			{
				return this.declarantField;
			}
			set
			{
				this.declarantField = value;
			}
		}
	}
}
