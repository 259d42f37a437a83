using System.Collections.Generic;

namespace BRIDATO.API
{
	/// <summary>
	/// Informations sur le correspondant (Destinataire de document DiaClient)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class CorrespondantLiaisons 
	{
        /// <summary>
        /// Information sur le correspondant (Destinataire de document DiaClient)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Correspondant", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public CorrespondantGet Correspondant { get; set; }

        /// <summary>
        /// Liste des liaisons du correspondant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Liaisons", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<CorrespondantLiaison> Liaisons { get; set; }

		
	}

}
