namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous33
    {
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-title")]
        Minustitle = 2,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 3,

        [System.Runtime.Serialization.EnumMember(Value = "-remTag")]
        MinusremTag = 4,

        [System.Runtime.Serialization.EnumMember(Value = "remTag")]
        RemTag = 5,

        [System.Runtime.Serialization.EnumMember(Value = "-peTag")]
        MinuspeTag = 6,

        [System.Runtime.Serialization.EnumMember(Value = "peTag")]
        PeTag = 7,

        [System.Runtime.Serialization.EnumMember(Value = "-synTag")]
        MinussynTag = 8,

        [System.Runtime.Serialization.EnumMember(Value = "synTag")]
        SynTag = 9,

        [System.Runtime.Serialization.EnumMember(Value = "-isDocumentDecoration")]
        MinusisDocumentDecoration = 10,

        [System.Runtime.Serialization.EnumMember(Value = "isDocumentDecoration")]
        IsDocumentDecoration = 11,

        [System.Runtime.Serialization.EnumMember(Value = "-archived")]
        Minusarchived = 12,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 13,

        [System.Runtime.Serialization.EnumMember(Value = "-online")]
        Minusonline = 14,

        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 15,

        [System.Runtime.Serialization.EnumMember(Value = "-relevantRevision")]
        MinusrelevantRevision = 16,

        [System.Runtime.Serialization.EnumMember(Value = "relevantRevision")]
        RelevantRevision = 17,

        [System.Runtime.Serialization.EnumMember(Value = "-desc")]
        Minusdesc = 18,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 19,

        [System.Runtime.Serialization.EnumMember(Value = "-author")]
        Minusauthor = 20,

        [System.Runtime.Serialization.EnumMember(Value = "author")]
        Author = 21,

        [System.Runtime.Serialization.EnumMember(Value = "-documentType")]
        MinusdocumentType = 22,

        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 23,

        [System.Runtime.Serialization.EnumMember(Value = "-house")]
        Minushouse = 24,

        [System.Runtime.Serialization.EnumMember(Value = "house")]
        House = 25,

        [System.Runtime.Serialization.EnumMember(Value = "-themes")]
        Minusthemes = 26,

        [System.Runtime.Serialization.EnumMember(Value = "themes")]
        Themes = 27,

        [System.Runtime.Serialization.EnumMember(Value = "-pageBreakBefore")]
        MinuspageBreakBefore = 28,

        [System.Runtime.Serialization.EnumMember(Value = "pageBreakBefore")]
        PageBreakBefore = 29,

        [System.Runtime.Serialization.EnumMember(Value = "-parentVariant")]
        MinusparentVariant = 30,

        [System.Runtime.Serialization.EnumMember(Value = "parentVariant")]
        ParentVariant = 31,

        [System.Runtime.Serialization.EnumMember(Value = "-elements")]
        Minuselements = 32,

        [System.Runtime.Serialization.EnumMember(Value = "elements")]
        Elements = 33,

        [System.Runtime.Serialization.EnumMember(Value = "-infos")]
        Minusinfos = 34,

        [System.Runtime.Serialization.EnumMember(Value = "infos")]
        Infos = 35,

        [System.Runtime.Serialization.EnumMember(Value = "-history")]
        Minushistory = 36,

        [System.Runtime.Serialization.EnumMember(Value = "history")]
        History = 37,

        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 38,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 39,

        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 40,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 41,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 42,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 43,

        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 44,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 45,

        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 46,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 47,

        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 48,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 49,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 50,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 51,
    }
}
