namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class CorrespondantAjout 
	{
        [Newtonsoft.Json.JsonPropertyAttribute("Fonction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Fonction { get; set; }
        
        /// <summary>
        /// List of e-roles for the correspondant.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Roles", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, ItemConverterType = typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public System.Collections.Generic.ICollection<BRIDATOEnumTypeCorrespondant> Roles { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Correspondant", Required = Newtonsoft.Json.Required.Always)]
        public CorrespondantPost Correspondant { get; set; } = new CorrespondantPost();
    }
}
