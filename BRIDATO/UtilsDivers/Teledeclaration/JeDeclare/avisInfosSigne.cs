namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jedeclare.com/Avis")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://jedeclare.com/Avis", IsNullable = false)]
    public partial class avisInfosSigne {
        private long grpIdField;

        private string destinataireAvisField;

        private string emetteurAvisField;

        private bool fluxTestField;

        private aisDocuments[] listAisDocumentsField;

        /// <remarks/>
        public long grpId {
            get {
                return this.grpIdField;
            }
            set {
                this.grpIdField = value;
            }
        }

        /// <remarks/>
        public string destinataireAvis {
            get {
                return this.destinataireAvisField;
            }
            set {
                this.destinataireAvisField = value;
            }
        }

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
        public bool fluxTest {
            get {
                return this.fluxTestField;
            }
            set {
                this.fluxTestField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("listAisDocuments", IsNullable = true)]
        public aisDocuments[] listAisDocuments {
            get {
                return this.listAisDocumentsField;
            }
            set {
                this.listAisDocumentsField = value;
            }
        }
    }
}
