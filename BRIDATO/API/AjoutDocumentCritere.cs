namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Permet de valoriser un critère au moment de l'ajout d'un document
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class AjoutDocumentCritere 
    {
        /// <summary>
        /// Code unique identifiant le critere
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        /// <summary>
        /// Valeur du critère
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Valeur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Valeur { get; set; }
    }
}
