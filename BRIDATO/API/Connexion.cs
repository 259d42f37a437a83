namespace BRIDATO.API
{
    using System = global::System;

  
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class Connexion 
	{
        /// <summary>
        /// La liste des options du web.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("OptionsWeb", Required = Newtonsoft.Json.Required.Always)]
        public System.Collections.Generic.ICollection<OptionWeb> OptionsWeb { get; set; } = new System.Collections.ObjectModel.Collection<OptionWeb>();
    }
}
