namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.AgircArrco {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class garantieDTO {
        
        private string versionField;
        
        private string idRCGarantieField;
        
        private string libelleGarantieField;
        
        private System.DateTime dateDebutEffetGarantieField;

        private bool dateDebutEffetGarantieFieldSpecified;

        private System.DateTime dateFinEffetGarantieField;

        private bool dateFinEffetGarantieFieldSpecified;

        private string modeCalculGarantieField;
        
        private string codeNatureGarantieField;
        
        private string codeObligatoireSupplGarantieField;
        
        private string codePRCField;
        
        private string codeTermeAppelField;
        
        private string codeTypeCalculGarantieField;
        
        private string indicateurAttrPointField;
        
        private string indicateurSommeIsoleField;
        
        private string indicateurSalaireFictifGarantieField;
        
        private string codeAssietteProportionnelField;
        
        private string codeUniteForfaitaireField;
        
        private string codeDeviseField;
        
        private string codePlafondField;
        
        private string codePeriodiciteForfaitaireField;
        
        private string dateAppelForfaitaireField;

        private double tauxCotisationProportionnelField;

        private bool tauxCotisationProportionnelFieldSpecified;

        private double nombreValeurForfaitaireField;

        private bool nombreValeurForfaitaireFieldSpecified;

        private double tauxOuMontantAppeleField;

        private bool tauxOuMontantAppeleFieldSpecified;

        private double tauxPartSalarialeField;

        private bool tauxPartSalarialeFieldSpecified;

        private double tauxPartPatronaleField;

        private bool tauxPartPatronaleFieldSpecified;

        private int nombrePointForfaitaireField;

        private bool nombrePointForfaitaireFieldSpecified;

        private int numeroOrdreRegroupGarantiesField;

        private bool numeroOrdreRegroupGarantiesFieldSpecified;

        private string libelleRegroupGarantiesField;

        private int numeroOrdreGarantieRegroupeeField;

        private bool numeroOrdreGarantieRegroupeeFieldSpecified;

        private string libelleCourtAssietteField;
        
        private string libelleTauxOuMontantContractuelField;
        
        private string libelleTauxOuMontantAppeleField;
        
        private string valeurPartPatronaleField;
        
        private string valeurPartSalarialeField;
        
        private string codeRegimeField;
        
        private string numeroInstitutionField;
        
        private TotalcotisationsDTO totalcotisationsField;
        
        private cotisationCalculeeUnitaireDTO[] cotisationsCalculeeUnitaireField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idRCGarantie {
            get {
                return this.idRCGarantieField;
            }
            set {
                this.idRCGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleGarantie {
            get {
                return this.libelleGarantieField;
            }
            set {
                this.libelleGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateDebutEffetGarantie {
            get {
                return this.dateDebutEffetGarantieField;
            }
            set {
                this.dateDebutEffetGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateDebutEffetGarantieSpecified {
            get {
                return this.dateDebutEffetGarantieFieldSpecified;
            }
            set {
                this.dateDebutEffetGarantieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateFinEffetGarantie {
            get {
                return this.dateFinEffetGarantieField;
            }
            set {
                this.dateFinEffetGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateFinEffetGarantieSpecified {
            get {
                return this.dateFinEffetGarantieFieldSpecified;
            }
            set {
                this.dateFinEffetGarantieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeCalculGarantie {
            get {
                return this.modeCalculGarantieField;
            }
            set {
                this.modeCalculGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeNatureGarantie {
            get {
                return this.codeNatureGarantieField;
            }
            set {
                this.codeNatureGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeObligatoireSupplGarantie {
            get {
                return this.codeObligatoireSupplGarantieField;
            }
            set {
                this.codeObligatoireSupplGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codePRC {
            get {
                return this.codePRCField;
            }
            set {
                this.codePRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeTermeAppel {
            get {
                return this.codeTermeAppelField;
            }
            set {
                this.codeTermeAppelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeTypeCalculGarantie {
            get {
                return this.codeTypeCalculGarantieField;
            }
            set {
                this.codeTypeCalculGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indicateurAttrPoint {
            get {
                return this.indicateurAttrPointField;
            }
            set {
                this.indicateurAttrPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indicateurSommeIsole {
            get {
                return this.indicateurSommeIsoleField;
            }
            set {
                this.indicateurSommeIsoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indicateurSalaireFictifGarantie {
            get {
                return this.indicateurSalaireFictifGarantieField;
            }
            set {
                this.indicateurSalaireFictifGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeAssietteProportionnel {
            get {
                return this.codeAssietteProportionnelField;
            }
            set {
                this.codeAssietteProportionnelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeUniteForfaitaire {
            get {
                return this.codeUniteForfaitaireField;
            }
            set {
                this.codeUniteForfaitaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeDevise {
            get {
                return this.codeDeviseField;
            }
            set {
                this.codeDeviseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codePlafond {
            get {
                return this.codePlafondField;
            }
            set {
                this.codePlafondField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codePeriodiciteForfaitaire {
            get {
                return this.codePeriodiciteForfaitaireField;
            }
            set {
                this.codePeriodiciteForfaitaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dateAppelForfaitaire {
            get {
                return this.dateAppelForfaitaireField;
            }
            set {
                this.dateAppelForfaitaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double tauxCotisationProportionnel {
            get {
                return this.tauxCotisationProportionnelField;
            }
            set {
                this.tauxCotisationProportionnelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxCotisationProportionnelSpecified {
            get {
                return this.tauxCotisationProportionnelFieldSpecified;
            }
            set {
                this.tauxCotisationProportionnelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double nombreValeurForfaitaire {
            get {
                return this.nombreValeurForfaitaireField;
            }
            set {
                this.nombreValeurForfaitaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nombreValeurForfaitaireSpecified {
            get {
                return this.nombreValeurForfaitaireFieldSpecified;
            }
            set {
                this.nombreValeurForfaitaireFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double tauxOuMontantAppele {
            get {
                return this.tauxOuMontantAppeleField;
            }
            set {
                this.tauxOuMontantAppeleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxOuMontantAppeleSpecified {
            get {
                return this.tauxOuMontantAppeleFieldSpecified;
            }
            set {
                this.tauxOuMontantAppeleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double tauxPartSalariale {
            get {
                return this.tauxPartSalarialeField;
            }
            set {
                this.tauxPartSalarialeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxPartSalarialeSpecified {
            get {
                return this.tauxPartSalarialeFieldSpecified;
            }
            set {
                this.tauxPartSalarialeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double tauxPartPatronale {
            get {
                return this.tauxPartPatronaleField;
            }
            set {
                this.tauxPartPatronaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxPartPatronaleSpecified {
            get {
                return this.tauxPartPatronaleFieldSpecified;
            }
            set {
                this.tauxPartPatronaleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nombrePointForfaitaire {
            get {
                return this.nombrePointForfaitaireField;
            }
            set {
                this.nombrePointForfaitaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nombrePointForfaitaireSpecified {
            get {
                return this.nombrePointForfaitaireFieldSpecified;
            }
            set {
                this.nombrePointForfaitaireFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numeroOrdreRegroupGaranties {
            get {
                return this.numeroOrdreRegroupGarantiesField;
            }
            set {
                this.numeroOrdreRegroupGarantiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroOrdreRegroupGarantiesSpecified {
            get {
                return this.numeroOrdreRegroupGarantiesFieldSpecified;
            }
            set {
                this.numeroOrdreRegroupGarantiesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleRegroupGaranties {
            get {
                return this.libelleRegroupGarantiesField;
            }
            set {
                this.libelleRegroupGarantiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numeroOrdreGarantieRegroupee {
            get {
                return this.numeroOrdreGarantieRegroupeeField;
            }
            set {
                this.numeroOrdreGarantieRegroupeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroOrdreGarantieRegroupeeSpecified {
            get {
                return this.numeroOrdreGarantieRegroupeeFieldSpecified;
            }
            set {
                this.numeroOrdreGarantieRegroupeeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleCourtAssiette {
            get {
                return this.libelleCourtAssietteField;
            }
            set {
                this.libelleCourtAssietteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleTauxOuMontantContractuel {
            get {
                return this.libelleTauxOuMontantContractuelField;
            }
            set {
                this.libelleTauxOuMontantContractuelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleTauxOuMontantAppele {
            get {
                return this.libelleTauxOuMontantAppeleField;
            }
            set {
                this.libelleTauxOuMontantAppeleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valeurPartPatronale {
            get {
                return this.valeurPartPatronaleField;
            }
            set {
                this.valeurPartPatronaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valeurPartSalariale {
            get {
                return this.valeurPartSalarialeField;
            }
            set {
                this.valeurPartSalarialeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeRegime {
            get {
                return this.codeRegimeField;
            }
            set {
                this.codeRegimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroInstitution {
            get {
                return this.numeroInstitutionField;
            }
            set {
                this.numeroInstitutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TotalcotisationsDTO totalcotisations {
            get {
                return this.totalcotisationsField;
            }
            set {
                this.totalcotisationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("cotisationCalculeeUnitaire", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public cotisationCalculeeUnitaireDTO[] cotisationsCalculeeUnitaire {
            get {
                return this.cotisationsCalculeeUnitaireField;
            }
            set {
                this.cotisationsCalculeeUnitaireField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cotisationCalculeeUnitaireDTO {
        
        private string versionField;
        
        private string libelleGarantieField;
        
        private string idLienCatProField;
        
        private string codeTypeCotisationField;
        
        private string libelleTypeCotisationField;
        
        private string codeNatureVentilationField;
        
        private string libelleNatureVentilationField;
        
        private string codeAssiettePrincipaleField;

        private double montantAssiettePrincipaleField;

        private bool montantAssiettePrincipaleFieldSpecified;

        private double tauxCotisationPrincipaleField;

        private bool tauxCotisationPrincipaleFieldSpecified;

        private string indValiditeTauxCotisPrinField;
        
        private string indValiditeMontantAssPrinField;
        
        private string signeMontantAssPrinField;
        
        private string codeAssietteSecondaireField;

        private double montantAssietteSecondaireField;

        private bool montantAssietteSecondaireFieldSpecified;

        private double tauxCotisSecondaireField;

        private bool tauxCotisSecondaireFieldSpecified;

        private string indValiditeTauxCotisSecField;
        
        private string indValiditeMontantAssSecField;
        
        private string signeMontantAssSecondaireField;

        private double tauxAppeleField;

        private bool tauxAppeleFieldSpecified;

        private double montantsPeriodeCalculField;
        
        private string signeMontantsPeriodeCalculField;

        private double montantsPeriodeNotifieeField;

        private string signeMontantsPeriodeNotifieeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleGarantie {
            get {
                return this.libelleGarantieField;
            }
            set {
                this.libelleGarantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idLienCatPro {
            get {
                return this.idLienCatProField;
            }
            set {
                this.idLienCatProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeTypeCotisation {
            get {
                return this.codeTypeCotisationField;
            }
            set {
                this.codeTypeCotisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleTypeCotisation {
            get {
                return this.libelleTypeCotisationField;
            }
            set {
                this.libelleTypeCotisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeNatureVentilation {
            get {
                return this.codeNatureVentilationField;
            }
            set {
                this.codeNatureVentilationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleNatureVentilation {
            get {
                return this.libelleNatureVentilationField;
            }
            set {
                this.libelleNatureVentilationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeAssiettePrincipale {
            get {
                return this.codeAssiettePrincipaleField;
            }
            set {
                this.codeAssiettePrincipaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double montantAssiettePrincipale {
            get {
                return this.montantAssiettePrincipaleField;
            }
            set {
                this.montantAssiettePrincipaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantAssiettePrincipaleSpecified {
            get {
                return this.montantAssiettePrincipaleFieldSpecified;
            }
            set {
                this.montantAssiettePrincipaleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double tauxCotisationPrincipale {
            get {
                return this.tauxCotisationPrincipaleField;
            }
            set {
                this.tauxCotisationPrincipaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxCotisationPrincipaleSpecified {
            get {
                return this.tauxCotisationPrincipaleFieldSpecified;
            }
            set {
                this.tauxCotisationPrincipaleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indValiditeTauxCotisPrin {
            get {
                return this.indValiditeTauxCotisPrinField;
            }
            set {
                this.indValiditeTauxCotisPrinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indValiditeMontantAssPrin {
            get {
                return this.indValiditeMontantAssPrinField;
            }
            set {
                this.indValiditeMontantAssPrinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string signeMontantAssPrin {
            get {
                return this.signeMontantAssPrinField;
            }
            set {
                this.signeMontantAssPrinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeAssietteSecondaire {
            get {
                return this.codeAssietteSecondaireField;
            }
            set {
                this.codeAssietteSecondaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double montantAssietteSecondaire {
            get {
                return this.montantAssietteSecondaireField;
            }
            set {
                this.montantAssietteSecondaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantAssietteSecondaireSpecified {
            get {
                return this.montantAssietteSecondaireFieldSpecified;
            }
            set {
                this.montantAssietteSecondaireFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double tauxCotisSecondaire {
            get {
                return this.tauxCotisSecondaireField;
            }
            set {
                this.tauxCotisSecondaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxCotisSecondaireSpecified {
            get {
                return this.tauxCotisSecondaireFieldSpecified;
            }
            set {
                this.tauxCotisSecondaireFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indValiditeTauxCotisSec {
            get {
                return this.indValiditeTauxCotisSecField;
            }
            set {
                this.indValiditeTauxCotisSecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indValiditeMontantAssSec {
            get {
                return this.indValiditeMontantAssSecField;
            }
            set {
                this.indValiditeMontantAssSecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string signeMontantAssSecondaire {
            get {
                return this.signeMontantAssSecondaireField;
            }
            set {
                this.signeMontantAssSecondaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double tauxAppele {
            get {
                return this.tauxAppeleField;
            }
            set {
                this.tauxAppeleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxAppeleSpecified {
            get {
                return this.tauxAppeleFieldSpecified;
            }
            set {
                this.tauxAppeleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double montantsPeriodeCalcul {
            get {
                return this.montantsPeriodeCalculField;
            }
            set {
                this.montantsPeriodeCalculField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string signeMontantsPeriodeCalcul {
            get {
                return this.signeMontantsPeriodeCalculField;
            }
            set {
                this.signeMontantsPeriodeCalculField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double montantsPeriodeNotifiee {
            get {
                return this.montantsPeriodeNotifieeField;
            }
            set {
                this.montantsPeriodeNotifieeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string signeMontantsPeriodeNotifiee {
            get {
                return this.signeMontantsPeriodeNotifieeField;
            }
            set {
                this.signeMontantsPeriodeNotifieeField = value;
            }
        }
    }
}
