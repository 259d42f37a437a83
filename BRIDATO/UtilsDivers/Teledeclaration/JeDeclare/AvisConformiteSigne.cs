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
public partial class avisConformiteSigne {
    
    private string emetteurAvisField;
    
    private string recepteurAvisField;
    
    private string numeroAdsField;
    
    private string referenceClientField;
    
    private string sujetField;
    
    private System.DateTime dateAcsField;
    
    private bool fluxTestField;
    
    private string msgLibreField;
    
    private statutAcsEnum statutAcsField;
    
    private int nbDeclOkField;
    
    private int nbDeclKoField;
    
    private int nbDeclField;
    
    private declaration[] declarationsAccepteesField;
    
    private declaration[] declarationsAccepteesAnoField;
    
    private declaration[] declarationsRefuseesField;
    
    private string lienProfondField;
    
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
    public string recepteurAvis {
        get {
            return this.recepteurAvisField;
        }
        set {
            this.recepteurAvisField = value;
        }
    }
    
    /// <remarks/>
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
    public string referenceClient {
        get {
            return this.referenceClientField;
        }
        set {
            this.referenceClientField = value;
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
    public System.DateTime dateAcs {
        get {
            return this.dateAcsField;
        }
        set {
            this.dateAcsField = value;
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
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string msgLibre {
        get {
            return this.msgLibreField;
        }
        set {
            this.msgLibreField = value;
        }
    }
    
    /// <remarks/>
    public statutAcsEnum statutAcs {
        get {
            return this.statutAcsField;
        }
        set {
            this.statutAcsField = value;
        }
    }
    
    /// <remarks/>
    public int nbDeclOk {
        get {
            return this.nbDeclOkField;
        }
        set {
            this.nbDeclOkField = value;
        }
    }
    
    /// <remarks/>
    public int nbDeclKo {
        get {
            return this.nbDeclKoField;
        }
        set {
            this.nbDeclKoField = value;
        }
    }
    
    /// <remarks/>
    public int nbDecl {
        get {
            return this.nbDeclField;
        }
        set {
            this.nbDeclField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("declarationsAcceptees")]
    public declaration[] declarationsAcceptees {
        get {
            return this.declarationsAccepteesField;
        }
        set {
            this.declarationsAccepteesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("declarationsAccepteesAno")]
    public declaration[] declarationsAccepteesAno {
        get {
            return this.declarationsAccepteesAnoField;
        }
        set {
            this.declarationsAccepteesAnoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("declarationsRefusees")]
    public declaration[] declarationsRefusees {
        get {
            return this.declarationsRefuseesField;
        }
        set {
            this.declarationsRefuseesField = value;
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
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jedeclare.com/Avis")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(declarationAIS))]
public partial class declaration {
    
    private string refInterneJdcField;
    
    private string refInterneClientField;
    
    private typeFluxEnum fluxField;
    
    private typeDeclarationEnum typeDeclarationField;
    
    private string editeurField;
    
    private string logicielField;
    
    private string versionField;
    
    private string deduitField;
    
    private string typeDeclarationLabelField;
    
    private System.Nullable<statutDeclarationEnum> statutField;
    
    private bool statutFieldSpecified;
    
    private string etatEnvoiField;
    
    private string siretField;
    
    private string numeroInterneField;

    private string numeroAssedicField;

    private string numeroAffiliationField;

    private string rsField;

    private string destinataireField;

    private string codeDestinataireField;

    private string typeDestinataireField;

    private string[] codeDelegatairesField;

    private bool destinataireInconnuField;
    
    private string libelleField;
    
    private bool depotAnticipeField;
    
    private System.Nullable<System.DateTime> periodeDepotDebField;
    
    private bool periodeDepotDebFieldSpecified;
    
    private System.Nullable<System.DateTime> periodeDepotFinField;
    
    private bool periodeDepotFinFieldSpecified;
    
    private System.Nullable<System.DateTime> dateEnvoiDiffereField;
    
    private bool dateEnvoiDiffereFieldSpecified;
    
    private bool acquittementNecessaireField;
    
    private System.Nullable<System.DateTime> dateLimiteAcqField;
    
    private bool dateLimiteAcqFieldSpecified;
    
    private bool avertissementField;
    
    private System.Nullable<modeCommunicationEnum> modeAvertissementField;
    
    private bool modeAvertissementFieldSpecified;
    
    private bool modifPaiementPossibleField;
    
    private erreur1[] erreursField;
    
    private crDadsuErreur itemField;
    
    private ErreurArsCommune item1Field;
    
    private System.Nullable<long> montantTdField;
    
    private bool montantTdFieldSpecified;
    
    private paiement[] paiementsField;
    
    private string rofField;
    
    private bool isDeclarationBloqueeField;
    
    private declarationsDsn dsnField;
    
    public declaration() {
      this.destinataireInconnuField = false;
      this.depotAnticipeField = false;
      this.acquittementNecessaireField = false;
      this.avertissementField = false;
      this.modifPaiementPossibleField = false;
      this.isDeclarationBloqueeField = false;
    }
    
    /// <remarks/>
    public string refInterneJdc {
        get {
            return this.refInterneJdcField;
        }
        set {
            this.refInterneJdcField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string refInterneClient {
        get {
            return this.refInterneClientField;
        }
        set {
            this.refInterneClientField = value;
        }
    }
    
    /// <remarks/>
    public typeFluxEnum flux {
        get {
            return this.fluxField;
        }
        set {
            this.fluxField = value;
        }
    }
    
    /// <remarks/>
    public typeDeclarationEnum typeDeclaration {
        get {
            return this.typeDeclarationField;
        }
        set {
            this.typeDeclarationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string editeur {
        get {
            return this.editeurField;
        }
        set {
            this.editeurField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string logiciel {
        get {
            return this.logicielField;
        }
        set {
            this.logicielField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    /// <remarks/>
    public string deduit {
        get {
            return this.deduitField;
        }
        set {
            this.deduitField = value;
        }
    }
    
    /// <remarks/>
    public string typeDeclarationLabel {
        get {
            return this.typeDeclarationLabelField;
        }
        set {
            this.typeDeclarationLabelField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<statutDeclarationEnum> statut {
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
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string etatEnvoi {
        get {
            return this.etatEnvoiField;
        }
        set {
            this.etatEnvoiField = value;
        }
    }
    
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
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string numeroInterne {
        get {
            return this.numeroInterneField;
        }
        set {
            this.numeroInterneField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string numeroAssedic {
      get {
        return this.numeroAssedicField;
      }
      set {
        this.numeroAssedicField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string numeroAffiliation {
      get {
        return this.numeroAffiliationField;
      }
      set {
        this.numeroAffiliationField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string rs {
      get {
        return this.rsField;
      }
      set {
        this.rsField = value;
      }
    }

    /// <remarks/>
    public string destinataire {
      get {
        return this.destinataireField;
      }
      set {
        this.destinataireField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string codeDestinataire {
      get {
        return this.codeDestinataireField;
      }
      set {
        this.codeDestinataireField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string typeDestinataire {
      get {
        return this.typeDestinataireField;
      }
      set {
        this.typeDestinataireField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("codeDelegataires", IsNullable = true)]
    public string[] codeDelegataires {
      get {
        return this.codeDelegatairesField;
      }
      set {
        this.codeDelegatairesField = value;
      }
    }

    /// <remarks/>
    public bool destinataireInconnu {
      get {
        return this.destinataireInconnuField;
      }
      set {
        this.destinataireInconnuField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string libelle {
        get {
            return this.libelleField;
        }
        set {
            this.libelleField = value;
        }
    }
    
    /// <remarks/>
    public bool depotAnticipe {
        get {
            return this.depotAnticipeField;
        }
        set {
            this.depotAnticipeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
    public System.Nullable<System.DateTime> periodeDepotDeb {
        get {
            return this.periodeDepotDebField;
        }
        set {
            this.periodeDepotDebField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool periodeDepotDebSpecified {
        get {
            return this.periodeDepotDebFieldSpecified;
        }
        set {
            this.periodeDepotDebFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
    public System.Nullable<System.DateTime> periodeDepotFin {
        get {
            return this.periodeDepotFinField;
        }
        set {
            this.periodeDepotFinField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool periodeDepotFinSpecified {
        get {
            return this.periodeDepotFinFieldSpecified;
        }
        set {
            this.periodeDepotFinFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
    public System.Nullable<System.DateTime> dateEnvoiDiffere {
        get {
            return this.dateEnvoiDiffereField;
        }
        set {
            this.dateEnvoiDiffereField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateEnvoiDiffereSpecified {
        get {
            return this.dateEnvoiDiffereFieldSpecified;
        }
        set {
            this.dateEnvoiDiffereFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool acquittementNecessaire {
        get {
            return this.acquittementNecessaireField;
        }
        set {
            this.acquittementNecessaireField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
    public System.Nullable<System.DateTime> dateLimiteAcq {
        get {
            return this.dateLimiteAcqField;
        }
        set {
            this.dateLimiteAcqField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateLimiteAcqSpecified {
        get {
            return this.dateLimiteAcqFieldSpecified;
        }
        set {
            this.dateLimiteAcqFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool avertissement {
        get {
            return this.avertissementField;
        }
        set {
            this.avertissementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<modeCommunicationEnum> modeAvertissement {
        get {
            return this.modeAvertissementField;
        }
        set {
            this.modeAvertissementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modeAvertissementSpecified {
        get {
            return this.modeAvertissementFieldSpecified;
        }
        set {
            this.modeAvertissementFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool modifPaiementPossible {
        get {
            return this.modifPaiementPossibleField;
        }
        set {
            this.modifPaiementPossibleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("erreurs", IsNullable=true)]
    public erreur1[] erreurs {
        get {
            return this.erreursField;
        }
        set {
            this.erreursField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("erreurDadsu")]
    public crDadsuErreur Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("erreurArsCommune")]
    public ErreurArsCommune Item1 {
        get {
            return this.item1Field;
        }
        set {
            this.item1Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<long> montantTd {
        get {
            return this.montantTdField;
        }
        set {
            this.montantTdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool montantTdSpecified {
        get {
            return this.montantTdFieldSpecified;
        }
        set {
            this.montantTdFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("paiements", IsNullable=true)]
    public paiement[] paiements {
        get {
            return this.paiementsField;
        }
        set {
            this.paiementsField = value;
        }
    }
    
    /// <remarks/>
    public string rof {
        get {
            return this.rofField;
        }
        set {
            this.rofField = value;
        }
    }
    
    /// <remarks/>
    public bool isDeclarationBloquee {
        get {
            return this.isDeclarationBloqueeField;
        }
        set {
            this.isDeclarationBloqueeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public declarationsDsn dsn {
        get {
            return this.dsnField;
        }
        set {
            this.dsnField = value;
        }
    }
  }
}
