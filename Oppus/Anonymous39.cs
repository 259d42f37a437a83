namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous39
    {
        [System.Runtime.Serialization.EnumMember(Value = "NOT_SPECIFIC")]
        NOT_SPECIFIC = 0,

        [System.Runtime.Serialization.EnumMember(Value = "CADRE")]
        CADRE = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NON_CADRE")]
        NON_CADRE = 2,
    }
}
