namespace Oppus
{
    using System = global::System;

    /// <summary>Model de UserDocument Employee.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Model23 : System.Collections.ObjectModel.Collection<ClientAccount_documentsReadModel>
    {
    }

    /// <summary>Model de Entité de type "paginate" paginées avec mongoose-aggregate-paginate-v2 .</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class ClientAccount_documentsListModel 
    {
    
        [Newtonsoft.Json.JsonPropertyAttribute("docs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Model23 Docs { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("pages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Pages { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Items { get; set; }
    
    }
    
}

#pragma warning restore  1591
