namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/Avis")]
    public partial class declarationsDsn {
        private declaration[] dsnAccepteesField;

        private declaration[] dsnAccepteesAnoField;

        private declaration[] dsnRefuseesField;

        private declaration[] dsnAccepteesPrecedementField;

        private declaration[] dsnAccepteesAnoPrecedementField;

        private declaration[] dsnRefuseesPrecedementField;

        private declaration[] dsnSansRetourField;

        private declaration[] dsnJamaisClotureeField;

        public declarationsDsn() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnAcceptees")]
        public declaration[] dsnAcceptees {
            get {
                return this.dsnAccepteesField;
            }
            set {
                this.dsnAccepteesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnAccepteesAno")]
        public declaration[] dsnAccepteesAno {
            get {
                return this.dsnAccepteesAnoField;
            }
            set {
                this.dsnAccepteesAnoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnRefusees")]
        public declaration[] dsnRefusees {
            get {
                return this.dsnRefuseesField;
            }
            set {
                this.dsnRefuseesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnAccepteesPrecedement")]
        public declaration[] dsnAccepteesPrecedement {
            get {
                return this.dsnAccepteesPrecedementField;
            }
            set {
                this.dsnAccepteesPrecedementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnAccepteesAnoPrecedement")]
        public declaration[] dsnAccepteesAnoPrecedement {
            get {
                return this.dsnAccepteesAnoPrecedementField;
            }
            set {
                this.dsnAccepteesAnoPrecedementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnRefuseesPrecedement")]
        public declaration[] dsnRefuseesPrecedement {
            get {
                return this.dsnRefuseesPrecedementField;
            }
            set {
                this.dsnRefuseesPrecedementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnSansRetour")]
        public declaration[] dsnSansRetour {
            get {
                return this.dsnSansRetourField;
            }
            set {
                this.dsnSansRetourField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dsnJamaisCloturee")]
        public declaration[] dsnJamaisCloturee {
            get {
                return this.dsnJamaisClotureeField;
            }
            set {
                this.dsnJamaisClotureeField = value;
            }
        }
    }
}
