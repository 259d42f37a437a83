namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/Avis")]
    public partial class declarationAIS : declaration {
        private string salarieMatriculeField;

        private string salarieNomField;

        private string salariePrenomField;

        private string identificationFactureField;

        public declarationAIS() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string salarieMatricule {
            get {
                return this.salarieMatriculeField;
            }
            set {
                this.salarieMatriculeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string salarieNom {
            get {
                return this.salarieNomField;
            }
            set {
                this.salarieNomField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string salariePrenom {
            get {
                return this.salariePrenomField;
            }
            set {
                this.salariePrenomField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string identificationFacture {
            get {
                return this.identificationFactureField;
            }
            set {
                this.identificationFactureField = value;
            }
        }
    }
}
