namespace BRIDATO.PaieExpert.Metier.Dgfip {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public partial class envoi_type {
        
        private envoi_identification_type envoi_identificationField;
        
        private envoi_resultat_type envoi_bilanField;
        
        private envoi_anomalie_type[] envoi_anomalieField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public envoi_identification_type envoi_identification {
            get {
                return this.envoi_identificationField;
            }
            set {
                this.envoi_identificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public envoi_resultat_type envoi_bilan {
            get {
                return this.envoi_bilanField;
            }
            set {
                this.envoi_bilanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("envoi_anomalie", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public envoi_anomalie_type[] envoi_anomalie {
            get {
                return this.envoi_anomalieField;
            }
            set {
                this.envoi_anomalieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public partial class envoi_identification_type {
        
        private declarant_type declarantField;
        
        private string idfluxField;
        
        private string identifiant_archiveField;
        
        private string identifiantField;
        
        private string version_normeField;
        
        private string point_de_depotField;
        
        private string type_envoiField;
        
        private string essai_reelField;
        
        private string emetteur_siretField;
        
        private string nom_logicielField;
        
        private string editeur_logicielField;
        
        private string version_logicielField;
        
        private string code_conformiteField;
        
        private System.DateTime date_receptionField;

        private bool date_receptionFieldSpecified;

        private System.DateTime heure_receptionField;

        private bool heure_receptionFieldSpecified;

        private System.DateTime date_enregistrementField;

        private bool date_enregistrementFieldSpecified;

        private System.DateTime heure_enregistrementField;

        private bool heure_enregistrementFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public declarant_type declarant {
            get {
                return this.declarantField;
            }
            set {
                this.declarantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idflux {
            get {
                return this.idfluxField;
            }
            set {
                this.idfluxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identifiant_archive {
            get {
                return this.identifiant_archiveField;
            }
            set {
                this.identifiant_archiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version_norme {
            get {
                return this.version_normeField;
            }
            set {
                this.version_normeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string point_de_depot {
            get {
                return this.point_de_depotField;
            }
            set {
                this.point_de_depotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type_envoi {
            get {
                return this.type_envoiField;
            }
            set {
                this.type_envoiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string essai_reel {
            get {
                return this.essai_reelField;
            }
            set {
                this.essai_reelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emetteur_siret {
            get {
                return this.emetteur_siretField;
            }
            set {
                this.emetteur_siretField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nom_logiciel {
            get {
                return this.nom_logicielField;
            }
            set {
                this.nom_logicielField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string editeur_logiciel {
            get {
                return this.editeur_logicielField;
            }
            set {
                this.editeur_logicielField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version_logiciel {
            get {
                return this.version_logicielField;
            }
            set {
                this.version_logicielField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string code_conformite {
            get {
                return this.code_conformiteField;
            }
            set {
                this.code_conformiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime date_reception {
            get {
                return this.date_receptionField;
            }
            set {
                this.date_receptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_receptionSpecified {
            get {
                return this.date_receptionFieldSpecified;
            }
            set {
                this.date_receptionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time")]
        public System.DateTime heure_reception {
            get {
                return this.heure_receptionField;
            }
            set {
                this.heure_receptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heure_receptionSpecified {
            get {
                return this.heure_receptionFieldSpecified;
            }
            set {
                this.heure_receptionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime date_enregistrement {
            get {
                return this.date_enregistrementField;
            }
            set {
                this.date_enregistrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_enregistrementSpecified {
            get {
                return this.date_enregistrementFieldSpecified;
            }
            set {
                this.date_enregistrementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time")]
        public System.DateTime heure_enregistrement {
            get {
                return this.heure_enregistrementField;
            }
            set {
                this.heure_enregistrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heure_enregistrementSpecified {
            get {
                return this.heure_enregistrementFieldSpecified;
            }
            set {
                this.heure_enregistrementFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute(":NIR")]
        NIR,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NTT")]
        NTT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        [System.Xml.Serialization.XmlEnumAttribute(":NIR")]
        NIR,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NTT")]
        NTT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum categorie_anomalie_type {
        
        bloquant,
        
        [System.Xml.Serialization.XmlEnumAttribute("non-bloquant")]
        nonbloquant,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum envoi_anomalie_categorie_type {
        
        generale,
        
        declaration,
        
        total,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum envoi_etat_type {
        
        OK,
        
        KO,
        
        ANO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum etat_type {
        
        OK,
        
        KO,
        
        ANO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum ok_ko {
        
        OK,
        
        KO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gip-mds.fr/")]
    public enum origine_type {
        
        DSN,
        
        PASRAU,
        
        SNGI,
    }
}
