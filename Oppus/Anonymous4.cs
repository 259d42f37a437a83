namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous4
    {
        [System.Runtime.Serialization.EnumMember(Value = "idCC")]
        IdCC = 0,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 2,

        [System.Runtime.Serialization.EnumMember(Value = "onlineData.rem")]
        OnlineData_rem = 3,

        [System.Runtime.Serialization.EnumMember(Value = "onlineData.mentions")]
        OnlineData_mentions = 4,

        [System.Runtime.Serialization.EnumMember(Value = "onlineData.PE")]
        OnlineData_PE = 5,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 6,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 9,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 10,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 11,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 12,
    }
}
