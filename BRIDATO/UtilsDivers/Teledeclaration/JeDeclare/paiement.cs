namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jedeclare.com/Avis")]
    public partial class paiement {
        private typePaiementEnum typeField;

        private string libField;

        private string ribField;

        private string montantTpField;

        private string deviseField;

        private statutPaiementEnum? statutField;

        private bool statutFieldSpecified;

        private System.DateTime? periodeRattachementDebField;

        private bool periodeRattachementDebFieldSpecified;

        private System.DateTime? periodeRattachementFinField;

        private bool periodeRattachementFinFieldSpecified;

        public paiement() {
        }

        /// <remarks/>
        public typePaiementEnum type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string lib {
            get {
                return this.libField;
            }
            set {
                this.libField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string rib {
            get {
                return this.ribField;
            }
            set {
                this.ribField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string montantTp {
            get {
                return this.montantTpField;
            }
            set {
                this.montantTpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string devise {
            get {
                return this.deviseField;
            }
            set {
                this.deviseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public statutPaiementEnum? statut {
            get {
                return this.statutField;
            }
            set {
                this.statutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statutSpecified {
            get {
                return this.statutFieldSpecified;
            }
            set {
                this.statutFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        public System.DateTime? periodeRattachementDeb {
            get {
                return this.periodeRattachementDebField;
            }
            set {
                this.periodeRattachementDebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodeRattachementDebSpecified {
            get {
                return this.periodeRattachementDebFieldSpecified;
            }
            set {
                this.periodeRattachementDebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        public System.DateTime? periodeRattachementFin {
            get {
                return this.periodeRattachementFinField;
            }
            set {
                this.periodeRattachementFinField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodeRattachementFinSpecified {
            get {
                return this.periodeRattachementFinFieldSpecified;
            }
            set {
                this.periodeRattachementFinFieldSpecified = value;
            }
        }
    }
}
