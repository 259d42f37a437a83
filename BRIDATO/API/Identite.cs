namespace BRIDATO.API
{
    using System = global::System;
    using TypeConnexion = BRIDATOEnumTypeConnexion;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class Identite 
	{
        /// <summary>
        /// Type d&#39;identité CollaborateurWeb|Correspondant.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TypeConnexion Type { get; set; }
        
        /// <summary>
        /// Code identité.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        /// <summary>
        /// Email personnel si l&#39;identité a accès aux infos personnelles.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Email", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }
        
        /// <summary>
        /// Prénom identité si accès aux infos personnelles de l&#39;identité dispo.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Prenom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Prenom { get; set; }
        
        /// <summary>
        /// Nom identité si accès aux infos personnelles de l&#39;identité dispo.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }
    }
}
