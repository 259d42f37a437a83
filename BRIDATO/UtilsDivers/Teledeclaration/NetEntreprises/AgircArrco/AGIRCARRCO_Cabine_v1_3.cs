namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.AgircArrco {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class enveloppeRoot {
        
        private enveloppe[] enveloppeField;
        
        [System.Xml.Serialization.XmlElementAttribute("enveloppe")]
        public enveloppe[] enveloppe {
            get {
                return this.enveloppeField;
            }
            set {
                this.enveloppeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class enveloppe {
        
        private CRMType[] enveloppeContenuField;
        
        private EnveloppeMetaDonneesType enveloppeMetaDonneesField;
        
        private ObjetGestionType objetGestionField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("crm", IsNullable=false)]
        public CRMType[] enveloppeContenu {
            get {
                return this.enveloppeContenuField;
            }
            set {
                this.enveloppeContenuField = value;
            }
        }
        
        public EnveloppeMetaDonneesType enveloppeMetaDonnees {
            get {
                return this.enveloppeMetaDonneesField;
            }
            set {
                this.enveloppeMetaDonneesField = value;
            }
        }
        
        public ObjetGestionType objetGestion {
            get {
                return this.objetGestionField;
            }
            set {
                this.objetGestionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CRMType {
        
        private CRMContenuType crmContenuField;
        
        private CRMMetaDonneesType crmMetaDonneesField;
        
        public CRMContenuType crmContenu {
            get {
                return this.crmContenuField;
            }
            set {
                this.crmContenuField = value;
            }
        }
        
        public CRMMetaDonneesType crmMetaDonnees {
            get {
                return this.crmMetaDonneesField;
            }
            set {
                this.crmMetaDonneesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CRMContenuType {
        
        private string contenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string contenu {
            get {
                return this.contenuField;
            }
            set {
                this.contenuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CRMMetaDonneesType {
        
        private CodeTypeCRMType codeTypeCRMField;
        
        private System.DateTime dateDebutEffetField;
        
        private System.DateTime dateFinEffetField;
        
        private decimal identifiantTechniqueDocumentField;
        
        private string numeroVersionStructureField;
        
        private System.DateTime timestampCreationField;
        
        private string zoneAutoDecriteField;
        
        public CodeTypeCRMType codeTypeCRM {
            get {
                return this.codeTypeCRMField;
            }
            set {
                this.codeTypeCRMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dateDebutEffet {
            get {
                return this.dateDebutEffetField;
            }
            set {
                this.dateDebutEffetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dateFinEffet {
            get {
                return this.dateFinEffetField;
            }
            set {
                this.dateFinEffetField = value;
            }
        }
        
        public decimal identifiantTechniqueDocument {
            get {
                return this.identifiantTechniqueDocumentField;
            }
            set {
                this.identifiantTechniqueDocumentField = value;
            }
        }
        
        public string numeroVersionStructure {
            get {
                return this.numeroVersionStructureField;
            }
            set {
                this.numeroVersionStructureField = value;
            }
        }
        
        public System.DateTime timestampCreation {
            get {
                return this.timestampCreationField;
            }
            set {
                this.timestampCreationField = value;
            }
        }
        
        public string zoneAutoDecrite {
            get {
                return this.zoneAutoDecriteField;
            }
            set {
                this.zoneAutoDecriteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnveloppeMetaDonneesType {
        
        private string codeTypeEnveloppeField;
        
        private string identifiantSystemeCommuniquantField;
        
        private string numeroVersionStructureField;
        
        private System.DateTime timestampConstitutionField;
        
        public string codeTypeEnveloppe {
            get {
                return this.codeTypeEnveloppeField;
            }
            set {
                this.codeTypeEnveloppeField = value;
            }
        }
        
        public string identifiantSystemeCommuniquant {
            get {
                return this.identifiantSystemeCommuniquantField;
            }
            set {
                this.identifiantSystemeCommuniquantField = value;
            }
        }
        
        public string numeroVersionStructure {
            get {
                return this.numeroVersionStructureField;
            }
            set {
                this.numeroVersionStructureField = value;
            }
        }
        
        public System.DateTime timestampConstitution {
            get {
                return this.timestampConstitutionField;
            }
            set {
                this.timestampConstitutionField = value;
            }
        }
    }
}
