namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune", IsNullable = false)]
    public partial class ErreurArsCommune
    {
        private depot depotField;

        private dossierComptable1 dossierComptableField;

        private compteRendu compteRenduField;

        private gestionnaire1 gestionnaireField;

        private erreurDepot[] erreurDepotField;

        private erreurTD[] erreurTeledeclarationField;

        private erreurTP[] erreurTelepaiementField;

        private erreurFormulaire[] erreurFormulaireField;

        private erreurEntreprise1[] erreurEntrepriseField;

        private erreurEtablissement1[] erreurEtablissementField;

        private erreurSalarie1[] erreurSalarieField;

        private erreurHonoraire1[] erreurHonoraireField;

        private erreurDSN[] erreurDSNField;

        private erreurSansType[] erreurSansTypeField;

        /// <remarks/>
        public depot depot
        {
            get
            {
                return this.depotField;
            }
            set
            {
                this.depotField = value;
            }
        }

        /// <remarks/>
        public dossierComptable1 dossierComptable
        {
            get
            {
                return this.dossierComptableField;
            }
            set
            {
                this.dossierComptableField = value;
            }
        }

        /// <remarks/>
        public compteRendu compteRendu
        {
            get
            {
                return this.compteRenduField;
            }
            set
            {
                this.compteRenduField = value;
            }
        }

        /// <remarks/>
        public gestionnaire1 gestionnaire
        {
            get
            {
                return this.gestionnaireField;
            }
            set
            {
                this.gestionnaireField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurDepot")]
        public erreurDepot[] erreurDepot
        {
            get
            {
                return this.erreurDepotField;
            }
            set
            {
                this.erreurDepotField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurTeledeclaration")]
        public erreurTD[] erreurTeledeclaration
        {
            get
            {
                return this.erreurTeledeclarationField;
            }
            set
            {
                this.erreurTeledeclarationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurTelepaiement")]
        public erreurTP[] erreurTelepaiement
        {
            get
            {
                return this.erreurTelepaiementField;
            }
            set
            {
                this.erreurTelepaiementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurFormulaire")]
        public erreurFormulaire[] erreurFormulaire
        {
            get
            {
                return this.erreurFormulaireField;
            }
            set
            {
                this.erreurFormulaireField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurEntreprise")]
        public erreurEntreprise1[] erreurEntreprise
        {
            get
            {
                return this.erreurEntrepriseField;
            }
            set
            {
                this.erreurEntrepriseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurEtablissement")]
        public erreurEtablissement1[] erreurEtablissement
        {
            get
            {
                return this.erreurEtablissementField;
            }
            set
            {
                this.erreurEtablissementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurSalarie")]
        public erreurSalarie1[] erreurSalarie
        {
            get
            {
                return this.erreurSalarieField;
            }
            set
            {
                this.erreurSalarieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurHonoraire")]
        public erreurHonoraire1[] erreurHonoraire
        {
            get
            {
                return this.erreurHonoraireField;
            }
            set
            {
                this.erreurHonoraireField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurDSN")]
        public erreurDSN[] erreurDSN
        {
            get
            {
                return this.erreurDSNField;
            }
            set
            {
                this.erreurDSNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erreurSansType")]
        public erreurSansType[] erreurSansType
        {
            get
            {
                return this.erreurSansTypeField;
            }
            set
            {
                this.erreurSansTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class depot
    {
        /// <remarks/>
        private string typeTeleprocedureField;

        /// <remarks/>
        private string destinataireField;

        /// <remarks/>
        private string typeTeledeclarationField;

        /// <remarks/>
        private System.DateTime dateRecepectionField;

        /// <remarks/>
        private string statutTeledeclarationField;

        /// <remarks/>
        private telepaiement[] telepaiementField;

        /// <remarks/>
        public string typeTeleprocedure
        {
            get
            {
                return this.typeTeleprocedureField;
            }
            set
            {
                this.typeTeleprocedureField = value;
            }
        }

        /// <remarks/>
        public string destinataire
        {
            get
            {
                return this.destinataireField;
            }
            set
            {
                this.destinataireField = value;
            }
        }

        /// <remarks/>
        public string typeTeledeclaration
        {
            get
            {
                return this.typeTeledeclarationField;
            }
            set
            {
                this.typeTeledeclarationField = value;
            }
        }

        /// <remarks/>
        public System.DateTime dateRecepection
        {
            get
            {
                return this.dateRecepectionField;
            }
            set
            {
                this.dateRecepectionField = value;
            }
        }

        /// <remarks/>
        public string statutTeledeclaration
        {
            get
            {
                return this.statutTeledeclarationField;
            }
            set
            {
                this.statutTeledeclarationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telepaiement")]
        public telepaiement[] telepaiement
        {
            get
            {
                return this.telepaiementField;
            }
            set
            {
                this.telepaiementField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class telepaiement
    {

        private int numeroField;

        private bool numeroFieldSpecified;

        private string statutField;

        /// <remarks/>
        public int numero
        {
            get
            {
                return this.numeroField;
            }
            set
            {
                this.numeroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroSpecified
        {
            get
            {
                return this.numeroFieldSpecified;
            }
            set
            {
                this.numeroFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string statut
        {
            get
            {
                return this.statutField;
            }
            set
            {
                this.statutField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "dossierComptable", Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class dossierComptable1
    {
        /// <remarks/>
        private string raisonSocialeField;

        /// <remarks/>
        private string idField;

        /// <remarks/>
        private int adsField;

        private bool adsFieldSpecified;

        /// <remarks/>
        private string rofField;

        /// <remarks/>
        private string rofOrigineField;

        /// <remarks/>
        private string numContratField;

        /// <remarks/>
        private string numCotisantField;

        /// <remarks/>
        private System.DateTime dateLimiteDepotField;

        private bool dateLimiteDepotFieldSpecified;

        /// <remarks/>
        private System.DateTime dateDebutDeclarationField;

        private bool dateDebutDeclarationFieldSpecified;

        /// <remarks/>
        private System.DateTime dateFinDeclarationField;

        private bool dateFinDeclarationFieldSpecified;

        /// <remarks/>
        public string raisonSociale
        {
            get
            {
                return this.raisonSocialeField;
            }
            set
            {
                this.raisonSocialeField = value;
            }
        }

        /// <remarks/>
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
        public int ads
        {
            get
            {
                return this.adsField;
            }
            set
            {
                this.adsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adsSpecified
        {
            get
            {
                return this.adsFieldSpecified;
            }
            set
            {
                this.adsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string rof
        {
            get
            {
                return this.rofField;
            }
            set
            {
                this.rofField = value;
            }
        }

        /// <remarks/>
        public string rofOrigine
        {
            get
            {
                return this.rofOrigineField;
            }
            set
            {
                this.rofOrigineField = value;
            }
        }

        /// <remarks/>
        public string numContrat
        {
            get
            {
                return this.numContratField;
            }
            set
            {
                this.numContratField = value;
            }
        }

        /// <remarks/>
        public string numCotisant
        {
            get
            {
                return this.numCotisantField;
            }
            set
            {
                this.numCotisantField = value;
            }
        }

        /// <remarks/>
        public System.DateTime dateLimiteDepot
        {
            get
            {
                return this.dateLimiteDepotField;
            }
            set
            {
                this.dateLimiteDepotField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateLimiteDepotSpecified
        {
            get
            {
                return this.dateLimiteDepotFieldSpecified;
            }
            set
            {
                this.dateLimiteDepotFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime dateDebutDeclaration
        {
            get
            {
                return this.dateDebutDeclarationField;
            }
            set
            {
                this.dateDebutDeclarationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateDebutDeclarationSpecified
        {
            get
            {
                return this.dateDebutDeclarationFieldSpecified;
            }
            set
            {
                this.dateDebutDeclarationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime dateFinDeclaration
        {
            get
            {
                return this.dateFinDeclarationField;
            }
            set
            {
                this.dateFinDeclarationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateFinDeclarationSpecified
        {
            get
            {
                return this.dateFinDeclarationFieldSpecified;
            }
            set
            {
                this.dateFinDeclarationFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class compteRendu
    {
        /// <remarks/>
        private string idField;

        /// <remarks/>
        private string referenceField;

        /// <remarks/>
        private string certificatField;

        /// <remarks/>
        private System.DateTime dateFabricationField;

        private bool dateFabricationFieldSpecified;

        /// <remarks/>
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
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        /// <remarks/>
        public string certificat
        {
            get
            {
                return this.certificatField;
            }
            set
            {
                this.certificatField = value;
            }
        }

        /// <remarks/>
        public System.DateTime dateFabrication
        {
            get
            {
                return this.dateFabricationField;
            }
            set
            {
                this.dateFabricationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateFabricationSpecified
        {
            get
            {
                return this.dateFabricationFieldSpecified;
            }
            set
            {
                this.dateFabricationFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "gestionnaire", Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class gestionnaire1
    {
        /// <remarks/>
        private string idField;

        /// <remarks/>
        private string telField;

        /// <remarks/>
        private string faxField;

        /// <remarks/>
        private string[] emailField;

        /// <remarks/>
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
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
            }
        }

        /// <remarks/>
        public string fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("email")]
        public string[] email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class erreurDepot : abstractErreur
    {

        private formulaire[] formulaireField;

        private rubrique1[] rubriqueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formulaire")]
        public formulaire[] formulaire
        {
            get
            {
                return this.formulaireField;
            }
            set
            {
                this.formulaireField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubrique")]
        public rubrique1[] rubrique
        {
            get
            {
                return this.rubriqueField;
            }
            set
            {
                this.rubriqueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class formulaire
    {

        private string formulaire1Field;

        private string donneeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formulaire")]
        public string formulaire1
        {
            get
            {
                return this.formulaire1Field;
            }
            set
            {
                this.formulaire1Field = value;
            }
        }

        /// <remarks/>
        public string donnee
        {
            get
            {
                return this.donneeField;
            }
            set
            {
                this.donneeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "rubrique", Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class rubrique1
    {
        /// <remarks/>
        private string codeField;

        /// <remarks/>
        private string nomField;

        /// <remarks/>
        private string valeurField;

        /// <remarks/>
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string nom
        {
            get
            {
                return this.nomField;
            }
            set
            {
                this.nomField = value;
            }
        }

        /// <remarks/>
        public string valeur
        {
            get
            {
                return this.valeurField;
            }
            set
            {
                this.valeurField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurSansType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurHonoraire1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurSalarie1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurEtablissement1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurEntreprise1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurFormulaire))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurTP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurTD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurDepot))]
    public abstract partial class abstractErreur
    {

        private string statutField;

        private string codeField;

        private string libelleField;

        private string[] libComplementaireField;

        private string qualifiantField;

        private string valeurField;

        /// <remarks/>
        public string statut
        {
            get
            {
                return this.statutField;
            }
            set
            {
                this.statutField = value;
            }
        }

        /// <remarks/>
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string libelle
        {
            get
            {
                return this.libelleField;
            }
            set
            {
                this.libelleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("libComplementaire")]
        public string[] libComplementaire
        {
            get
            {
                return this.libComplementaireField;
            }
            set
            {
                this.libComplementaireField = value;
            }
        }

        /// <remarks/>
        public string qualifiant
        {
            get
            {
                return this.qualifiantField;
            }
            set
            {
                this.qualifiantField = value;
            }
        }

        /// <remarks/>
        public string valeur
        {
            get
            {
                return this.valeurField;
            }
            set
            {
                this.valeurField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class erreurSansType : abstractErreur
    {

        private formulaire[] formulaireField;

        private rubrique1[] rubriqueField;

        private etablissement1[] etablissementField;

        private salarie1[] salarieField;

        private honoraire1[] honoraireField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formulaire")]
        public formulaire[] formulaire
        {
            get
            {
                return this.formulaireField;
            }
            set
            {
                this.formulaireField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubrique")]
        public rubrique1[] rubrique
        {
            get
            {
                return this.rubriqueField;
            }
            set
            {
                this.rubriqueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("etablissement")]
        public etablissement1[] etablissement
        {
            get
            {
                return this.etablissementField;
            }
            set
            {
                this.etablissementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("salarie")]
        public salarie1[] salarie
        {
            get
            {
                return this.salarieField;
            }
            set
            {
                this.salarieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("honoraire")]
        public honoraire1[] honoraire
        {
            get
            {
                return this.honoraireField;
            }
            set
            {
                this.honoraireField = value;
            }
        }
    }
}
