namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Critères permettant de filtrer l'arborescence retournée
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class FiltreArborescence 
    {
        /// <summary>
        /// Identifiants numériques des documents (vide = tous les identifiants)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ids", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> Ids { get; set; }

        /// <summary>
        /// Identifiants numérique des documents correspondant à des données dans l'arborescence retournée (vide = tous les identifiants)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IdsArborescences", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> IdsArborescences { get; set; }

        /// <summary>
        /// Trie les documents suivant les critères obligatoires (peut être vide)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Criteres", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, System.Collections.Generic.ICollection<string>> Criteres { get; set; }

        /// <summary>
        /// Nom du type de document (facture, bulletin de paie, ordre de mission, etc.)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NomDocument", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NomDocument { get; set; }

        [Newtonsoft.Json.JsonProperty("DateCreation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Periode DateCreation { get; set; }

        [Newtonsoft.Json.JsonProperty("DateModification", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Periode DateModification { get; set; }

        /// <summary>
        /// Extensions de fichier à inclure (vide = toutes les extensions sont retournées)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Extensions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Extensions { get; set; }

        /// <summary>
        /// Document diffusable = document consultable par les clients
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Diffusable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Diffusable { get; set; }

        /// <summary>
        /// Code spécifiant l'exercice auquel le document est rattaché
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeExercice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeExercice { get; set; }
    }
}
