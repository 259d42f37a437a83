namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous42
    {
        [System.Runtime.Serialization.EnumMember(Value = "-content")]
        Minuscontent = 0,

        [System.Runtime.Serialization.EnumMember(Value = "content")]
        Content = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 2,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 3,

        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 9,

        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 10,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 11,

        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 12,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 13,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 14,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 15,
    }
}
