namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class ParametresConnexionToken 
	{
        /// <summary>
        /// Token de connexion obtenu auprès du fournisseur d&#39;identité.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Token", Required = Newtonsoft.Json.Required.Always)]
        public string Token { get; set; }
        
        /// <summary>
        /// Type fournisseur d&#39;identité.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Fournisseur", Required = Newtonsoft.Json.Required.Always)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumFournisseurIdentitePartenaire Fournisseur { get; set; }
    }
}
