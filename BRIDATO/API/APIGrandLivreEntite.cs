namespace BRIDATO.API
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class APIGrandLivreEntite 
	{
        [Newtonsoft.Json.JsonPropertyAttribute("Cpt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Cpt { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LibCpt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibCpt { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Jnl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Jnl { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DteEcr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DteEcr { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Piece", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Piece { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LibEcr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibEcr { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DebOrg", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DebOrg { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CreOrg", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CreOrg { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DebE", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DebE { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CreE", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CreE { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LetN", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LetN { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LetNP1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool LetNP1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Rev", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Rev { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Annee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Annee { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Mois", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mois { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Jour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Jour { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Monnaie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Monnaie { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ISOMonnaie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ISOMonnaie { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TxChge", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double TxChge { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TypeReg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TypeReg { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Qte", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Qte { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Unite", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Unite { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ReferenceGed", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ReferenceGed { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Facture", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Facture { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateModificationEcriture", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DateModificationEcriture { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Note", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Note { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EcritureId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? EcritureId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LigneEcritureId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? LigneEcritureId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Analytique", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public APIAnalytiqueEntite Analytique { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Echeances", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<APIEcheanceEntite> Echeances { get; set; }
    }
}
