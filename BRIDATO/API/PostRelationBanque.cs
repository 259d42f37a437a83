#pragma warning disable // Disable all warnings

namespace BRIDATO.API
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	
	internal class PostRelationBanque : Relation 
	{
		[Newtonsoft.Json.JsonProperty("BanqueParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool BanqueParDefaut { get; set; }

		[Newtonsoft.Json.JsonProperty("LibelleCompte", Required = Newtonsoft.Json.Required.Always)]
		public string LibelleCompte { get; set; }

		[Newtonsoft.Json.JsonProperty("Iban", Required = Newtonsoft.Json.Required.Always)]
		public string Iban { get; set; }

		[Newtonsoft.Json.JsonProperty("Bic", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Bic { get; set; }

		[Newtonsoft.Json.JsonProperty("Rum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Rum { get; set; }

		[Newtonsoft.Json.JsonProperty("DateSignatureRUM", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
		public System.DateTimeOffset? DateSignatureRUM { get; set; }

		[Newtonsoft.Json.JsonProperty("DatePremierPrelevementSEPA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
		public System.DateTimeOffset? DatePremierPrelevementSEPA { get; set; }
	}

}
#pragma warning restore  1591
