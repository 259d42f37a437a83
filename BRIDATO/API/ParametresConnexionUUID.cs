namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class ParametresConnexionUUID 
	{
        /// <summary>
        /// Le UUID de connexion.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UUID", Required = Newtonsoft.Json.Required.Always)]
        public string UUID { get; set; }
    }
}
