namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class RelationBanquePropreAuDossier
    {
        [Newtonsoft.Json.JsonProperty("IdBanqueClient", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdBanqueClient { get; set; }

        [Newtonsoft.Json.JsonProperty("Domiciliation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Domiciliation { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Adresse1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Adresse2 { get; set; }

        [Newtonsoft.Json.JsonProperty("Adresse3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Adresse3 { get; set; }

        [Newtonsoft.Json.JsonProperty("CodePostal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String CodePostal { get; set; }

        [Newtonsoft.Json.JsonProperty("Ville", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Ville { get; set; }

        [Newtonsoft.Json.JsonProperty("BanqueParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool BanqueParDefaut { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleRelation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String LibelleRelation { get; set; }

        [Newtonsoft.Json.JsonProperty("Rib", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Rib { get; set; }

        [Newtonsoft.Json.JsonProperty("Iban", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Iban { get; set; }

        [Newtonsoft.Json.JsonProperty("Bic", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Bic { get; set; }

        [Newtonsoft.Json.JsonProperty("Rum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.String Rum { get; set; }

        [Newtonsoft.Json.JsonProperty("DateSignatureRum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public global::System.DateTimeOffset? DateSignatureRum { get; set; }

        /// <summary>
        /// Date du premier prélèvement SEPA
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DatePremierPrelevementSEPA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public global::System.DateTimeOffset? DatePremierPrelevementSEPA { get; set; }


        [Newtonsoft.Json.JsonProperty("Dossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::BRIDATO.API.Dossier Dossier { get; set; }

        [Newtonsoft.Json.JsonProperty("IdRelation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdRelation { get; set; }

        [Newtonsoft.Json.JsonProperty("TypeRelation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::BRIDATO.API.RelationType TypeRelation { get; set; }


    }

}
