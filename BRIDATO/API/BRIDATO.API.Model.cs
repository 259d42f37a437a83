namespace BRIDATO.API {
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class RelationDossier {
        [Newtonsoft.Json.JsonPropertyAttribute("DossierLie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Dossier DossierLie { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Indirecte", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Indirecte { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateFinMandat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DateFinMandat { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Correspondant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CorrespondantGet Correspondant { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Dossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Dossier Dossier { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("IdRelation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdRelation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TypeRelation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public RelationType TypeRelation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class RelationType {
        [Newtonsoft.Json.JsonPropertyAttribute("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Banque", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Banque { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Associe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Associe { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class PostRelationBanqueDossier {
        [Newtonsoft.Json.JsonPropertyAttribute("IdCorrespondant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? IdCorrespondant { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("BanqueParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool BanqueParDefaut { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LibelleCompte", Required = Newtonsoft.Json.Required.Always)]
        public string LibelleCompte { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Iban", Required = Newtonsoft.Json.Required.Always)]
        public string Iban { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Bic", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bic { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Rum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Rum { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateSignatureRUM", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DateSignatureRUM { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DatePremierPrelevementSEPA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DatePremierPrelevementSEPA { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeTypeRelation", Required = Newtonsoft.Json.Required.Always)]
        public string CodeTypeRelation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class PostRelationBanquePropreAuDossier {
        [Newtonsoft.Json.JsonPropertyAttribute("Domiciliation", Required = Newtonsoft.Json.Required.Always)]
        public string Domiciliation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Adresse1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Adresse2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Adresse3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse3 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodePostal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Ville", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ville { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("BanqueParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool BanqueParDefaut { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LibelleCompte", Required = Newtonsoft.Json.Required.Always)]
        public string LibelleCompte { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Iban", Required = Newtonsoft.Json.Required.Always)]
        public string Iban { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Bic", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bic { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Rum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Rum { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateSignatureRUM", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DateSignatureRUM { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DatePremierPrelevementSEPA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DatePremierPrelevementSEPA { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeTypeRelation", Required = Newtonsoft.Json.Required.Always)]
        public string CodeTypeRelation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class PostRelationCorrespondant {
        [Newtonsoft.Json.JsonPropertyAttribute("DateFinMandat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DateFinMandat { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeTypeRelation", Required = Newtonsoft.Json.Required.Always)]
        public string CodeTypeRelation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class PostRelationCorrespondantAssocie {
        [Newtonsoft.Json.JsonPropertyAttribute("DateFinMandat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DateFinMandat { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeTypeRelation", Required = Newtonsoft.Json.Required.Always)]
        public string CodeTypeRelation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("NombreDePart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> NombreDePart { get; set; } = 0d;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class PostRelationDossier {
        [Newtonsoft.Json.JsonPropertyAttribute("IdCorrespondant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? IdCorrespondant { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateFinMandat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DateFinMandat { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeTypeRelation", Required = Newtonsoft.Json.Required.Always)]
        public string CodeTypeRelation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class PostRelationDossierAssocie {
        [Newtonsoft.Json.JsonPropertyAttribute("IdCorrespondant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? IdCorrespondant { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateFinMandat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.Nullable<System.DateTimeOffset> DateFinMandat { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeTypeRelation", Required = Newtonsoft.Json.Required.Always)]
        public string CodeTypeRelation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("NombreDePart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> NombreDePart { get; set; } = 0d;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Relation {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Societe {
        [Newtonsoft.Json.JsonPropertyAttribute("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Titre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Titre Titre { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Nom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Adresse1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Adresse2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Adresse3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse3 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodePostal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Ville", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ville { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Responsable", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Responsable { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Telephone1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Telephone1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Telephone2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Telephone2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Fax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Fax { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Email", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Web", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Web { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Memo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Memo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeNAF", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeNAF { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodeJuridique", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeJuridique { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("SIRET", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SIRET { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("NUMRC", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NUMRC { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("NumeroTVA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroTVA { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Tache {
        [Newtonsoft.Json.JsonPropertyAttribute("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LibelleCourt", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleCourt { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TacheType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TacheType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Titre {
        [Newtonsoft.Json.JsonPropertyAttribute("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LibelleCourt", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleCourt { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LibelleLong", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleLong { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Archive", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Archive { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Moral", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Moral { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Physique", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Physique { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOMirf_Article {
        [Newtonsoft.Json.JsonPropertyAttribute("LigneFact", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LigneFact { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LigneBC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LigneBC { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Nom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Prix", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Prix { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Quantite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Quantite { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TVA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double TVA { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateDebut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DateDebut { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateFin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DateFin { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Unite", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Unite { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CategTva", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CategTva { get; set; }
    }
}
