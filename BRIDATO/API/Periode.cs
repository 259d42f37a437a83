namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Permet de fixer une période sur certaines métadonnées
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Periode 
    {
        /// <summary>
        /// Date de début de période
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Debut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? Debut { get; set; }

        /// <summary>
        /// Date de fin de période
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Fin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? Fin { get; set; }
    }
}
