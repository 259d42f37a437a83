namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous34
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 2,

        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 3,

        [System.Runtime.Serialization.EnumMember(Value = "author")]
        Author = 4,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 5,

        [System.Runtime.Serialization.EnumMember(Value = "house")]
        House = 6,

        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 7,

        [System.Runtime.Serialization.EnumMember(Value = "contractType")]
        ContractType = 8,

        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.nature")]
        ContractInformation_nature = 9,

        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.motifCDD")]
        ContractInformation_motifCDD = 10,

        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 11,

        [System.Runtime.Serialization.EnumMember(Value = "documentCategories")]
        DocumentCategories = 12,

        [System.Runtime.Serialization.EnumMember(Value = "clauses")]
        Clauses = 13,

        [System.Runtime.Serialization.EnumMember(Value = "recommended")]
        Recommended = 14,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 15,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 16,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 17,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 18,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 19,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 20,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 21,
    }
}
