namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.AgircArrco {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class notificationNCDDSNDTO {
    
    private declarationDTO declarationField;
    
    private entrepriseDeclareeDTO entrepriseRNEField;
    
    private etablissementDeclareDTO etablissementRNEField;
    
    private notificationDTO notificationField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public declarationDTO declaration {
        get {
            return this.declarationField;
        }
        set {
            this.declarationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public entrepriseDeclareeDTO entrepriseRNE {
        get {
            return this.entrepriseRNEField;
        }
        set {
            this.entrepriseRNEField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public etablissementDeclareDTO etablissementRNE {
        get {
            return this.etablissementRNEField;
        }
        set {
            this.etablissementRNEField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public notificationDTO notification {
        get {
            return this.notificationField;
        }
        set {
            this.notificationField = value;
        }
    }
}
}
