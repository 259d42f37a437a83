using System.Collections.Generic;

namespace BRIDATO.API
{
	/// <summary>
	/// Liste des e-mails à ajouter ou retirer d'un correspondant
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class Correspondants 
	{
        /// <summary>
        /// Adresses électroniques supplémentaires
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Emails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Emails { get; set; }

		
	}

}
