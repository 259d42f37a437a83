using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class erreurTD : abstractErreur {
        private formulaire[] formulaireField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formulaire")]
        public formulaire[] formulaire {
            get {
                return this.formulaireField;
            }
            set {
                this.formulaireField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/ErreurArsCommune")]
    public partial class erreurTP : abstractErreur {

        private int numeroTelepaiementField;

        private bool numeroTelepaiementFieldSpecified;

        private formulaire[] formulaireField;

        /// <remarks/>
        public int numeroTelepaiement {
            get {
                return this.numeroTelepaiementField;
            }
            set {
                this.numeroTelepaiementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroTelepaiementSpecified {
            get {
                return this.numeroTelepaiementFieldSpecified;
            }
            set {
                this.numeroTelepaiementFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formulaire")]
        public formulaire[] formulaire {
            get {
                return this.formulaireField;
            }
            set {
                this.formulaireField = value;
            }
        }
    }
}
