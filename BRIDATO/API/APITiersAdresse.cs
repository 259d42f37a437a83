namespace BRIDATO.API
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class APITiersAdresse 
	{
        [Newtonsoft.Json.JsonPropertyAttribute("Numero", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Numero { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Nature", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nature { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Complement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Complement { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Hameau", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Hameau { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CodePostal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Pays", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Pays { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Bureau", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bureau { get; set; }
    }
}
