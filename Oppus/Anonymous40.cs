namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous40
    {
        [System.Runtime.Serialization.EnumMember(Value = "content")]
        Content = 0,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 1,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 2,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 3,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 6,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 7,
    }
}
