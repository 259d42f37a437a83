namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Représente une facture (V3)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Facture 
    {
    
        [Newtonsoft.Json.JsonProperty("IdFacture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdFacture { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IdDocument", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdDocument { get; set; }
    
        [Newtonsoft.Json.JsonProperty("NumeroFacture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroFacture { get; set; }
    
        [Newtonsoft.Json.JsonProperty("NumeroChronologiqueFacture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long NumeroChronologiqueFacture { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? Date { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ReferenceFacture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReferenceFacture { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CommentaireFacture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CommentaireFacture { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Exercie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exercie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Reglement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Reglement { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Echeance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? Echeance { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Acompte", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Acompte { get; set; }
    
        [Newtonsoft.Json.JsonProperty("MontantHT", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MontantHT { get; set; }
    
        [Newtonsoft.Json.JsonProperty("MontantTTC", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MontantTTC { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FactureReglee", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool FactureReglee { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FactureEditee", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool FactureEditee { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FactureTransferee", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool FactureTransferee { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LettrageComptabilite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LettrageComptabilite { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LettrageTransferee", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool LettrageTransferee { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Societe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Societe { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Vise", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Vise { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Origine", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Origine { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TVAClient", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TVAClient { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CodeVentilationClient", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeVentilationClient { get; set; }
    
        [Newtonsoft.Json.JsonProperty("DetailProvisions", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DetailProvisions { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CollaborateurEnModif", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CollaborateurEnModif { get; set; }
    
        [Newtonsoft.Json.JsonProperty("DateModification", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateModification { get; set; }
    
        [Newtonsoft.Json.JsonProperty("NumeroTVA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroTVA { get; set; }
    
        [Newtonsoft.Json.JsonProperty("NumeroCompte", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroCompte { get; set; }
    
        [Newtonsoft.Json.JsonProperty("NumeroCompteCollectif", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroCompteCollectif { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Transferee", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Transferee { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Envoyee", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Envoyee { get; set; }
    
        [Newtonsoft.Json.JsonProperty("MontantTVA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MontantTVA { get; set; }
    
        [Newtonsoft.Json.JsonProperty("DateEnvoi", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateEnvoi { get; set; }
    
        [Newtonsoft.Json.JsonProperty("DateEnvoiChorus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateEnvoiChorus { get; set; }
    
        [Newtonsoft.Json.JsonProperty("NumeroEngagementChorus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroEngagementChorus { get; set; }
    
        [Newtonsoft.Json.JsonProperty("NumeroServiceChorus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroServiceChorus { get; set; }
    
        [Newtonsoft.Json.JsonProperty("EtatChorus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EtatChorus { get; set; }

        [Newtonsoft.Json.JsonProperty("AdresseFacturation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Adresse AdresseFacturation { get; set; }
    
        [Newtonsoft.Json.JsonProperty("AdresseSiegeSocial", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Adresse AdresseSiegeSocial { get; set; }
    
        [Newtonsoft.Json.JsonProperty("AdresseLivraison", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Adresse AdresseLivraison { get; set; }
    }
}
