using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;

namespace BRIDATO.API
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Dossier 
    {
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Titre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Titre Titre { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Genre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Genre Genre { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Societe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Societe Societe { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DateCreation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateCreation { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DateModification", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateModification { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DateHeureModification", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateHeureModification { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeCollaborateurCreateur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCollaborateurCreateur { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeCollaborateurModifie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCollaborateurModifie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Origine", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTypeOrigine Origine { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AdresseFacturation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AdresseFacturation AdresseFacturation { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Activite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Activite Activite { get; set; }
        
        [Newtonsoft.Json.JsonProperty("PeriodiciteReglement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumPeriodiciteReglement PeriodiciteReglement { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeTvaClient", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTvaClient? CodeTvaClient { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RegimeFiscal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumRegimeFiscal RegimeFiscal { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RegimeImposition", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumRegimeImposition RegimeImposition { get; set; }
        
        [Newtonsoft.Json.JsonProperty("TypeRegimeFiscal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTypeRegimeFiscal TypeRegimeFiscal { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Collaborateurs", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateurs Collaborateurs { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodePaie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePaie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeCompta", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCompta { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Morale", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Morale { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeGesCom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeGesCom { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Prenom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Prenom { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Adresse1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Adresse2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Adresse3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Ville", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ville { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodePostal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodePays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePays { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeRegion", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeRegion { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Telephone1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Telephone1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Mobile", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Fax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Fax { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Email", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Web", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Web { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Memo1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Memo1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Memo2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Memo2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Memo3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Memo3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeNAF", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeNAF { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeFormeJuridique", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeFormeJuridique { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SIRET", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SIRET { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NUMRC", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NUMRC { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NumeroTVAIntracom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroTVAIntracom { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NumeroCompteTiers", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroCompteTiers { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeTarif", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeTarif { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DelaiReglement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DelaiReglement { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ReglementFindemois", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ReglementFindemois { get; set; }
        
        [Newtonsoft.Json.JsonProperty("JourFindemois", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JourFindemois { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NombreEcheanceReglement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NombreEcheanceReglement { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ReglementDecadaire", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ReglementDecadaire { get; set; }
        
        [Newtonsoft.Json.JsonProperty("JourFacturationAuto", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JourFacturationAuto { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeReglement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeReglement { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Collectif", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Collectif { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DateEntree", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateEntree { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DateSortie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateSortie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("MotifSortie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MotifSortie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeVentilationClient", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeVentilationClient { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeGroupe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeGroupe { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NumeroFRP", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroFRP { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeCDI", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCDI { get; set; }
        
        [Newtonsoft.Json.JsonProperty("INSP", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string INSP { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SortieScissionFusion", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SortieScissionFusion { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NumeroAdherentOGA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroAdherentOGA { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DateOGA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateOGA { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NumeroAgrementOGA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroAgrementOGA { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RegimeTva", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RegimeTva { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Qualite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Qualite { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NombrePart", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double NombrePart { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeINSEE", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeINSEE { get; set; }
        
        [Newtonsoft.Json.JsonProperty("NomMarital", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NomMarital { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DepartementNaissance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DepartementNaissance { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CommuneNaissance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CommuneNaissance { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeINSEENaissance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeINSEENaissance { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DateNaissance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateNaissance { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodePaysNaissance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePaysNaissance { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ArretActivite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ArretActivite { get; set; }
        
        [Newtonsoft.Json.JsonProperty("TypeIntegrationFiscale", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTypeIntegrationFiscale TypeIntegrationFiscale { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Tenue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EtatTenue Tenue { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DepenseRecette", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EtatDepenseRecette DepenseRecette { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IntegrationFiscale", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EtatIntegrationFiscale IntegrationFiscale { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AdrIdPrescripteur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long AdrIdPrescripteur { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AdrIdSocieteMere", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long AdrIdSocieteMere { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AdrIdSIE", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long AdrIdSIE { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AdrIdConseil", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long AdrIdConseil { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AdrIdOGA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long AdrIdOGA { get; set; }
    }

}
