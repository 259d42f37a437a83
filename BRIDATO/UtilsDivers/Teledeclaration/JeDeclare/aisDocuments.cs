namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/Avis")]
    public partial class aisDocuments {
        private declarationAIS documentField;

        private declarationAIS allerField;

        /// <remarks/>
        public declarationAIS document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public declarationAIS aller {
            get {
                return this.allerField;
            }
            set {
                this.allerField = value;
            }
        }
    }
}
