namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class referenceMatching
    {
        /// <remarks/>
        private string dmsField;

        /// <remarks/>
        private string referenceEnvoiField;

        /// <remarks/>
        public string dms
        {
            get
            {
                return this.dmsField;
            }
            set
            {
                this.dmsField = value;
            }
        }

        /// <remarks/>
        public string referenceEnvoi
        {
            get
            {
                return this.referenceEnvoiField;
            }
            set
            {
                this.referenceEnvoiField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class honoraire
    {
        /// <remarks/>
        private string sirenField;

        /// <remarks/>
        private string nicField;

        /// <remarks/>
        private string rsField;

        /// <remarks/>
        private rubrique[] rubriquesField;

        /// <remarks/>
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
        public string nic
        {
            get
            {
                return this.nicField;
            }
            set
            {
                this.nicField = value;
            }
        }

        /// <remarks/>
        public string rs
        {
            get
            {
                return this.rsField;
            }
            set
            {
                this.rsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubriques")]
        public rubrique[] rubriques
        {
            get
            {
                return this.rubriquesField;
            }
            set
            {
                this.rubriquesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class rubrique
    {

        private string nomField;

        private string codeField;

        private string valeurField;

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class salarie
    {

        private string nomField;

        private string prenomField;

        private string nirField;

        private string matriculeField;

        private System.DateTime periodeDebField;

        private System.DateTime periodeFinField;

        private rubrique[] rubriquesField;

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
        public string prenom
        {
            get
            {
                return this.prenomField;
            }
            set
            {
                this.prenomField = value;
            }
        }

        /// <remarks/>
        public string nir
        {
            get
            {
                return this.nirField;
            }
            set
            {
                this.nirField = value;
            }
        }

        /// <remarks/>
        public string matricule
        {
            get
            {
                return this.matriculeField;
            }
            set
            {
                this.matriculeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime periodeDeb
        {
            get
            {
                return this.periodeDebField;
            }
            set
            {
                this.periodeDebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime periodeFin
        {
            get
            {
                return this.periodeFinField;
            }
            set
            {
                this.periodeFinField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubriques")]
        public rubrique[] rubriques
        {
            get
            {
                return this.rubriquesField;
            }
            set
            {
                this.rubriquesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class etablissement
    {
        /// <remarks/>
        private string nicField;

        /// <remarks/>
        private rubrique[] rubriquesField;

        /// <remarks/>
        public string nic
        {
            get
            {
                return this.nicField;
            }
            set
            {
                this.nicField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubriques")]
        public rubrique[] rubriques
        {
            get
            {
                return this.rubriquesField;
            }
            set
            {
                this.rubriquesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurHonoraire))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurSalarie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurEtablissement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurEntreprise))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(erreurLot))]
    public partial class erreur
    {
        /// <remarks/>
        private string codeField;

        /// <remarks/>
        private string libelleField;

        /// <remarks/>
        private string statutField;

        /// <remarks/>
        private string[] libComplementaireField;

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
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class erreurHonoraire : erreur
    {
        private honoraire[] honorairesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("honoraires")]
        public honoraire[] honoraires
        {
            get
            {
                return this.honorairesField;
            }
            set
            {
                this.honorairesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class erreurSalarie : erreur
    {
        private salarie[] salariesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("salaries")]
        public salarie[] salaries
        {
            get
            {
                return this.salariesField;
            }
            set
            {
                this.salariesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class erreurEtablissement : erreur
    {
        private etablissement[] etablissementsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("etablissements")]
        public etablissement[] etablissements
        {
            get
            {
                return this.etablissementsField;
            }
            set
            {
                this.etablissementsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class erreurEntreprise : erreur
    {
        private rubrique[] rubriquesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubriques")]
        public rubrique[] rubriques
        {
            get
            {
                return this.rubriquesField;
            }
            set
            {
                this.rubriquesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class erreurLot : erreur
    {
        private rubrique[] rubriquesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubriques")]
        public rubrique[] rubriques
        {
            get
            {
                return this.rubriquesField;
            }
            set
            {
                this.rubriquesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class gestionnaire
    {

        private string nomField;

        private string telField;

        private string faxField;

        private string[] mailField;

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
        [System.Xml.Serialization.XmlElementAttribute("mail")]
        public string[] mail
        {
            get
            {
                return this.mailField;
            }
            set
            {
                this.mailField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    public partial class dossierComptable
    {

        private string sirenField;

        private string rsField;

        /// <remarks/>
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
        public string rs
        {
            get
            {
                return this.rsField;
            }
            set
            {
                this.rsField = value;
            }
        }
    }
}
