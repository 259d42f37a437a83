using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="erreurEntreprise", Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class erreurEntreprise1 : abstractErreur {
    
    private rubrique1[] rubriqueField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("rubrique")]
    public rubrique1[] rubrique {
        get {
            return this.rubriqueField;
        }
        set {
            this.rubriqueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="erreurEtablissement", Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class erreurEtablissement1 : abstractErreur {
    
    private etablissement1[] etablissementField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("etablissement")]
    public etablissement1[] etablissement {
        get {
            return this.etablissementField;
        }
        set {
            this.etablissementField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="erreurSalarie", Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class erreurSalarie1 : abstractErreur {
    
    private salarie1[] salarieField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("salarie")]
    public salarie1[] salarie {
        get {
            return this.salarieField;
        }
        set {
            this.salarieField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="erreurHonoraire", Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class erreurHonoraire1 : abstractErreur {
    
    private honoraire1[] honoraireField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("honoraire")]
    public honoraire1[] honoraire {
        get {
            return this.honoraireField;
        }
        set {
            this.honoraireField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="honoraire", Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class honoraire1 {
    
    private string siretField;
    
    private string raisonSocialeField;
    
    private rubrique1[] rubriqueField;
    
    /// <remarks/>
    public string siret {
        get {
            return this.siretField;
        }
        set {
            this.siretField = value;
        }
    }
    
    /// <remarks/>
    public string raisonSociale {
        get {
            return this.raisonSocialeField;
        }
        set {
            this.raisonSocialeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("rubrique")]
    public rubrique1[] rubrique {
        get {
            return this.rubriqueField;
        }
        set {
            this.rubriqueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="etablissement", Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class etablissement1 {
    
    private string siretField;
    
    private rubrique1[] rubriqueField;
    
    /// <remarks/>
    public string siret {
        get {
            return this.siretField;
        }
        set {
            this.siretField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("rubrique")]
    public rubrique1[] rubrique {
        get {
            return this.rubriqueField;
        }
        set {
            this.rubriqueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="salarie", Namespace="http://jedeclare.com/ErreurArsCommune")]
public partial class salarie1 {
    
    private string prenomField;
    
    private string nomField;
    
    private string nirField;
    
    private string matriculeField;
    
    private System.DateTime dateDebutPeriodeField;

    private bool dateDebutPeriodeFieldSpecified;

    private System.DateTime dateFinPeriodeField;

    private bool dateFinPeriodeFieldSpecified;

    private rubrique1[] rubriqueField;
    
    /// <remarks/>
    public string prenom {
        get {
            return this.prenomField;
        }
        set {
            this.prenomField = value;
        }
    }
    
    /// <remarks/>
    public string nom {
        get {
            return this.nomField;
        }
        set {
            this.nomField = value;
        }
    }
    
    /// <remarks/>
    public string nir {
        get {
            return this.nirField;
        }
        set {
            this.nirField = value;
        }
    }
    
    /// <remarks/>
    public string matricule {
        get {
            return this.matriculeField;
        }
        set {
            this.matriculeField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime dateDebutPeriode {
        get {
            return this.dateDebutPeriodeField;
        }
        set {
            this.dateDebutPeriodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateDebutPeriodeSpecified {
        get {
            return this.dateDebutPeriodeFieldSpecified;
        }
        set {
            this.dateDebutPeriodeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime dateFinPeriode {
        get {
            return this.dateFinPeriodeField;
        }
        set {
            this.dateFinPeriodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateFinPeriodeSpecified {
        get {
            return this.dateFinPeriodeFieldSpecified;
        }
        set {
            this.dateFinPeriodeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("rubrique")]
    public rubrique1[] rubrique {
        get {
            return this.rubriqueField;
        }
        set {
            this.rubriqueField = value;
        }
    }
}
}
