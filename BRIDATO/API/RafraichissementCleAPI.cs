namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class RafraichissementCleAPI 
	{
        /// <summary>
        /// La clé API de rafraichissement.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CleApiRafraichissement", Required = Newtonsoft.Json.Required.Always)]
        public string CleApiRafraichissement { get; set; }
        
        /// <summary>
        /// Le sceau de vérification.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Hash", Required = Newtonsoft.Json.Required.Always)]
        public string Hash { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Timestamp", Required = Newtonsoft.Json.Required.Always)]
        public long Timestamp { get; set; }
    }
}
