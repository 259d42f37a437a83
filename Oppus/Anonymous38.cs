namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous38
    {
        [System.Runtime.Serialization.EnumMember(Value = "10")]
        _10 = 0,

        [System.Runtime.Serialization.EnumMember(Value = "11")]
        _11 = 1,

        [System.Runtime.Serialization.EnumMember(Value = "12")]
        _12 = 2,

        [System.Runtime.Serialization.EnumMember(Value = "13")]
        _13 = 3,

        [System.Runtime.Serialization.EnumMember(Value = "14")]
        _14 = 4,

        [System.Runtime.Serialization.EnumMember(Value = "15")]
        _15 = 5,

        [System.Runtime.Serialization.EnumMember(Value = "01")]
        _01 = 6,

        [System.Runtime.Serialization.EnumMember(Value = "02")]
        _02 = 7,

        [System.Runtime.Serialization.EnumMember(Value = "03")]
        _03 = 8,

        [System.Runtime.Serialization.EnumMember(Value = "04")]
        _04 = 9,

        [System.Runtime.Serialization.EnumMember(Value = "05")]
        _05 = 10,

        [System.Runtime.Serialization.EnumMember(Value = "06")]
        _06 = 11,

        [System.Runtime.Serialization.EnumMember(Value = "07")]
        _07 = 12,

        [System.Runtime.Serialization.EnumMember(Value = "08")]
        _08 = 13,

        [System.Runtime.Serialization.EnumMember(Value = "09")]
        _09 = 14,
    }
}
