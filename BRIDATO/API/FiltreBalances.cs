namespace BRIDATO.API
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class FiltreBalances 
	{
        [Newtonsoft.Json.JsonPropertyAttribute("CptDebut", Required = Newtonsoft.Json.Required.Always)]
        public string CptDebut { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CptFin", Required = Newtonsoft.Json.Required.Always)]
        public string CptFin { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateDebut", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTimeOffset DateDebut { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DateFin", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTimeOffset DateFin { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("RecupererANouveau", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool RecupererANouveau { get; set; }
    }
}
