namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class RelationAssocieCorrespondant 
    {
        [Newtonsoft.Json.JsonProperty("NombreDePart", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double NombreDePart { get; set; }

        [Newtonsoft.Json.JsonProperty("CorrespondantLie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::BRIDATO.API.CorrespondantGet CorrespondantLie { get; set; }

        [Newtonsoft.Json.JsonProperty("DateFinMandat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public global::System.DateTimeOffset? DateFinMandat { get; set; }

        [Newtonsoft.Json.JsonProperty("Dossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::BRIDATO.API.Dossier Dossier { get; set; }

        [Newtonsoft.Json.JsonProperty("IdRelation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdRelation { get; set; }

        [Newtonsoft.Json.JsonProperty("TypeRelation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::BRIDATO.API.RelationType TypeRelation { get; set; }


    }

}
