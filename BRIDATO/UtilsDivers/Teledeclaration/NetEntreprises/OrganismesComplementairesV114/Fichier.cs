namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.OrganismesComplementairesV114
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class Fichier
	{

		private FichierDeclaration declarationField;

		private FichierVersionCRM versionCRMField;

		private string idEnvoiField;

		private FichierTypCRM typCRMField;

		private FichierModeDepot modeDepotField;

		private bool modeDepotFieldSpecified;

		private string siteDeposantField;

		private FichierPointDepot pointDepotField;

		private int tailleFichierField;

		private bool tailleFichierFieldSpecified;

		private string dateHeureReceptionDepField;

		private string siretEmetteurField;

		private string nomEmetteurField;

		private string siretDeposantField;

		private string nomDeposantField;

		private string prenomDeposantField;

		private FichierTypeEnvoi typeEnvoiField;

		private FichierVersionNorme versionNormeField;

		private FichierCodeEnvoi codeEnvoiField;

		private string dateHeureReceptionOCField;

		private string dateHeureReceptionDELEGField;

		private int nbreDeclarationField;

		private bool nbreDeclarationFieldSpecified;

		/// <remarks/>
		public FichierDeclaration Declaration
		{
			get => declarationField;
			set => declarationField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FichierVersionCRM VersionCRM
		{
			get => versionCRMField;
			set => versionCRMField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string IdEnvoi
		{
			get => idEnvoiField;
			set => idEnvoiField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FichierTypCRM TypCRM
		{
			get => typCRMField;
			set => typCRMField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FichierModeDepot ModeDepot
		{
			get => modeDepotField;
			set => modeDepotField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ModeDepotSpecified
		{
			get => modeDepotFieldSpecified;
			set => modeDepotFieldSpecified = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string SiteDeposant
		{
			get => siteDeposantField;
			set => siteDeposantField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FichierPointDepot PointDepot
		{
			get => pointDepotField;
			set => pointDepotField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public int TailleFichier
		{
			get => tailleFichierField;
			set => tailleFichierField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TailleFichierSpecified
		{
			get => tailleFichierFieldSpecified;
			set => tailleFichierFieldSpecified = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string DateHeureReceptionDep
		{
			get => dateHeureReceptionDepField;
			set => dateHeureReceptionDepField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string SiretEmetteur
		{
			get => siretEmetteurField;
			set => siretEmetteurField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string NomEmetteur
		{
			get => nomEmetteurField;
			set => nomEmetteurField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string SiretDeposant
		{
			get => siretDeposantField;
			set => siretDeposantField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string NomDeposant
		{
			get => nomDeposantField;
			set => nomDeposantField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string PrenomDeposant
		{
			get => prenomDeposantField;
			set => prenomDeposantField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FichierTypeEnvoi TypeEnvoi
		{
			get => typeEnvoiField;
			set => typeEnvoiField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FichierVersionNorme VersionNorme
		{
			get => versionNormeField;
			set => versionNormeField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FichierCodeEnvoi CodeEnvoi
		{
			get => codeEnvoiField;
			set => codeEnvoiField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string DateHeureReceptionOC
		{
			get => dateHeureReceptionOCField;
			set => dateHeureReceptionOCField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string DateHeureReceptionDELEG
		{
			get => dateHeureReceptionDELEGField;
			set => dateHeureReceptionDELEGField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public int NbreDeclaration
		{
			get => nbreDeclarationField;
			set => nbreDeclarationField = value;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NbreDeclarationSpecified
		{
			get => nbreDeclarationFieldSpecified;
			set => nbreDeclarationFieldSpecified = value;
		}
	}
}
