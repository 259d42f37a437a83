namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous36
    {
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-title")]
        Minustitle = 2,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 3,

        [System.Runtime.Serialization.EnumMember(Value = "-archived")]
        Minusarchived = 4,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 5,

        [System.Runtime.Serialization.EnumMember(Value = "-online")]
        Minusonline = 6,

        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 7,

        [System.Runtime.Serialization.EnumMember(Value = "-author")]
        Minusauthor = 8,

        [System.Runtime.Serialization.EnumMember(Value = "author")]
        Author = 9,

        [System.Runtime.Serialization.EnumMember(Value = "-desc")]
        Minusdesc = 10,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 11,

        [System.Runtime.Serialization.EnumMember(Value = "-house")]
        Minushouse = 12,

        [System.Runtime.Serialization.EnumMember(Value = "house")]
        House = 13,

        [System.Runtime.Serialization.EnumMember(Value = "-documentType")]
        MinusdocumentType = 14,

        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 15,

        [System.Runtime.Serialization.EnumMember(Value = "-contractType")]
        MinuscontractType = 16,

        [System.Runtime.Serialization.EnumMember(Value = "contractType")]
        ContractType = 17,

        [System.Runtime.Serialization.EnumMember(Value = "-contractInformation.nature")]
        MinuscontractInformation_nature = 18,

        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.nature")]
        ContractInformation_nature = 19,

        [System.Runtime.Serialization.EnumMember(Value = "-contractInformation.motifCDD")]
        MinuscontractInformation_motifCDD = 20,

        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.motifCDD")]
        ContractInformation_motifCDD = 21,

        [System.Runtime.Serialization.EnumMember(Value = "-contractInformation.professionnalCategory")]
        MinuscontractInformation_professionnalCategory = 22,

        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 23,

        [System.Runtime.Serialization.EnumMember(Value = "-documentCategories")]
        MinusdocumentCategories = 24,

        [System.Runtime.Serialization.EnumMember(Value = "documentCategories")]
        DocumentCategories = 25,

        [System.Runtime.Serialization.EnumMember(Value = "-clauses")]
        Minusclauses = 26,

        [System.Runtime.Serialization.EnumMember(Value = "clauses")]
        Clauses = 27,

        [System.Runtime.Serialization.EnumMember(Value = "-recommended")]
        Minusrecommended = 28,

        [System.Runtime.Serialization.EnumMember(Value = "recommended")]
        Recommended = 29,

        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 30,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 31,

        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 32,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 33,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 34,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 35,

        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 36,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 38,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 39,

        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 40,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 41,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 42,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 43,
    }
}
