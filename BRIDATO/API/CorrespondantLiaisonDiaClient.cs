using System;
using System.Collections.Generic;

namespace BRIDATO.API
{
	/// <summary>
	/// Liaison vers le tableau de bord
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class CorrespondantLiaisonDiaClient 
	{
        /// <summary>
        /// Liste des rôles du collaborateur
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Roles", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, ItemConverterType = typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Collections.Generic.ICollection<BRIDATOEnumTypeCorrespondant> Roles { get; set; }

        /// <summary>
        /// Code de la fonction associée au correspondant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeFonction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeFonction { get; set; }

        /// <summary>
        /// Libellé de la fonction associée au correspondant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LibelleFonction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LibelleFonction { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeDossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeDossier { get; set; }

        /// <summary>
        /// Nom du dossier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NomDossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NomDossier { get; set; }

        /// <summary>
        /// Id entreprise (unique pour chaque entreprise) 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IdDossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long IdDossier { get; set; }

        /// <summary>
        /// Type de liaison
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public LiaisonType Type { get; set; }

		
	}

}
