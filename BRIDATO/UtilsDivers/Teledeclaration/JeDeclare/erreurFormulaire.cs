using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class erreurFormulaire : abstractErreur {
    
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
}
