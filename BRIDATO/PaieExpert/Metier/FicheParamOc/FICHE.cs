namespace BRIDATO.PaieExpert.Metier.FicheParamOc {
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesQuotiteDeTravail {
        
        private string uniteTempsDeTravailField;
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniteTempsDeTravail {
            get {
                return this.uniteTempsDeTravailField;
            }
            set {
                this.uniteTempsDeTravailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesDateAffiliation {
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesAncienneteGroupe {
        
        private string uniteAncienneteField;
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniteAnciennete {
            get {
                return this.uniteAncienneteField;
            }
            set {
                this.uniteAncienneteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesAncienneteEntreprise {
        
        private string uniteAncienneteField;
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniteAnciennete {
            get {
                return this.uniteAncienneteField;
            }
            set {
                this.uniteAncienneteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesAncienneteBrancheSecteur {
        
        private string uniteAncienneteField;
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniteAnciennete {
            get {
                return this.uniteAncienneteField;
            }
            set {
                this.uniteAncienneteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesAncienneteCollegeCategorie {
        
        private string uniteAncienneteField;
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniteAnciennete {
            get {
                return this.uniteAncienneteField;
            }
            set {
                this.uniteAncienneteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesAncienneteDansLePoste {
        
        private string uniteAncienneteField;
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniteAnciennete {
            get {
                return this.uniteAncienneteField;
            }
            set {
                this.uniteAncienneteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPECriteresSalariesDateNaissance {
        
        private string borneINFField;
        
        private string borneSUPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneINF {
            get {
                return this.borneINFField;
            }
            set {
                this.borneINFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorneSUP {
            get {
                return this.borneSUPField;
            }
            set {
                this.borneSUPField = value;
            }
        }
    }
    
    public sealed class FicheParamXmlSerializer {
        
        public FICHE Deserialize(System.IO.Stream str)
        {
            var posInitial = str.Position;

            var fiche = System.Xml.Linq.XDocument.Load(str).Element("FICHE");
            if (fiche == null) throw new Exception("Fiche de paramétrage OC invalide : Balise FICHE introuvable dans le fichier.");
            var numVersion = fiche.Attribute("Version").Value;
            if (typeof(FICHEVersion).GetFields().Where(m => m.IsLiteral)
                .SelectMany(m => m.GetCustomAttributes(typeof(System.Xml.Serialization.XmlEnumAttribute), false).Cast<System.Xml.Serialization.XmlEnumAttribute>().ToList())
                .All(xa => xa.Name != numVersion)) {
                throw new Exception("Impossible d'importer une fiche paramétrage de version " + numVersion);
            }

            str.Seek(posInitial, System.IO.SeekOrigin.Begin);
            using (var reader = new System.Xml.XmlTextReader(str))
            {
                var serializer = new XmlSerializer(typeof(FICHE));
                return (FICHE)serializer.Deserialize(reader);
            }
        }
    }
}
