namespace Oppus
{
    using System = global::System;

    /// <summary>Model de UserDocument Employee.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class ClientAccount_documentsReadModel 
    {
    
        [Newtonsoft.Json.JsonPropertyAttribute("atomEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? AtomEnabled { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("remTagsInitialized", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? RemTagsInitialized { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("peTagsInitialized", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PeTagsInitialized { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("lastConformityIdCC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastConformityIdCC { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("idCC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdCC { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("contractInformation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ContractInformationReadModel2 ContractInformation { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("parentTemplate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ParentTemplate { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("pdf", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Pdf { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("title", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Title { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ClientAccount_documentsReadModelStatus? Status { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fingerprint", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Fingerprint { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("firstOpening", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstOpening { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("footNote", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FootNote { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("HelloSign", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public HelloSignReadModel HelloSign { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("DocuSign", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DocuSignReadModel DocuSign { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("JeSignExpert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public JeSignExpertReadModel JeSignExpert { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("styleCustomization", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StyleCustomization { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("additionalData", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AdditionalDataReadModel AdditionalData { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("timeCounter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? TimeCounter { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("clauses", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Clauses Clauses { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("localClauses", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public LocalClausesReadModelArray LocalClauses { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _id { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("createdAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CreatedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("touchedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? TouchedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("deletedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DeletedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("createdBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedBy { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("clientAccount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserDocument_clientAccountModel ClientAccount { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("parentCompany", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserDocument_parentCompanyModel ParentCompany { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("parentEmployee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserDocument_parentEmployeeModel ParentEmployee { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("parent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserDocument_parentModel Parent { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("templateParent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserDocument_templateParentModel TemplateParent { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("documentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserDocument_documentTypeModel DocumentType { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("contractType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserDocument_contractTypeModel ContractType { get; set; }
    
    }
    
}

#pragma warning restore  1591
