namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Métadonnées permettant de filtrer les documents
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class CritereListe 
    {
        /// <summary>
        /// Identifiant numérique de la critère
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        /// <summary>
        /// Code du critère
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CritereCode", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CritereCode { get; set; }

        /// <summary>
        /// Valeur du critère
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Valeur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Valeur { get; set; }

        /// <summary>
        /// Ordre du critère utilisé pour l'affectation d'un document.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ordre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Ordre { get; set; }

        /// <summary>
        /// Identifiant numérique de l'éventuelle adresse associée au document au travers de ce critère
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IdAdresse", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdAdresse { get; set; }
    }
}
