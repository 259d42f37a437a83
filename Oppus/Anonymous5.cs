namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous5
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "idCC")]
        IdCC = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "online")]
        Online = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "onlineData.rem")]
        OnlineData_rem = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "onlineData.mentions")]
        OnlineData_mentions = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "onlineData.PE")]
        OnlineData_PE = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 12,

    }

}
