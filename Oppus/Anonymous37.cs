namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous37
    {
        [System.Runtime.Serialization.EnumMember(Value = "10")]
        _10 = 0,

        [System.Runtime.Serialization.EnumMember(Value = "20")]
        _20 = 1,

        [System.Runtime.Serialization.EnumMember(Value = "21")]
        _21 = 2,

        [System.Runtime.Serialization.EnumMember(Value = "29")]
        _29 = 3,

        [System.Runtime.Serialization.EnumMember(Value = "32")]
        _32 = 4,

        [System.Runtime.Serialization.EnumMember(Value = "50")]
        _50 = 5,

        [System.Runtime.Serialization.EnumMember(Value = "60")]
        _60 = 6,

        [System.Runtime.Serialization.EnumMember(Value = "70")]
        _70 = 7,

        [System.Runtime.Serialization.EnumMember(Value = "80")]
        _80 = 8,

        [System.Runtime.Serialization.EnumMember(Value = "81")]
        _81 = 9,

        [System.Runtime.Serialization.EnumMember(Value = "82")]
        _82 = 10,

        [System.Runtime.Serialization.EnumMember(Value = "89")]
        _89 = 11,

        [System.Runtime.Serialization.EnumMember(Value = "90")]
        _90 = 12,

        [System.Runtime.Serialization.EnumMember(Value = "91")]
        _91 = 13,

        [System.Runtime.Serialization.EnumMember(Value = "92")]
        _92 = 14,

        [System.Runtime.Serialization.EnumMember(Value = "93")]
        _93 = 15,

        [System.Runtime.Serialization.EnumMember(Value = "01")]
        _01 = 16,

        [System.Runtime.Serialization.EnumMember(Value = "02")]
        _02 = 17,

        [System.Runtime.Serialization.EnumMember(Value = "03")]
        _03 = 18,

        [System.Runtime.Serialization.EnumMember(Value = "07")]
        _07 = 19,

        [System.Runtime.Serialization.EnumMember(Value = "08")]
        _08 = 20,

        [System.Runtime.Serialization.EnumMember(Value = "09")]
        _09 = 21,

        [System.Runtime.Serialization.EnumMember(Value = "AA")]
        AA = 22,

        [System.Runtime.Serialization.EnumMember(Value = "AB")]
        AB = 23,

        [System.Runtime.Serialization.EnumMember(Value = "AC")]
        AC = 24,

        [System.Runtime.Serialization.EnumMember(Value = "AD")]
        AD = 25,
    }
}
