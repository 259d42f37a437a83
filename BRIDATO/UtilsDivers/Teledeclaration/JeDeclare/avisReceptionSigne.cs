namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jedeclare.com/Avis")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://jedeclare.com/Avis", IsNullable = false)]
    public partial class avisReceptionSigne {
        private string emetteurAvisField;

        private string recepteurAvisField;

        private string numeroAdsField;

        private string referenceClientField;

        private string sujetField;

        private System.DateTime dateArsField;

        private bool fluxTestField;

        private bool partielField;

        private string[] listeDestinatairesField;

        private string msgLibreField;

        private string datePublicationCrField;

        private int? nbDeclOkField;

        private bool nbDeclOkFieldSpecified;

        private int? nbDeclKoField;

        private bool nbDeclKoFieldSpecified;

        private int? nbDeclField;

        private bool nbDeclFieldSpecified;

        private declaration[] declarationsAccepteesField;

        private declaration[] declarationsAccepteesAnoField;

        private declaration[] declarationsRefuseesField;

        private declaration[] declarationsAccepteesPrecedementField;

        private declaration[] declarationsAccepteesAnoPrecedementField;

        private declaration[] declarationsRefuseesPrecedementField;

        private declaration[] declarationsSansRetourField;

        private declaration[] declarationsJamaisClotureeField;

        private string lienProfondField;

        /// <remarks/>
        public string emetteurAvis {
            get {
                return this.emetteurAvisField;
            }
            set {
                this.emetteurAvisField = value;
            }
        }

        /// <remarks/>
        public string recepteurAvis {
            get {
                return this.recepteurAvisField;
            }
            set {
                this.recepteurAvisField = value;
            }
        }

        /// <remarks/>
        public string numeroAds {
            get {
                return this.numeroAdsField;
            }
            set {
                this.numeroAdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string referenceClient {
            get {
                return this.referenceClientField;
            }
            set {
                this.referenceClientField = value;
            }
        }

        /// <remarks/>
        public string sujet {
            get {
                return this.sujetField;
            }
            set {
                this.sujetField = value;
            }
        }

        /// <remarks/>
        public System.DateTime dateArs {
            get {
                return this.dateArsField;
            }
            set {
                this.dateArsField = value;
            }
        }

        /// <remarks/>
        public bool fluxTest {
            get {
                return this.fluxTestField;
            }
            set {
                this.fluxTestField = value;
            }
        }

        /// <remarks/>
        public bool partiel {
            get {
                return this.partielField;
            }
            set {
                this.partielField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("listeDestinataires", IsNullable = true)]
        public string[] listeDestinataires {
            get {
                return this.listeDestinatairesField;
            }
            set {
                this.listeDestinatairesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string msgLibre {
            get {
                return this.msgLibreField;
            }
            set {
                this.msgLibreField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string datePublicationCr {
            get {
                return this.datePublicationCrField;
            }
            set {
                this.datePublicationCrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? nbDeclOk {
            get {
                return this.nbDeclOkField;
            }
            set {
                this.nbDeclOkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbDeclOkSpecified {
            get {
                return this.nbDeclOkFieldSpecified;
            }
            set {
                this.nbDeclOkFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? nbDeclKo {
            get {
                return this.nbDeclKoField;
            }
            set {
                this.nbDeclKoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbDeclKoSpecified {
            get {
                return this.nbDeclKoFieldSpecified;
            }
            set {
                this.nbDeclKoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? nbDecl {
            get {
                return this.nbDeclField;
            }
            set {
                this.nbDeclField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbDeclSpecified {
            get {
                return this.nbDeclFieldSpecified;
            }
            set {
                this.nbDeclFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsAcceptees")]
        public declaration[] declarationsAcceptees {
            get {
                return this.declarationsAccepteesField;
            }
            set {
                this.declarationsAccepteesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsAccepteesAno")]
        public declaration[] declarationsAccepteesAno {
            get {
                return this.declarationsAccepteesAnoField;
            }
            set {
                this.declarationsAccepteesAnoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsRefusees")]
        public declaration[] declarationsRefusees {
            get {
                return this.declarationsRefuseesField;
            }
            set {
                this.declarationsRefuseesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsAccepteesPrecedement")]
        public declaration[] declarationsAccepteesPrecedement {
            get {
                return this.declarationsAccepteesPrecedementField;
            }
            set {
                this.declarationsAccepteesPrecedementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsAccepteesAnoPrecedement")]
        public declaration[] declarationsAccepteesAnoPrecedement {
            get {
                return this.declarationsAccepteesAnoPrecedementField;
            }
            set {
                this.declarationsAccepteesAnoPrecedementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsRefuseesPrecedement")]
        public declaration[] declarationsRefuseesPrecedement {
            get {
                return this.declarationsRefuseesPrecedementField;
            }
            set {
                this.declarationsRefuseesPrecedementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsSansRetour")]
        public declaration[] declarationsSansRetour {
            get {
                return this.declarationsSansRetourField;
            }
            set {
                this.declarationsSansRetourField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declarationsJamaisCloturee")]
        public declaration[] declarationsJamaisCloturee {
            get {
                return this.declarationsJamaisClotureeField;
            }
            set {
                this.declarationsJamaisClotureeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string lienProfond {
            get {
                return this.lienProfondField;
            }
            set {
                this.lienProfondField = value;
            }
        }
    }
}
