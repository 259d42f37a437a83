namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Dossier2
    {
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Always)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Morale", Required = Newtonsoft.Json.Required.Always)]
        public bool Morale { get; set; }

        [Newtonsoft.Json.JsonProperty("JourFindemois", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JourFindemois { get; set; }

        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.Always)]
        public string Nom { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeSociete", Required = Newtonsoft.Json.Required.Always)]
        public string CodeSociete { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeGenre", Required = Newtonsoft.Json.Required.Always)]
        public string CodeGenre { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeTitre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeTitre { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeActivite", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeActivite { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleActiviteForce", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleActiviteForce { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePaie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePaie { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeCompta", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCompta { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeGesCom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeGesCom { get; set; }

        [Newtonsoft.Json.JsonProperty("Prenom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Prenom { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse2 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse3 { get; set; }

        [Newtonsoft.Json.JsonProperty("Ville", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ville { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePostal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePays", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePays { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeRegion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeRegion { get; set; }

        [Newtonsoft.Json.JsonProperty("Telephone1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Telephone1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Mobile", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile { get; set; }

        [Newtonsoft.Json.JsonProperty("Fax", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Fax { get; set; }

        [Newtonsoft.Json.JsonProperty("Email", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }

        [Newtonsoft.Json.JsonProperty("Web", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Web { get; set; }

        [Newtonsoft.Json.JsonProperty("Memo1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Memo1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Memo2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Memo2 { get; set; }

        [Newtonsoft.Json.JsonProperty("Memo3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Memo3 { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeNAF", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeNAF { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeFormeJuridique", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeFormeJuridique { get; set; }

        [Newtonsoft.Json.JsonProperty("SIRET", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SIRET { get; set; }

        [Newtonsoft.Json.JsonProperty("NUMRC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NUMRC { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroTVAIntracom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroTVAIntracom { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroCompteTiers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroCompteTiers { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeTarif", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeTarif { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeReglement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeReglement { get; set; }

        [Newtonsoft.Json.JsonProperty("DateEntree", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateEntree { get; set; }

        [Newtonsoft.Json.JsonProperty("DateSortie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateSortie { get; set; }

        [Newtonsoft.Json.JsonProperty("MotifSortie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MotifSortie { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeGroupe", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeGroupe { get; set; }

        [Newtonsoft.Json.JsonProperty("RegimeFiscal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumRegimeFiscal? RegimeFiscal { get; set; }

        [Newtonsoft.Json.JsonProperty("RegimeImposition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumRegimeImposition? RegimeImposition { get; set; }

        [Newtonsoft.Json.JsonProperty("TypeRegimeFiscal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTypeRegimeFiscal? TypeRegimeFiscal { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroFRP", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroFRP { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeCDI", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCDI { get; set; }

        [Newtonsoft.Json.JsonProperty("INSP", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string INSP { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroAdherentOGA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroAdherentOGA { get; set; }

        [Newtonsoft.Json.JsonProperty("DateOGA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateOGA { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroAgrementOGA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroAgrementOGA { get; set; }

        [Newtonsoft.Json.JsonProperty("RegimeTva", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RegimeTva { get; set; }

        [Newtonsoft.Json.JsonProperty("Qualite", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Qualite { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeINSEE", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeINSEE { get; set; }

        [Newtonsoft.Json.JsonProperty("NomMarital", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NomMarital { get; set; }

        [Newtonsoft.Json.JsonProperty("DepartementNaissance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DepartementNaissance { get; set; }

        [Newtonsoft.Json.JsonProperty("CommuneNaissance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CommuneNaissance { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeINSEENaissance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeINSEENaissance { get; set; }

        [Newtonsoft.Json.JsonProperty("DateNaissance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateNaissance { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePaysNaissance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePaysNaissance { get; set; }

        [Newtonsoft.Json.JsonProperty("TypeIntegrationFiscale", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTypeIntegrationFiscale? TypeIntegrationFiscale { get; set; }

        [Newtonsoft.Json.JsonProperty("Tenue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EtatTenue? Tenue { get; set; }

        [Newtonsoft.Json.JsonProperty("DepenseRecette", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EtatDepenseRecette? DepenseRecette { get; set; }

        [Newtonsoft.Json.JsonProperty("IntegrationFiscale", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EtatIntegrationFiscale? IntegrationFiscale { get; set; }

        [Newtonsoft.Json.JsonProperty("DelaiReglement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? DelaiReglement { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("ReglementFindemois", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ReglementFindemois { get; set; } = true;

        [Newtonsoft.Json.JsonProperty("NombreEcheanceReglement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? NombreEcheanceReglement { get; set; } = 1;

        [Newtonsoft.Json.JsonProperty("ReglementDecadaire", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ReglementDecadaire { get; set; } = false;

        [Newtonsoft.Json.JsonProperty("SortieScissionFusion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SortieScissionFusion { get; set; } = false;

        [Newtonsoft.Json.JsonProperty("PeriodiciteReglement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumPeriodiciteReglement? PeriodiciteReglement { get; set; } = BRIDATOEnumPeriodiciteReglement._NON_DEFINI;

        [Newtonsoft.Json.JsonProperty("CodeTvaClient", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTvaClient? CodeTvaClient { get; set; } = BRIDATOEnumTvaClient.ClientFrance;

        [Newtonsoft.Json.JsonProperty("JourFacturationAuto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JourFacturationAuto { get; set; } = "31";

        [Newtonsoft.Json.JsonProperty("NombrePart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? NombrePart { get; set; } = 0.0;

        [Newtonsoft.Json.JsonProperty("ArretActivite", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ArretActivite { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("AdrIdPrescripteur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? AdrIdPrescripteur { get; set; } = 0L;

        [Newtonsoft.Json.JsonProperty("AdrIdSocieteMere", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? AdrIdSocieteMere { get; set; } = 0L;

        [Newtonsoft.Json.JsonProperty("AdrIdSIE", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? AdrIdSIE { get; set; } = 0L;

        [Newtonsoft.Json.JsonProperty("AdrIdConseil", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? AdrIdConseil { get; set; } = 0L;

        [Newtonsoft.Json.JsonProperty("AdrIdOGA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? AdrIdOGA { get; set; } = 0L;

        [Newtonsoft.Json.JsonProperty("Collectif", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Collectif { get; set; } = "40100000";

        [Newtonsoft.Json.JsonProperty("CodeVentilationClient", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeVentilationClient { get; set; } = "FRA";

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class AdresseFacturation2
    {
        [Newtonsoft.Json.JsonProperty("CodeTitre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeTitre { get; set; }

        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse1", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse2", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse2 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse3", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse3 { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroTVAIntracom", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroTVAIntracom { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePostal", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }

        [Newtonsoft.Json.JsonProperty("Ville", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ville { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePays", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePays { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Adresse
    {
        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse2 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse3 { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePostal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }

        [Newtonsoft.Json.JsonProperty("Ville", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ville { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePays", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePays { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroTVAIntracom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroTVAIntracom { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Factures
    {
        [Newtonsoft.Json.JsonProperty("CodesDossiers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> CodesDossiers { get; set; }

        [Newtonsoft.Json.JsonProperty("CodesCabinets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> CodesCabinets { get; set; }

        [Newtonsoft.Json.JsonProperty("CodesExercices", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> CodesExercices { get; set; }

        [Newtonsoft.Json.JsonProperty("DateDebut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateDebut { get; set; }

        [Newtonsoft.Json.JsonProperty("DateFin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateFin { get; set; }

        [Newtonsoft.Json.JsonProperty("Diffusable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Diffusable { get; set; } = false;

        [Newtonsoft.Json.JsonProperty("DerniereFacture", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? DerniereFacture { get; set; } = false;

        [Newtonsoft.Json.JsonProperty("AvecProjets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? AvecProjets { get; set; } = false;

    }

}
