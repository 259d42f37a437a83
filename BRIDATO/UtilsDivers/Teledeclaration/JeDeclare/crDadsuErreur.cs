namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurDadsu")]
    [System.Xml.Serialization.XmlRootAttribute("crDadsu", Namespace = "http://jedeclare.com/ErreurDadsu", IsNullable = false)]
    public partial class crDadsuErreur
    {

        private bool reelField;

        private bool reelFieldSpecified;

        private referenceMatching refField;

        private dossierComptable dossierField;

        private string codeOrganismeField;

        private gestionnaire gestionnaireField;

        private erreur[] itemsField;

        /// <remarks/>
        public bool reel
        {
            get
            {
                return this.reelField;
            }
            set
            {
                this.reelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reelSpecified
        {
            get
            {
                return this.reelFieldSpecified;
            }
            set
            {
                this.reelFieldSpecified = value;
            }
        }

        /// <remarks/>
        public referenceMatching @ref
        {
            get
            {
                return this.refField;
            }
            set
            {
                this.refField = value;
            }
        }

        /// <remarks/>
        public dossierComptable dossier
        {
            get
            {
                return this.dossierField;
            }
            set
            {
                this.dossierField = value;
            }
        }

        /// <remarks/>
        public string codeOrganisme
        {
            get
            {
                return this.codeOrganismeField;
            }
            set
            {
                this.codeOrganismeField = value;
            }
        }

        /// <remarks/>
        public gestionnaire gestionnaire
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
        [System.Xml.Serialization.XmlElementAttribute("erreurEntreprise", typeof(erreurEntreprise))]
        [System.Xml.Serialization.XmlElementAttribute("erreurEtablissement", typeof(erreurEtablissement))]
        [System.Xml.Serialization.XmlElementAttribute("erreurHonoraire", typeof(erreurHonoraire))]
        [System.Xml.Serialization.XmlElementAttribute("erreurLot", typeof(erreurLot))]
        [System.Xml.Serialization.XmlElementAttribute("erreurSalarie", typeof(erreurSalarie))]
        public erreur[] Items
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
    }
}
