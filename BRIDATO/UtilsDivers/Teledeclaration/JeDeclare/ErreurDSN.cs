using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class erreurDSN {
    
    private string codeRetourField;
    
    private string libelCodeRetourField;
    
    private string ligneField;
    
    private string nbErreursSimilairesField;
    
    private string graviteField;
    
    private string descriptionRetourField;
    
    private string rubriqueBlocRetourField;
    
    private string libelRubBlocRetourField;
    
    private string valeurRubriqueErreurField;
    
    private string valeurCorrigeeAjouteeField;
    
    /// <remarks/>
    public string CodeRetour {
        get {
            return this.codeRetourField;
        }
        set {
            this.codeRetourField = value;
        }
    }
    
    /// <remarks/>
    public string LibelCodeRetour {
        get {
            return this.libelCodeRetourField;
        }
        set {
            this.libelCodeRetourField = value;
        }
    }
    
    /// <remarks/>
    public string Ligne {
        get {
            return this.ligneField;
        }
        set {
            this.ligneField = value;
        }
    }
    
    /// <remarks/>
    public string NbErreursSimilaires {
        get {
            return this.nbErreursSimilairesField;
        }
        set {
            this.nbErreursSimilairesField = value;
        }
    }
    
    /// <remarks/>
    public string Gravite {
        get {
            return this.graviteField;
        }
        set {
            this.graviteField = value;
        }
    }
    
    /// <remarks/>
    public string DescriptionRetour {
        get {
            return this.descriptionRetourField;
        }
        set {
            this.descriptionRetourField = value;
        }
    }
    
    /// <remarks/>
    public string RubriqueBlocRetour {
        get {
            return this.rubriqueBlocRetourField;
        }
        set {
            this.rubriqueBlocRetourField = value;
        }
    }
    
    /// <remarks/>
    public string LibelRubBlocRetour {
        get {
            return this.libelRubBlocRetourField;
        }
        set {
            this.libelRubBlocRetourField = value;
        }
    }
    
    /// <remarks/>
    public string ValeurRubriqueErreur {
        get {
            return this.valeurRubriqueErreurField;
        }
        set {
            this.valeurRubriqueErreurField = value;
        }
    }
    
    /// <remarks/>
    public string ValeurCorrigeeAjoutee {
        get {
            return this.valeurCorrigeeAjouteeField;
        }
        set {
            this.valeurCorrigeeAjouteeField = value;
        }
    }
}
}
