namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Collaborateurs
    {
        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau1 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau2 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau3 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau4 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau5 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau6 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau7 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau8 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau9 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau10 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau11", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau11 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau12", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau12 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau13", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau13 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau14", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau14 { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurNiveau15", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur2 CollaborateurNiveau15 { get; set; }
    }
}
