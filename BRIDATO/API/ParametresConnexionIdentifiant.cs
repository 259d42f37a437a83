namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class ParametresConnexionIdentifiant 
	{
        /// <summary>
        /// Login / identifiant utilisant pour se connecter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Identifiant", Required = Newtonsoft.Json.Required.Always)]
        public string Identifiant { get; set; }
        
        /// <summary>
        /// Mot de passe associé à l&#39;identifiant / login.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MotDePasse", Required = Newtonsoft.Json.Required.Always)]
        public string MotDePasse { get; set; }
    }
}
