namespace BRIDATO.API
{
	/// <summary>
	/// Code collaborateur
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class AjoutCollaborateur 
	{
        /// <summary>
        /// Niveau d'habilitation du collaborateur
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Niveau", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Niveau { get; set; }

        /// <summary>
        /// Code collaborateur de la paie
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Code { get; set; }

		
	}

}
