namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class ParametresConnexionCleAPI 
	{
        /// <summary>
        /// Code API du dossier. Fourni par une connexion par identifiant ou token.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CleAPI", Required = Newtonsoft.Json.Required.Always)]
        public string CleAPI { get; set; }
    }
}
