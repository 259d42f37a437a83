using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.OrganismesComplementairesV114 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FichierDeclaration {
        
        private object[] itemsField;
        
        private FichierDeclarationRetourMetier[] retourMetierField;
        
        private string idDecField;
        
        private FichierDeclarationNatureDecla natureDeclaField;
        
        private FichierDeclarationTypeDecla typeDeclaField;
        
        private FichierDeclarationFractionDecla fractionDeclaField;
        
        private string noOrdreDeclaField;
        
        private string idDecARField;
        
        private string dateMoisDecField;
        
        private string dateConstitutionField;
        
        private string idEvtField;
        
        private FichierDeclarationChampDec champDecField;
        
        private bool champDecFieldSpecified;
        
        private FichierDeclarationNatureEvent natureEventField;
        
        private bool natureEventFieldSpecified;
        
        private string sirenDeclaField;
        
        private string nicSiegeDeclaField;
        
        private string nicAffectationField;
        
        private string codeOCField;
        
        private string codeDELEGField;
        
        private string codeProducteurCRMField;
        
        private string nomProducteurCRMField;
        
        private string dateHeureProductionCRMField;
        
        private string nbreSalField;
        
        private string nbreErreurField;
        
        private string nbreCritiqueField;
        
        private string nbreAffField;
        
        private string nbreRadField;
        
        private string nomContactField;
        
        private string telContactField;
        
        private string mailContactField;
        
        private FichierDeclarationCodeRetourDecla codeRetourDeclaField;
        
        private string complementRetourDeclaField;
        
        [System.Xml.Serialization.XmlElementAttribute("MandatNetE", typeof(FichierDeclarationMandatNetE))]
        [System.Xml.Serialization.XmlElementAttribute("MandatProp", typeof(FichierDeclarationMandatProp))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RetourMetier")]
        public FichierDeclarationRetourMetier[] RetourMetier {
            get {
                return this.retourMetierField;
            }
            set {
                this.retourMetierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IdDec {
            get {
                return this.idDecField;
            }
            set {
                this.idDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationNatureDecla NatureDecla {
            get {
                return this.natureDeclaField;
            }
            set {
                this.natureDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationTypeDecla TypeDecla {
            get {
                return this.typeDeclaField;
            }
            set {
                this.typeDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationFractionDecla FractionDecla {
            get {
                return this.fractionDeclaField;
            }
            set {
                this.fractionDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NoOrdreDecla {
            get {
                return this.noOrdreDeclaField;
            }
            set {
                this.noOrdreDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IdDecAR {
            get {
                return this.idDecARField;
            }
            set {
                this.idDecARField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DateMoisDec {
            get {
                return this.dateMoisDecField;
            }
            set {
                this.dateMoisDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DateConstitution {
            get {
                return this.dateConstitutionField;
            }
            set {
                this.dateConstitutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IdEvt {
            get {
                return this.idEvtField;
            }
            set {
                this.idEvtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationChampDec ChampDec {
            get {
                return this.champDecField;
            }
            set {
                this.champDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChampDecSpecified {
            get {
                return this.champDecFieldSpecified;
            }
            set {
                this.champDecFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationNatureEvent NatureEvent {
            get {
                return this.natureEventField;
            }
            set {
                this.natureEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NatureEventSpecified {
            get {
                return this.natureEventFieldSpecified;
            }
            set {
                this.natureEventFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SirenDecla {
            get {
                return this.sirenDeclaField;
            }
            set {
                this.sirenDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NicSiegeDecla {
            get {
                return this.nicSiegeDeclaField;
            }
            set {
                this.nicSiegeDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NicAffectation {
            get {
                return this.nicAffectationField;
            }
            set {
                this.nicAffectationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string CodeOC {
            get {
                return this.codeOCField;
            }
            set {
                this.codeOCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string CodeDELEG {
            get {
                return this.codeDELEGField;
            }
            set {
                this.codeDELEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string CodeProducteurCRM {
            get {
                return this.codeProducteurCRMField;
            }
            set {
                this.codeProducteurCRMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NomProducteurCRM {
            get {
                return this.nomProducteurCRMField;
            }
            set {
                this.nomProducteurCRMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DateHeureProductionCRM {
            get {
                return this.dateHeureProductionCRMField;
            }
            set {
                this.dateHeureProductionCRMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NbreSal {
            get {
                return this.nbreSalField;
            }
            set {
                this.nbreSalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NbreErreur {
            get {
                return this.nbreErreurField;
            }
            set {
                this.nbreErreurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NbreCritique {
            get {
                return this.nbreCritiqueField;
            }
            set {
                this.nbreCritiqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NbreAff {
            get {
                return this.nbreAffField;
            }
            set {
                this.nbreAffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NbreRad {
            get {
                return this.nbreRadField;
            }
            set {
                this.nbreRadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NomContact {
            get {
                return this.nomContactField;
            }
            set {
                this.nomContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TelContact {
            get {
                return this.telContactField;
            }
            set {
                this.telContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string MailContact {
            get {
                return this.mailContactField;
            }
            set {
                this.mailContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationCodeRetourDecla CodeRetourDecla {
            get {
                return this.codeRetourDeclaField;
            }
            set {
                this.codeRetourDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ComplementRetourDecla {
            get {
                return this.complementRetourDeclaField;
            }
            set {
                this.complementRetourDeclaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NombreErreurs
        {
            get
            {
                int result;
                return int.TryParse(this.NbreErreur, out result) ? result : 0;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NombreCritiques
        {
            get
            {
                int result;
                return int.TryParse(this.NbreCritique, out result) ? result : 0;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? DateHeureProduction
        {
            get
            {
                System.DateTime result;
                return System.DateTime.TryParseExact(this.DateHeureProductionCRM, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result) ? (System.DateTime?)result : null;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FichierDeclarationMandatNetE {
        
        private string bICField;
        
        private string iBANField;
        
        private string iCSField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string BIC {
            get {
                return this.bICField;
            }
            set {
                this.bICField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IBAN {
            get {
                return this.iBANField;
            }
            set {
                this.iBANField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ICS {
            get {
                return this.iCSField;
            }
            set {
                this.iCSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FichierDeclarationMandatProp {
        
        private string bICField;
        
        private string iBANField;
        
        private string iCSField;
        
        private string uRLMandatPropField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string BIC {
            get {
                return this.bICField;
            }
            set {
                this.bICField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IBAN {
            get {
                return this.iBANField;
            }
            set {
                this.iBANField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ICS {
            get {
                return this.iCSField;
            }
            set {
                this.iCSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string URLMandatProp {
            get {
                return this.uRLMandatPropField;
            }
            set {
                this.uRLMandatPropField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FichierDeclarationRetourMetier {
        
        private FichierDeclarationRetourMetierContexteRetourMetier[] contexteRetourMetierField;
        
        private string idRetourField;
        
        private string nbErreursSimilairesField;
        
        private FichierDeclarationRetourMetierCodeRetourMetier codeRetourMetierField;
        
        private string libelCodeRetourMetierField;
        
        private FichierDeclarationRetourMetierCriticiteRetour criticiteRetourField;
        
        private bool criticiteRetourFieldSpecified;
        
        private string descriptionRetourField;
        
        private string rubriqueBlocRetourField;
        
        private string libelRubBlocRetourField;
        
        private string valeurRubriqueErreurField;
        
        private string libelValRubriqueErreurField;
        
        private string valeurCorrigeeAjouteeField;
        
        private string libelValCorrigeeAjouteeField;
        
        private string dateEvtField;
        
        [System.Xml.Serialization.XmlElementAttribute("ContexteRetourMetier")]
        public FichierDeclarationRetourMetierContexteRetourMetier[] ContexteRetourMetier {
            get {
                return this.contexteRetourMetierField;
            }
            set {
                this.contexteRetourMetierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IdRetour {
            get {
                return this.idRetourField;
            }
            set {
                this.idRetourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NbErreursSimilaires {
            get {
                return this.nbErreursSimilairesField;
            }
            set {
                this.nbErreursSimilairesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationRetourMetierCodeRetourMetier CodeRetourMetier {
            get {
                return this.codeRetourMetierField;
            }
            set {
                this.codeRetourMetierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string LibelCodeRetourMetier {
            get {
                return this.libelCodeRetourMetierField;
            }
            set {
                this.libelCodeRetourMetierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FichierDeclarationRetourMetierCriticiteRetour CriticiteRetour {
            get {
                return this.criticiteRetourField;
            }
            set {
                this.criticiteRetourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CriticiteRetourSpecified {
            get {
                return this.criticiteRetourFieldSpecified;
            }
            set {
                this.criticiteRetourFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DescriptionRetour {
            get {
                return this.descriptionRetourField;
            }
            set {
                this.descriptionRetourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RubriqueBlocRetour {
            get {
                return this.rubriqueBlocRetourField;
            }
            set {
                this.rubriqueBlocRetourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string LibelRubBlocRetour {
            get {
                return this.libelRubBlocRetourField;
            }
            set {
                this.libelRubBlocRetourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ValeurRubriqueErreur {
            get {
                return this.valeurRubriqueErreurField;
            }
            set {
                this.valeurRubriqueErreurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string LibelValRubriqueErreur {
            get {
                return this.libelValRubriqueErreurField;
            }
            set {
                this.libelValRubriqueErreurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ValeurCorrigeeAjoutee {
            get {
                return this.valeurCorrigeeAjouteeField;
            }
            set {
                this.valeurCorrigeeAjouteeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string LibelValCorrigeeAjoutee {
            get {
                return this.libelValCorrigeeAjouteeField;
            }
            set {
                this.libelValCorrigeeAjouteeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DateEvt {
            get {
                return this.dateEvtField;
            }
            set {
                this.dateEvtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FichierDeclarationRetourMetierContexteRetourMetier {
        
        private string rubriqueField;
        
        private string libelleField;
        
        private string valeurField;
        
        private string libelValField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Rubrique {
            get {
                return this.rubriqueField;
            }
            set {
                this.rubriqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Valeur {
            get {
                return this.valeurField;
            }
            set {
                this.valeurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string LibelVal {
            get {
                return this.libelValField;
            }
            set {
                this.libelValField = value;
            }
        }
    }
}
