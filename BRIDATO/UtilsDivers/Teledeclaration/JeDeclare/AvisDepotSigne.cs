using System;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jedeclare.com/Avis")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://jedeclare.com/Avis", IsNullable=false)]
public partial class avisDepotSigne {
    
    private string emetteurAvisField;
    
    private string recepteurAvisField;
    
    private string numeroAdsField;
    
    private string numeroAdsOrigineField;
    
    private string sujetField;
    
    private System.DateTime dateEnvoiField;

    private System.Nullable<System.DateTime> dateReceptionField;

    private bool dateReceptionFieldSpecified;

    private statutAdsEnum statutAdsField;
    
    private jetonHorodatage jetonField;
    
    private string lienProfondField;

    private System.Nullable<bool> specificHotlineNumberField;

    private bool specificHotlineNumberFieldSpecified;

    private System.Nullable<int> nbPjField;

    private bool nbPjFieldSpecified;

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
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string recepteurAvis {
        get {
            return this.recepteurAvisField;
        }
        set {
            this.recepteurAvisField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string numeroAds {
        get {
            return this.numeroAdsField;
        }
        set {
            this.numeroAdsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string numeroAdsOrigine {
        get {
            return this.numeroAdsOrigineField;
        }
        set {
            this.numeroAdsOrigineField = value;
        }
    }
    
    /// <remarks/>
    public string sujet {
        get {
            return this.sujetField;
        }
        set {
            this.sujetField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime dateEnvoi {
        get {
            return this.dateEnvoiField;
        }
        set {
            this.dateEnvoiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> dateReception {
        get {
            return this.dateReceptionField;
        }
        set {
            this.dateReceptionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateReceptionSpecified {
        get {
            return this.dateReceptionFieldSpecified;
        }
        set {
            this.dateReceptionFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public statutAdsEnum statutAds {
        get {
            return this.statutAdsField;
        }
        set {
            this.statutAdsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public jetonHorodatage jeton {
        get {
            return this.jetonField;
        }
        set {
            this.jetonField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string lienProfond {
        get {
            return this.lienProfondField;
        }
        set {
            this.lienProfondField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public System.Nullable<bool> specificHotlineNumber {
      get {
        return this.specificHotlineNumberField;
      }
      set {
        this.specificHotlineNumberField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool specificHotlineNumberSpecified {
      get {
        return this.specificHotlineNumberFieldSpecified;
      }
      set {
        this.specificHotlineNumberFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public System.Nullable<int> nbPj {
      get {
        return this.nbPjField;
      }
      set {
        this.nbPjField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool nbPjSpecified {
      get {
        return this.nbPjFieldSpecified;
      }
      set {
        this.nbPjFieldSpecified = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jedeclare.com/Avis")]
  public partial class jetonHorodatage {
    
    private string jetonField;
    
    private int nbOctetField;
    
    private string numeroSerieField;
    
    private string policyField;
    
    private string versionField;
    
    private System.DateTime genTimeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string jeton {
        get {
            return this.jetonField;
        }
        set {
            this.jetonField = value;
        }
    }
    
    /// <remarks/>
    public int nbOctet {
        get {
            return this.nbOctetField;
        }
        set {
            this.nbOctetField = value;
        }
    }
    
    /// <remarks/>
    public string numeroSerie {
        get {
            return this.numeroSerieField;
        }
        set {
            this.numeroSerieField = value;
        }
    }
    
    /// <remarks/>
    public string policy {
        get {
            return this.policyField;
        }
        set {
            this.policyField = value;
        }
    }
    
    /// <remarks/>
    public string version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime genTime {
        get {
            return this.genTimeField;
        }
        set {
            this.genTimeField = value;
        }
    }
  }
}
