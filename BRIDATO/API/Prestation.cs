namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Prestation 
    {
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Libelle { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleLong", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String LibelleLong { get; set; }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Description { get; set; }

        [Newtonsoft.Json.JsonProperty("FamilleUne", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::BRIDATO.API.PrestationFamille FamilleUne { get; set; }

        [Newtonsoft.Json.JsonProperty("FamilleDeux", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::BRIDATO.API.PrestationFamille FamilleDeux { get; set; }


        [Newtonsoft.Json.JsonProperty("Unite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::BRIDATOEnumPrestationUnite Unite { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeTva", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CodeTva { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeVentilation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CodeVentilation { get; set; }

        /// <summary>
        /// Code Collaborateur pour rejet d&apos;intégration
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ReferenceCollaborateur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String ReferenceCollaborateur { get; set; }

        /// <summary>
        /// Indique si la prestation est extraite en facturation dans le bloc Frais de chancellerie
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FraisChancellerie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool FraisChancellerie { get; set; }

        /// <summary>
        /// Code du Niveau de Qualification nécessaire pour utiliser cette prestation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeNiveauQualificationNecessaire", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CodeNiveauQualificationNecessaire { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée en budget temps
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableBudget", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableBudget { get; set; }

        /// <summary>
        /// Indique si la prestation peut charger des données
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableCharge", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableCharge { get; set; }

        /// <summary>
        /// Indique si la prestation peut charger des données dans le bloc débours
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableDebours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableDebours { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée pour facturation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableFacturation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableFacturation { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée pour saisir de temps dans l&apos;exécution des missions
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableMission", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableMission { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée pour obligation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableObligation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableObligation { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée en temps passé
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableTemps", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableTemps { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée en sous-traitance
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableSousTraitance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableSousTraitance { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée en frais
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableFrais { get; set; }

        /// <summary>
        /// Indique si la prestation peut être utilisée en frais kilométrique
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UtilisableFraisKilometrique", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableFraisKilometrique { get; set; }

        /// <summary>
        /// Indique si la prestation peut être saisie en agenda
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Affectable", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Affectable { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeFacture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CodeFacture { get; set; }

        [Newtonsoft.Json.JsonProperty("QuantiteParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double QuantiteParDefaut { get; set; }

        [Newtonsoft.Json.JsonProperty("DureeParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DureeParDefaut { get; set; }


        [Newtonsoft.Json.JsonProperty("TypeHonoraireParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::BRIDATOEnumPrestationTypeHonoraire TypeHonoraireParDefaut { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeTache", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CodeTache { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeCategorieTache", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CodeCategorieTache { get; set; }

        [Newtonsoft.Json.JsonProperty("TauxTvaFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double TauxTvaFrais { get; set; }

        [Newtonsoft.Json.JsonProperty("CompteTauxTvaFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CompteTauxTvaFrais { get; set; }

        [Newtonsoft.Json.JsonProperty("CompteVentilationFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CompteVentilationFrais { get; set; }

        [Newtonsoft.Json.JsonProperty("RubriquePaieAssocieeFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String RubriquePaieAssocieeFrais { get; set; }

        [Newtonsoft.Json.JsonProperty("Aide", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Aide { get; set; }

        [Newtonsoft.Json.JsonProperty("TexteUn", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String TexteUn { get; set; }

        [Newtonsoft.Json.JsonProperty("TypeUniteTemps", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::BRIDATOEnumPrestationTypeTemps TypeUniteTemps { get; set; }



    }

}
