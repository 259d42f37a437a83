namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.AgircArrco {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class accuseReceptionDSNDTO {
        
        private declarationDTO declarationField;
        
        private entrepriseDeclareeDTO entrepriseDeclareeField;
        
        private etablissementDeclareDTO etablissementDeclareField;
        
        private creDsnDTO creDsnField;
        
        private paiementDeclareDTO[] paiementsDeclareField;
        
        private contratDTO[] contratsField;
        
        private libelleComplementaireDTO libelleComplementaireField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public declarationDTO declaration {
            get {
                return this.declarationField;
            }
            set {
                this.declarationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public entrepriseDeclareeDTO entrepriseDeclaree {
            get {
                return this.entrepriseDeclareeField;
            }
            set {
                this.entrepriseDeclareeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public etablissementDeclareDTO etablissementDeclare {
            get {
                return this.etablissementDeclareField;
            }
            set {
                this.etablissementDeclareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public creDsnDTO creDsn {
            get {
                return this.creDsnField;
            }
            set {
                this.creDsnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("paiementDeclare", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public paiementDeclareDTO[] paiementsDeclare {
            get {
                return this.paiementsDeclareField;
            }
            set {
                this.paiementsDeclareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contrat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public contratDTO[] contrats {
            get {
                return this.contratsField;
            }
            set {
                this.contratsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public libelleComplementaireDTO libelleComplementaire {
            get {
                return this.libelleComplementaireField;
            }
            set {
                this.libelleComplementaireField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class declarationDTO {
        
        private System.DateTime dateDebutField;
        
        private bool dateDebutFieldSpecified;
        
        private System.DateTime dateFinField;
        
        private bool dateFinFieldSpecified;
        
        private int nombreIndividusDeclaresField;
        
        private bool nombreIndividusDeclaresFieldSpecified;
        
        private string codeTypeDeclarationField;
        
        private string libelleCodeTypeDeclarationField;
        
        private int numeroFractionField;
        
        private bool numeroFractionFieldSpecified;
        
        private int nombreFractionAttendueField;
        
        private bool nombreFractionAttendueFieldSpecified;
        
        private string codeDeviseField;
        
        private string libelleCodeDeviseField;
        
        private string versionField;
        
        private System.DateTime dateEffetStatutCourantField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateDebut {
            get {
                return this.dateDebutField;
            }
            set {
                this.dateDebutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateDebutSpecified {
            get {
                return this.dateDebutFieldSpecified;
            }
            set {
                this.dateDebutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateFin {
            get {
                return this.dateFinField;
            }
            set {
                this.dateFinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateFinSpecified {
            get {
                return this.dateFinFieldSpecified;
            }
            set {
                this.dateFinFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nombreIndividusDeclares {
            get {
                return this.nombreIndividusDeclaresField;
            }
            set {
                this.nombreIndividusDeclaresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nombreIndividusDeclaresSpecified {
            get {
                return this.nombreIndividusDeclaresFieldSpecified;
            }
            set {
                this.nombreIndividusDeclaresFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeTypeDeclaration {
            get {
                return this.codeTypeDeclarationField;
            }
            set {
                this.codeTypeDeclarationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleCodeTypeDeclaration {
            get {
                return this.libelleCodeTypeDeclarationField;
            }
            set {
                this.libelleCodeTypeDeclarationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numeroFraction {
            get {
                return this.numeroFractionField;
            }
            set {
                this.numeroFractionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroFractionSpecified {
            get {
                return this.numeroFractionFieldSpecified;
            }
            set {
                this.numeroFractionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nombreFractionAttendue {
            get {
                return this.nombreFractionAttendueField;
            }
            set {
                this.nombreFractionAttendueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nombreFractionAttendueSpecified {
            get {
                return this.nombreFractionAttendueFieldSpecified;
            }
            set {
                this.nombreFractionAttendueFieldSpecified = value;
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
        public string libelleCodeDevise {
            get {
                return this.libelleCodeDeviseField;
            }
            set {
                this.libelleCodeDeviseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateEffetStatutCourant {
            get {
                return this.dateEffetStatutCourantField;
            }
            set {
                this.dateEffetStatutCourantField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class libelleComplementaireDTO {
        
        private string libelleComplementField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleComplement {
            get {
                return this.libelleComplementField;
            }
            set {
                this.libelleComplementField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class contratDTO {
        
        private string codeStatutCategorielField;
        
        private string libelleStatutCategorielField;
        
        private int nombreContratTravailField;
        
        private bool nombreContratTravailFieldSpecified;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeStatutCategoriel {
            get {
                return this.codeStatutCategorielField;
            }
            set {
                this.codeStatutCategorielField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleStatutCategoriel {
            get {
                return this.libelleStatutCategorielField;
            }
            set {
                this.libelleStatutCategorielField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nombreContratTravail {
            get {
                return this.nombreContratTravailField;
            }
            set {
                this.nombreContratTravailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nombreContratTravailSpecified {
            get {
                return this.nombreContratTravailFieldSpecified;
            }
            set {
                this.nombreContratTravailFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class paiementDeclareDTO {
        
        private System.DateTime dateDebutPeriodeRattachementField;
        
        private bool dateDebutPeriodeRattachementFieldSpecified;
        
        private System.DateTime dateFinPeriodeRattachementField;
        
        private bool dateFinPeriodeRattachementFieldSpecified;
        
        private System.DateTime datePaiementField;
        
        private bool datePaiementFieldSpecified;
        
        private string idOrganismeProtectionSocialeField;
        
        private string identifiantEntiteAffectationOperationField;
        
        private string libelleBICField;
        
        private string libelleIBANField;
        
        private string modePaiementField;
        
        private double montantVersementField;
        
        private bool montantVersementFieldSpecified;
        
        private string siretPayeurField;
        
        private string libelleGPSField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateDebutPeriodeRattachement {
            get {
                return this.dateDebutPeriodeRattachementField;
            }
            set {
                this.dateDebutPeriodeRattachementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateDebutPeriodeRattachementSpecified {
            get {
                return this.dateDebutPeriodeRattachementFieldSpecified;
            }
            set {
                this.dateDebutPeriodeRattachementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateFinPeriodeRattachement {
            get {
                return this.dateFinPeriodeRattachementField;
            }
            set {
                this.dateFinPeriodeRattachementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateFinPeriodeRattachementSpecified {
            get {
                return this.dateFinPeriodeRattachementFieldSpecified;
            }
            set {
                this.dateFinPeriodeRattachementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime datePaiement {
            get {
                return this.datePaiementField;
            }
            set {
                this.datePaiementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datePaiementSpecified {
            get {
                return this.datePaiementFieldSpecified;
            }
            set {
                this.datePaiementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idOrganismeProtectionSociale {
            get {
                return this.idOrganismeProtectionSocialeField;
            }
            set {
                this.idOrganismeProtectionSocialeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identifiantEntiteAffectationOperation {
            get {
                return this.identifiantEntiteAffectationOperationField;
            }
            set {
                this.identifiantEntiteAffectationOperationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleBIC {
            get {
                return this.libelleBICField;
            }
            set {
                this.libelleBICField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleIBAN {
            get {
                return this.libelleIBANField;
            }
            set {
                this.libelleIBANField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modePaiement {
            get {
                return this.modePaiementField;
            }
            set {
                this.modePaiementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double montantVersement {
            get {
                return this.montantVersementField;
            }
            set {
                this.montantVersementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantVersementSpecified {
            get {
                return this.montantVersementFieldSpecified;
            }
            set {
                this.montantVersementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string siretPayeur {
            get {
                return this.siretPayeurField;
            }
            set {
                this.siretPayeurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleGPS {
            get {
                return this.libelleGPSField;
            }
            set {
                this.libelleGPSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class creDsnDTO {
        
        private double mtTotalAgircField;
        
        private bool mtTotalAgircFieldSpecified;
        
        private double mtTotalArrcoField;
        
        private bool mtTotalArrcoFieldSpecified;
        
        private double mtTotalRFField;
        
        private bool mtTotalRFFieldSpecified;
        
        private double mtAllegAAField;
        
        private bool mtAllegAAFieldSpecified;
        
        private System.DateTime dateDemarrageRFField;
        
        private System.DateTime dateDemarrageAGField;
        
        private bool indAssocCotDclaField;
        
        private bool indAllgGenEcartField;
        
        private bool anoRegulAntField;
        
        private string versionField;
        
        private double mtExoLODEOMField;
        
        private bool mtExoLODEOMFieldSpecified;
        
        private double mtExoAideDomField;
        
        private bool mtExoAideDomFieldSpecified;
        
        public creDsnDTO() {
            this.anoRegulAntField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double mtTotalAgirc {
            get {
                return this.mtTotalAgircField;
            }
            set {
                this.mtTotalAgircField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtTotalAgircSpecified {
            get {
                return this.mtTotalAgircFieldSpecified;
            }
            set {
                this.mtTotalAgircFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double mtTotalArrco {
            get {
                return this.mtTotalArrcoField;
            }
            set {
                this.mtTotalArrcoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtTotalArrcoSpecified {
            get {
                return this.mtTotalArrcoFieldSpecified;
            }
            set {
                this.mtTotalArrcoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double mtTotalRF {
            get {
                return this.mtTotalRFField;
            }
            set {
                this.mtTotalRFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtTotalRFSpecified {
            get {
                return this.mtTotalRFFieldSpecified;
            }
            set {
                this.mtTotalRFFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double mtAllegAA {
            get {
                return this.mtAllegAAField;
            }
            set {
                this.mtAllegAAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtAllegAASpecified {
            get {
                return this.mtAllegAAFieldSpecified;
            }
            set {
                this.mtAllegAAFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateDemarrageRF {
            get {
                return this.dateDemarrageRFField;
            }
            set {
                this.dateDemarrageRFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dateDemarrageAG {
            get {
                return this.dateDemarrageAGField;
            }
            set {
                this.dateDemarrageAGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool indAssocCotDcla {
            get {
                return this.indAssocCotDclaField;
            }
            set {
                this.indAssocCotDclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool indAllgGenEcart {
            get {
                return this.indAllgGenEcartField;
            }
            set {
                this.indAllgGenEcartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool anoRegulAnt {
            get {
                return this.anoRegulAntField;
            }
            set {
                this.anoRegulAntField = value;
            }
        }
        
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
        public double mtExoLODEOM {
            get {
                return this.mtExoLODEOMField;
            }
            set {
                this.mtExoLODEOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtExoLODEOMSpecified {
            get {
                return this.mtExoLODEOMFieldSpecified;
            }
            set {
                this.mtExoLODEOMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double mtExoAideDom {
            get {
                return this.mtExoAideDomField;
            }
            set {
                this.mtExoAideDomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtExoAideDomSpecified {
            get {
                return this.mtExoAideDomFieldSpecified;
            }
            set {
                this.mtExoAideDomFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class etablissementDeclareDTO {
        
        private string codeNAFField;
        
        private string codePostalField;
        
        private string codeTypeRemunerationExpatrieField;
        
        private string libelleComplementLocalisationField;
        
        private string libelleComplementLocalisationVoieField;
        
        private string libelleLocaliteField;
        
        private string libelleNicField;
        
        private string numeroNatureLibelleVoieField;
        
        private string libelleEnseigneEtablissementField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeNAF {
            get {
                return this.codeNAFField;
            }
            set {
                this.codeNAFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeTypeRemunerationExpatrie {
            get {
                return this.codeTypeRemunerationExpatrieField;
            }
            set {
                this.codeTypeRemunerationExpatrieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleComplementLocalisation {
            get {
                return this.libelleComplementLocalisationField;
            }
            set {
                this.libelleComplementLocalisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleComplementLocalisationVoie {
            get {
                return this.libelleComplementLocalisationVoieField;
            }
            set {
                this.libelleComplementLocalisationVoieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleLocalite {
            get {
                return this.libelleLocaliteField;
            }
            set {
                this.libelleLocaliteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleNic {
            get {
                return this.libelleNicField;
            }
            set {
                this.libelleNicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroNatureLibelleVoie {
            get {
                return this.numeroNatureLibelleVoieField;
            }
            set {
                this.numeroNatureLibelleVoieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleEnseigneEtablissement {
            get {
                return this.libelleEnseigneEtablissementField;
            }
            set {
                this.libelleEnseigneEtablissementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class entrepriseDeclareeDTO {
        
        private string codeAPEField;
        
        private string codePostalField;
        
        private string libelleComplementLocalisationField;
        
        private string libelleComplementLocalisationVoieField;
        
        private string libelleLocaliteField;
        
        private string libelleNicField;
        
        private string libelleSirenField;
        
        private int nombreEffectifMoyenField;
        
        private bool nombreEffectifMoyenFieldSpecified;
        
        private string numeroNatureLibelleVoieField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codeAPE {
            get {
                return this.codeAPEField;
            }
            set {
                this.codeAPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleComplementLocalisation {
            get {
                return this.libelleComplementLocalisationField;
            }
            set {
                this.libelleComplementLocalisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleComplementLocalisationVoie {
            get {
                return this.libelleComplementLocalisationVoieField;
            }
            set {
                this.libelleComplementLocalisationVoieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleLocalite {
            get {
                return this.libelleLocaliteField;
            }
            set {
                this.libelleLocaliteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleNic {
            get {
                return this.libelleNicField;
            }
            set {
                this.libelleNicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string libelleSiren {
            get {
                return this.libelleSirenField;
            }
            set {
                this.libelleSirenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nombreEffectifMoyen {
            get {
                return this.nombreEffectifMoyenField;
            }
            set {
                this.nombreEffectifMoyenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nombreEffectifMoyenSpecified {
            get {
                return this.nombreEffectifMoyenFieldSpecified;
            }
            set {
                this.nombreEffectifMoyenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroNatureLibelleVoie {
            get {
                return this.numeroNatureLibelleVoieField;
            }
            set {
                this.numeroNatureLibelleVoieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
