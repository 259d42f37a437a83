namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class ConnexionUUID 
	{
        [Newtonsoft.Json.JsonProperty("UUID", Required = Newtonsoft.Json.Required.Always)]
        public string UUID { get; set; }
        
        /// <summary>
        /// La liste des variables de session.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("VariablesSession", Required = Newtonsoft.Json.Required.Always)]
        public System.Collections.Generic.IDictionary<string, string> VariablesSession { get; set; } = new System.Collections.Generic.Dictionary<string, string>();
        
        /// <summary>
        /// L'identité.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Identite", Required = Newtonsoft.Json.Required.Always)]
        public Identite Identite { get; set; } = new Identite();
        
        /// <summary>
        /// La liste des options du web.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("OptionsWeb", Required = Newtonsoft.Json.Required.Always)]
        public System.Collections.Generic.ICollection<OptionWeb> OptionsWeb { get; set; } = new System.Collections.ObjectModel.Collection<OptionWeb>();
    }
}
