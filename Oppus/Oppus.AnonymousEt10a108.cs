namespace Oppus {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous {
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous10 {
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous100 {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous101 {
        
        [System.Runtime.Serialization.EnumMember(Value = "NOT_SPECIFIC")]
        NOT_SPECIFIC = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "CADRE")]
        CADRE = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "NON_CADRE")]
        NON_CADRE = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous102 {
        
        [System.Runtime.Serialization.EnumMember(Value = "DRAFT")]
        DRAFT = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "ARCHIVED")]
        ARCHIVED = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "SIGNING")]
        SIGNING = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "SIGNED")]
        SIGNED = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous103 {
        
        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "isDocumentDecoration")]
        IsDocumentDecoration = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "relevantRevision")]
        RelevantRevision = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "synTag")]
        SynTag = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "tags")]
        Tags = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "themes")]
        Themes = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "pageBreakBefore")]
        PageBreakBefore = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "oppusPowered")]
        OppusPowered = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "elements")]
        Elements = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "infos")]
        Infos = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "history")]
        History = 16,
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous104 {
        
        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "isDocumentDecoration")]
        IsDocumentDecoration = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "relevantRevision")]
        RelevantRevision = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "synTag")]
        SynTag = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "tags")]
        Tags = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "themes")]
        Themes = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "pageBreakBefore")]
        PageBreakBefore = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "oppusPowered")]
        OppusPowered = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "elements")]
        Elements = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "infos")]
        Infos = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "history")]
        History = 16,
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous105 {
        
        [System.Runtime.Serialization.EnumMember(Value = "-archived")]
        Minusarchived = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "-desc")]
        Minusdesc = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "-documentType")]
        MinusdocumentType = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "-isDocumentDecoration")]
        MinusisDocumentDecoration = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "isDocumentDecoration")]
        IsDocumentDecoration = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "-online")]
        Minusonline = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "-relevantRevision")]
        MinusrelevantRevision = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "relevantRevision")]
        RelevantRevision = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "-synTag")]
        MinussynTag = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "synTag")]
        SynTag = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "-tags")]
        Minustags = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "tags")]
        Tags = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = "-themes")]
        Minusthemes = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = "themes")]
        Themes = 19,
        
        [System.Runtime.Serialization.EnumMember(Value = "-title")]
        Minustitle = 20,
        
        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 21,
        
        [System.Runtime.Serialization.EnumMember(Value = "-pageBreakBefore")]
        MinuspageBreakBefore = 22,
        
        [System.Runtime.Serialization.EnumMember(Value = "pageBreakBefore")]
        PageBreakBefore = 23,
        
        [System.Runtime.Serialization.EnumMember(Value = "-clientAccount")]
        MinusclientAccount = 24,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 25,
        
        [System.Runtime.Serialization.EnumMember(Value = "-oppusPowered")]
        MinusoppusPowered = 26,
        
        [System.Runtime.Serialization.EnumMember(Value = "oppusPowered")]
        OppusPowered = 27,
        
        [System.Runtime.Serialization.EnumMember(Value = "-elements")]
        Minuselements = 28,
        
        [System.Runtime.Serialization.EnumMember(Value = "elements")]
        Elements = 29,
        
        [System.Runtime.Serialization.EnumMember(Value = "-infos")]
        Minusinfos = 30,
        
        [System.Runtime.Serialization.EnumMember(Value = "infos")]
        Infos = 31,
        
        [System.Runtime.Serialization.EnumMember(Value = "-history")]
        Minushistory = 32,
        
        [System.Runtime.Serialization.EnumMember(Value = "history")]
        History = 33,
        
        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 34,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 35,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 36,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 37,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 38,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 39,
        
        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 40,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 41,
        
        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 42,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 43,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 44,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 45,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 46,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 47,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous106 {
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "style")]
        Style = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous107 {
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "style")]
        Style = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous108 {
        
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "-style")]
        Minusstyle = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "style")]
        Style = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "-clientAccount")]
        MinusclientAccount = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 19,
    }
}
