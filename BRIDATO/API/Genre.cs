namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Genre de document à l'archivage
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Genre
    {
        /// <summary>
        /// Code unique identifiant le genre
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        /// <summary>
        /// Libelle du genre
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Banque", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Banque { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Client", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Client { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Conseil", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Conseil { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Fournisseur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Fournisseur { get; set; }
        
        [Newtonsoft.Json.JsonProperty("OGA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OGA { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SIE", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SIE { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SousTraitant", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SousTraitant { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IdVueIged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdVueIged { get; set; }
    }
}
