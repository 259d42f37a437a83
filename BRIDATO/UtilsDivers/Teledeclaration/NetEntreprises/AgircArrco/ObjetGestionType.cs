namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.AgircArrco
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ObjetGestionType {
        
        private string codeTypeObjetGestionField;
        
        private string designationField;
        
        private string identifiantExterneField;
        
        private decimal identifiantTechniqueField;
        
        private long identifiantInterlocutionField;
        
        /// <remarks/>
        public string codeTypeObjetGestion {
            get {
                return this.codeTypeObjetGestionField;
            }
            set {
                this.codeTypeObjetGestionField = value;
            }
        }
        
        /// <remarks/>
        public string designation {
            get {
                return this.designationField;
            }
            set {
                this.designationField = value;
            }
        }
        
        /// <remarks/>
        public string identifiantExterne {
            get {
                return this.identifiantExterneField;
            }
            set {
                this.identifiantExterneField = value;
            }
        }
        
        /// <remarks/>
        public decimal identifiantTechnique {
            get {
                return this.identifiantTechniqueField;
            }
            set {
                this.identifiantTechniqueField = value;
            }
        }
        
        /// <remarks/>
        public long identifiantInterlocution {
            get {
                return this.identifiantInterlocutionField;
            }
            set {
                this.identifiantInterlocutionField = value;
            }
        }
    }
}
