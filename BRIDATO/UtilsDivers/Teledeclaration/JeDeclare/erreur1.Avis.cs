namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "erreur", Namespace = "http://jedeclare.com/Avis")]
    public partial class erreur1 {
        private string codeErreurField;

        private string codeDonneeField;

        private string valeurDonneeField;

        private string qualifiantField;

        private string formulaireField;

        private statutErreurEnum? statutErreurField;

        private bool statutErreurFieldSpecified;

        private string labelField;

        public erreur1() {
        }

        /// <remarks/>
        public string codeErreur {
            get {
                return this.codeErreurField;
            }
            set {
                this.codeErreurField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string codeDonnee {
            get {
                return this.codeDonneeField;
            }
            set {
                this.codeDonneeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string valeurDonnee {
            get {
                return this.valeurDonneeField;
            }
            set {
                this.valeurDonneeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string qualifiant {
            get {
                return this.qualifiantField;
            }
            set {
                this.qualifiantField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string formulaire {
            get {
                return this.formulaireField;
            }
            set {
                this.formulaireField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public statutErreurEnum? statutErreur {
            get {
                return this.statutErreurField;
            }
            set {
                this.statutErreurField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statutErreurSpecified {
            get {
                return this.statutErreurFieldSpecified;
            }
            set {
                this.statutErreurFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
    }
}
