namespace BRIDATO.PaieExpert.Metier.FicheParamOc
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class FICHEGROUPEParametresContratsCotisationEtablissement
	{
		private object[] itemsField;

		private FICHEGROUPEParametresContratsCotisationEtablissementCodeCotisation codeCotisationField;

		private string libelleCotisationField;

		private FICHEGROUPEParametresContratsCotisationEtablissementPeriodiciteDeclaration periodiciteDeclarationField;

		private bool periodiciteDeclarationFieldSpecified;

        public string CodeCotis
        {
            get
            {
                return typeof(FICHEGROUPEParametresContratsCotisationEtablissementCodeCotisation).GetMember(this.CodeCotisation.ToString())[0].GetCustomAttributes(typeof(System.Xml.Serialization.XmlEnumAttribute), false)[0] is System.Xml.Serialization.XmlEnumAttribute test ? test.Name :null;

            }
		}

        [System.Xml.Serialization.XmlElementAttribute("Montant", typeof(FICHEGROUPEParametresContratsCotisationEtablissementMontant))]
		[System.Xml.Serialization.XmlElementAttribute("Taux", typeof(FICHEGROUPEParametresContratsCotisationEtablissementTaux))]
		public object[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public FICHEGROUPEParametresContratsCotisationEtablissementCodeCotisation CodeCotisation
		{
			get
			{
				return this.codeCotisationField;
			}
			set
			{
				this.codeCotisationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LibelleCotisation
		{
			get
			{
				return this.libelleCotisationField;
			}
			set
			{
				this.libelleCotisationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public FICHEGROUPEParametresContratsCotisationEtablissementPeriodiciteDeclaration PeriodiciteDeclaration
		{
			get
			{
				return this.periodiciteDeclarationField;
			}
			set
			{
				this.periodiciteDeclarationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PeriodiciteDeclarationSpecified
		{
			get
			{
				return this.periodiciteDeclarationFieldSpecified;
			}
			set
			{
				this.periodiciteDeclarationFieldSpecified = value;
			}
		}
	}
}
