using System;

namespace BRIDATO.API
{
	/// <summary>
	/// Informations sur le correspondant (Destinataire de document DiaClient)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal class CorrespondantPost 
	{
        /// <summary>
        /// Code du titre du correspondant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeTitre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeTitre { get; set; }

        /// <summary>
        /// Code du service du correspondant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeService", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeService { get; set; }

        /// <summary>
        /// Code unique du correspondant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Code { get; set; }

        /// <summary>
        /// Nom du correspondant (contact ou entreprise)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.Always)]
		public string Nom { get; set; }

        /// <summary>
        /// Nom de naissance du contact
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NomNaissance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NomNaissance { get; set; }

        /// <summary>
        /// Prénom du contact
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Prenom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Prenom { get; set; }

        /// <summary>
        /// Numéro de téléphone principal
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Telephone1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Telephone1 { get; set; }

        /// <summary>
        /// Numéro de téléphone secondaire
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Telephone2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Telephone2 { get; set; }

        /// <summary>
        /// Numéro de gsm personnel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Gsm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Gsm { get; set; }

        /// <summary>
        /// Numéro de fax
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Fax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Fax { get; set; }

        /// <summary>
        /// Courriel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Email", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Email { get; set; }

        /// <summary>
        /// Adresse postale - Ligne 1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Adresse1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Adresse1 { get; set; }

        /// <summary>
        /// Adresse postale - Ligne 2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Adresse2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Adresse2 { get; set; }

        /// <summary>
        /// Adresse postale - Ligne 3
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Adresse3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Adresse3 { get; set; }

        /// <summary>
        /// Code postal de la ville de l'adresse postale
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodePostal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodePostal { get; set; }

        /// <summary>
        /// Ville de l'adresse postale
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ville", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Ville { get; set; }

        /// <summary>
        /// Code pays de l'adresse postale
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodePays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodePays { get; set; }

        /// <summary>
        /// Mémo associé au correspondant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Memo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Memo { get; set; }

        /// <summary>
        /// Date de naissance du contact
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateNaissance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? DateNaissance { get; set; }

        /// <summary>
        /// Département de naissance du contact
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DepartementNaissance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DepartementNaissance { get; set; }

        /// <summary>
        /// Ville de naissance du contact
        /// </summary>
        [Newtonsoft.Json.JsonProperty("VilleNaissance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string VilleNaissance { get; set; }

        /// <summary>
        /// Adresse web
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UrlWeb", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UrlWeb { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Chiffre 1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Chiffre1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Chiffre1 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Chiffre 2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Chiffre2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Chiffre2 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Texte 1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Texte1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Texte1 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Texte 2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Texte2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Texte2 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Texte 3
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Texte3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Texte3 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Texte 4
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Texte4", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Texte4 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Liste 1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Liste1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Liste1 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Liste 2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Liste2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Liste2 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Liste 3
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Liste3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Liste3 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Liste 4
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Liste4", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Liste4 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Date 1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Date1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? Date1 { get; set; }

        /// <summary>
        /// Rubrique complémentaire personnalisable : Date 2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Date2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? Date2 { get; set; }

        /// <summary>
        /// Numéro d'identification fiscal ou Numéro de TVA intracommunautaire
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NumeroIdentificationFiscal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NumeroIdentificationFiscal { get; set; }

		
	}

}
