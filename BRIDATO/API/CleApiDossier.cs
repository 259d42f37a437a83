namespace BRIDATO.API
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class CleApiDossier 
	{
        [Newtonsoft.Json.JsonPropertyAttribute("CleApi", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CleApi { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CleRafraichissement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CleRafraichissement { get; set; }
    }
}
