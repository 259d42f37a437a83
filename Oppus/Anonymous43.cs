namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous43
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = "type")]
        Type = 2,

        [System.Runtime.Serialization.EnumMember(Value = "synTag")]
        SynTag = 3,

        [System.Runtime.Serialization.EnumMember(Value = "unit")]
        Unit = 4,

        [System.Runtime.Serialization.EnumMember(Value = "regex")]
        Regex = 5,

        [System.Runtime.Serialization.EnumMember(Value = "context")]
        Context = 6,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 7,

        [System.Runtime.Serialization.EnumMember(Value = "remTag")]
        RemTag = 8,

        [System.Runtime.Serialization.EnumMember(Value = "peTag")]
        PeTag = 9,

        [System.Runtime.Serialization.EnumMember(Value = "properties")]
        Properties = 10,

        [System.Runtime.Serialization.EnumMember(Value = "categories")]
        Categories = 11,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.bigText")]
        DisplaySpecs_bigText = 12,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.prefix")]
        DisplaySpecs_prefix = 13,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 14,

        [System.Runtime.Serialization.EnumMember(Value = "programmaticId")]
        ProgrammaticId = 15,

        [System.Runtime.Serialization.EnumMember(Value = "mandatoryInformationsTag")]
        MandatoryInformationsTag = 16,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 17,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 18,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 19,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 20,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 21,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 22,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 23,
    }
}
