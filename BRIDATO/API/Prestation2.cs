#pragma warning disable // Disable all warnings

namespace BRIDATO.API
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	
	internal class Prestation2 
	{
		[Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Code { get; set; }

		[Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Libelle { get; set; }

		[Newtonsoft.Json.JsonProperty("LibelleLong", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LibelleLong { get; set; }

		[Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Description { get; set; }

		[Newtonsoft.Json.JsonProperty("FamilleUne", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public PrestationFamille FamilleUne { get; set; }

		[Newtonsoft.Json.JsonProperty("FamilleDeux", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public PrestationFamille FamilleDeux { get; set; }

		[Newtonsoft.Json.JsonProperty("Unite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public BRIDATOEnumPrestationUnite Unite { get; set; }

		[Newtonsoft.Json.JsonProperty("CodeTva", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeTva { get; set; }

		[Newtonsoft.Json.JsonProperty("CodeVentilation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeVentilation { get; set; }

		[Newtonsoft.Json.JsonProperty("ReferenceCollaborateur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ReferenceCollaborateur { get; set; }

		[Newtonsoft.Json.JsonProperty("FraisChancellerie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool FraisChancellerie { get; set; }

		[Newtonsoft.Json.JsonProperty("CodeNiveauQualificationNecessaire", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeNiveauQualificationNecessaire { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableBudget", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableBudget { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableCharge", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableCharge { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableDebours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableDebours { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableFacturation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableFacturation { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableMission", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableMission { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableObligation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableObligation { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableTemps", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableTemps { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableSousTraitance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableSousTraitance { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableFrais { get; set; }

		[Newtonsoft.Json.JsonProperty("UtilisableFraisKilometrique", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UtilisableFraisKilometrique { get; set; }

		[Newtonsoft.Json.JsonProperty("Affectable", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool Affectable { get; set; }

		[Newtonsoft.Json.JsonProperty("CodeFacture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeFacture { get; set; }

		[Newtonsoft.Json.JsonProperty("QuantiteParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double QuantiteParDefaut { get; set; }

		[Newtonsoft.Json.JsonProperty("DureeParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double DureeParDefaut { get; set; }

		[Newtonsoft.Json.JsonProperty("TypeHonoraireParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public BRIDATOEnumPrestationTypeHonoraire TypeHonoraireParDefaut { get; set; }

		[Newtonsoft.Json.JsonProperty("CodeTache", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeTache { get; set; }

		[Newtonsoft.Json.JsonProperty("CodeCategorieTache", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CodeCategorieTache { get; set; }

		[Newtonsoft.Json.JsonProperty("TauxTvaFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double TauxTvaFrais { get; set; }

		[Newtonsoft.Json.JsonProperty("CompteTauxTvaFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CompteTauxTvaFrais { get; set; }

		[Newtonsoft.Json.JsonProperty("CompteVentilationFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CompteVentilationFrais { get; set; }

		[Newtonsoft.Json.JsonProperty("RubriquePaieAssocieeFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RubriquePaieAssocieeFrais { get; set; }

		[Newtonsoft.Json.JsonProperty("Aide", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Aide { get; set; }

		[Newtonsoft.Json.JsonProperty("TexteUn", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string TexteUn { get; set; }

		[Newtonsoft.Json.JsonProperty("TypeUniteTemps", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public BRIDATOEnumPrestationTypeTemps TypeUniteTemps { get; set; }
	}

}
#pragma warning restore  1591
