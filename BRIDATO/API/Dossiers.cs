using System;
using System.Collections.Generic;

namespace BRIDATO.API
{
	/// <summary>
	/// Informations sur les dossiers
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class Dossiers 
	{
        /// <summary>
        /// Identifiants entreprise
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Identifiants", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<long> Identifiants { get; set; }

        /// <summary>
        /// Code dossier de la paie
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Codes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Codes { get; set; }

        /// <summary>
        /// Référence des sociétés des entreprises
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodesSocietes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> CodesSocietes { get; set; }

        /// <summary>
        /// Siret des entreprises
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Sirets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Sirets { get; set; }

        /// <summary>
        /// Code de regroupement des entreprises
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Genres", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Genres { get; set; }

        /// <summary>
        /// Type de genre (PAIE: Dossiers / CLIENT: Courriers client)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("TypesGenre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, ItemConverterType = typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Collections.Generic.ICollection<BRIDATOEnumTypeGenre> TypesGenre { get; set; }

        /// <summary>
        /// Code des collaborateurs liés à l'entreprise
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeCollaborateursLies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> CodeCollaborateursLies { get; set; }

        /// <summary>
        /// Numéros de téléphone de l'entreprise
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NumerosTelephone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> NumerosTelephone { get; set; }

        /// <summary>
        /// Date de sortie de l'entreprise
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateSortie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
		public System.DateTimeOffset? DateSortie { get; set; }

        /// <summary>
        /// Email de l'entreprise
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Emails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Emails { get; set; }

        /// <summary>
        /// Filtre sur le Code ou la Raison Sociale
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Recherche", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Recherche { get; set; }

		
	}

}
