namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Mission réalisée par un collaborateur pour un client
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Mission 
    {
        /// <summary>
        /// Rappel seulement (non utilisé en entrée)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Id { get; set; }

        /// <summary>
        /// Date de début de la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateDebut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateFin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateFin { get; set; }

        /// <summary>
        /// Date d'achèvement de la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateTerminee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateTerminee { get; set; }

        /// <summary>
        /// Etat de la mission. Valeurs possibles : Prevue = 0, EnCours = 1,  Terminee = 2 et Abandonnee = 3
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Etat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumMissionEtat? Etat { get; set; }

        /// <summary>
        /// Type de la mission. Valeurs possibles : AideRedaction = 0, Redaction = 1, Revision = 2, Assistance = 3, CommissariatAuxComptesTemporaire = 4, CommissariatAuxComptesPermanent = 5, Compilation = 9, FormationGeneral = 10 et FormationSpecifique = 11
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumMissionType? Type { get; set; }

        /// <summary>
        /// Commentaire concernant la mission (critère)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Commentaire", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Commentaire { get; set; }

        /// <summary>
        /// Code unique identifiant la mission (critère)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        /// <summary>
        /// Code du collaborateur réalisant la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeCollaborateur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Code d'exercice de la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeExercice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeExercice { get; set; }

        /// <summary>
        /// Libelle de la mission (critère)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }

        /// <summary>
        /// Code de la presatation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodePrestation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePrestation { get; set; }

        /// <summary>
        /// Texte libre un associé à la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("TexteUn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TexteUn { get; set; }

        /// <summary>
        /// Texte libre deux associé à la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("TexteDeux", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TexteDeux { get; set; }
    }
}
