namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Critère de rangement d'un document à l'archivage
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Critere 
    {
        /// <summary>
        /// Code unique identifiant le critere
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        /// <summary>
        /// Libelle du critère
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }

        /// <summary>
        /// Code du genre auquel le critere est rattaché
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeGenre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeGenre { get; set; }

        /// <summary>
        /// Ordre dans lequel les critères sont affectés à un document.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ordre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Ordre { get; set; }

        /// <summary>
        /// Mode d'affectation du critère (saisie, automatique, dialogue, etc.)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Mode", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumCriteGedMode Mode { get; set; }

        /// <summary>
        /// Critère visible dans la vue Critères
        /// </summary>
        [Newtonsoft.Json.JsonProperty("InvisibleEnVueCritere", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool InvisibleEnVueCritere { get; set; }

        /// <summary>
        /// Critère visible dans la vue Listes de documents
        /// </summary>
        [Newtonsoft.Json.JsonProperty("InvisibleEnVueListeDocuments", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool InvisibleEnVueListeDocuments { get; set; }
    }
}
