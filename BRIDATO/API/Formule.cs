using System;

namespace BRIDATO.API
{
	/// <summary>
	/// Description of Formule API (Formule Calcul Variable)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class Formule 
	{
        /// <summary>
        /// Code Formule
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Code { get; set; }

        /// <summary>
        /// La Formule métier (c#)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Regle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Regle { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Libelle { get; set; }

        /// <summary>
        /// Type de formule
        /// </summary>
        [Newtonsoft.Json.JsonProperty("TypeFormule", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public BRIDATOEnumTypeFormule TypeFormule { get; set; }

		
	}

}
