namespace Oppus {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous18
    {
        
        [System.Runtime.Serialization.EnumMember(Value="-name")]
        Minusname = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="-programmaticId")]
        MinusprogrammaticId = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="programmaticId")]
        ProgrammaticId = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="-_id")]
        Minus_id = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdAt")]
        MinuscreatedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedAt")]
        MinusupdatedAt = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 9,
        
        [System.Runtime.Serialization.EnumMember(Value="-touchedAt")]
        MinustouchedAt = 10,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 11,
        
        [System.Runtime.Serialization.EnumMember(Value="-deletedAt")]
        MinusdeletedAt = 12,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 13,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdBy")]
        MinuscreatedBy = 14,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 15,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedBy")]
        MinusupdatedBy = 16,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 17,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous180
    {
        
        [System.Runtime.Serialization.EnumMember(Value="-name")]
        Minusname = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="-title")]
        Minustitle = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="title")]
        Title = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="-remTag")]
        MinusremTag = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="remTag")]
        RemTag = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="-peTag")]
        MinuspeTag = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="peTag")]
        PeTag = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="-synTag")]
        MinussynTag = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="synTag")]
        SynTag = 9,
        
        [System.Runtime.Serialization.EnumMember(Value="-isDocumentDecoration")]
        MinusisDocumentDecoration = 10,
        
        [System.Runtime.Serialization.EnumMember(Value="isDocumentDecoration")]
        IsDocumentDecoration = 11,
        
        [System.Runtime.Serialization.EnumMember(Value="-archived")]
        Minusarchived = 12,
        
        [System.Runtime.Serialization.EnumMember(Value="archived")]
        Archived = 13,
        
        [System.Runtime.Serialization.EnumMember(Value="-online")]
        Minusonline = 14,
        
        [System.Runtime.Serialization.EnumMember(Value="online")]
        Online = 15,
        
        [System.Runtime.Serialization.EnumMember(Value="-relevantRevision")]
        MinusrelevantRevision = 16,
        
        [System.Runtime.Serialization.EnumMember(Value="relevantRevision")]
        RelevantRevision = 17,
        
        [System.Runtime.Serialization.EnumMember(Value="-desc")]
        Minusdesc = 18,
        
        [System.Runtime.Serialization.EnumMember(Value="desc")]
        Desc = 19,
        
        [System.Runtime.Serialization.EnumMember(Value="-author")]
        Minusauthor = 20,
        
        [System.Runtime.Serialization.EnumMember(Value="author")]
        Author = 21,
        
        [System.Runtime.Serialization.EnumMember(Value="-documentType")]
        MinusdocumentType = 22,
        
        [System.Runtime.Serialization.EnumMember(Value="documentType")]
        DocumentType = 23,
        
        [System.Runtime.Serialization.EnumMember(Value="-house")]
        Minushouse = 24,
        
        [System.Runtime.Serialization.EnumMember(Value="house")]
        House = 25,
        
        [System.Runtime.Serialization.EnumMember(Value="-themes")]
        Minusthemes = 26,
        
        [System.Runtime.Serialization.EnumMember(Value="themes")]
        Themes = 27,
        
        [System.Runtime.Serialization.EnumMember(Value="-pageBreakBefore")]
        MinuspageBreakBefore = 28,
        
        [System.Runtime.Serialization.EnumMember(Value="pageBreakBefore")]
        PageBreakBefore = 29,
        
        [System.Runtime.Serialization.EnumMember(Value="-parentVariant")]
        MinusparentVariant = 30,
        
        [System.Runtime.Serialization.EnumMember(Value="parentVariant")]
        ParentVariant = 31,
        
        [System.Runtime.Serialization.EnumMember(Value="-elements")]
        Minuselements = 32,
        
        [System.Runtime.Serialization.EnumMember(Value="elements")]
        Elements = 33,
        
        [System.Runtime.Serialization.EnumMember(Value="-infos")]
        Minusinfos = 34,
        
        [System.Runtime.Serialization.EnumMember(Value="infos")]
        Infos = 35,
        
        [System.Runtime.Serialization.EnumMember(Value="-history")]
        Minushistory = 36,
        
        [System.Runtime.Serialization.EnumMember(Value="history")]
        History = 37,
        
        [System.Runtime.Serialization.EnumMember(Value="-_id")]
        Minus_id = 38,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 39,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdAt")]
        MinuscreatedAt = 40,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 41,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedAt")]
        MinusupdatedAt = 42,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 43,
        
        [System.Runtime.Serialization.EnumMember(Value="-touchedAt")]
        MinustouchedAt = 44,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 45,
        
        [System.Runtime.Serialization.EnumMember(Value="-deletedAt")]
        MinusdeletedAt = 46,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 47,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdBy")]
        MinuscreatedBy = 48,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 49,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedBy")]
        MinusupdatedBy = 50,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 51,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous181
    {
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="title")]
        Title = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="remTag")]
        RemTag = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="peTag")]
        PeTag = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="synTag")]
        SynTag = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="isDocumentDecoration")]
        IsDocumentDecoration = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="archived")]
        Archived = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="online")]
        Online = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="relevantRevision")]
        RelevantRevision = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="desc")]
        Desc = 9,
        
        [System.Runtime.Serialization.EnumMember(Value="author")]
        Author = 10,
        
        [System.Runtime.Serialization.EnumMember(Value="documentType")]
        DocumentType = 11,
        
        [System.Runtime.Serialization.EnumMember(Value="house")]
        House = 12,
        
        [System.Runtime.Serialization.EnumMember(Value="themes")]
        Themes = 13,
        
        [System.Runtime.Serialization.EnumMember(Value="pageBreakBefore")]
        PageBreakBefore = 14,
        
        [System.Runtime.Serialization.EnumMember(Value="parentVariant")]
        ParentVariant = 15,
        
        [System.Runtime.Serialization.EnumMember(Value="elements")]
        Elements = 16,
        
        [System.Runtime.Serialization.EnumMember(Value="infos")]
        Infos = 17,
        
        [System.Runtime.Serialization.EnumMember(Value="history")]
        History = 18,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 19,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 20,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 21,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 22,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 23,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 24,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 25,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous182
    {
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="title")]
        Title = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="remTag")]
        RemTag = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="peTag")]
        PeTag = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="synTag")]
        SynTag = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="isDocumentDecoration")]
        IsDocumentDecoration = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="archived")]
        Archived = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="online")]
        Online = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="relevantRevision")]
        RelevantRevision = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="desc")]
        Desc = 9,
        
        [System.Runtime.Serialization.EnumMember(Value="author")]
        Author = 10,
        
        [System.Runtime.Serialization.EnumMember(Value="documentType")]
        DocumentType = 11,
        
        [System.Runtime.Serialization.EnumMember(Value="house")]
        House = 12,
        
        [System.Runtime.Serialization.EnumMember(Value="themes")]
        Themes = 13,
        
        [System.Runtime.Serialization.EnumMember(Value="pageBreakBefore")]
        PageBreakBefore = 14,
        
        [System.Runtime.Serialization.EnumMember(Value="parentVariant")]
        ParentVariant = 15,
        
        [System.Runtime.Serialization.EnumMember(Value="elements")]
        Elements = 16,
        
        [System.Runtime.Serialization.EnumMember(Value="infos")]
        Infos = 17,
        
        [System.Runtime.Serialization.EnumMember(Value="history")]
        History = 18,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 19,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 20,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 21,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 22,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 23,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 24,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 25,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous183
    {
        
        [System.Runtime.Serialization.EnumMember(Value="-name")]
        Minusname = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="-title")]
        Minustitle = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="title")]
        Title = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="-remTag")]
        MinusremTag = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="remTag")]
        RemTag = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="-peTag")]
        MinuspeTag = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="peTag")]
        PeTag = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="-synTag")]
        MinussynTag = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="synTag")]
        SynTag = 9,
        
        [System.Runtime.Serialization.EnumMember(Value="-isDocumentDecoration")]
        MinusisDocumentDecoration = 10,
        
        [System.Runtime.Serialization.EnumMember(Value="isDocumentDecoration")]
        IsDocumentDecoration = 11,
        
        [System.Runtime.Serialization.EnumMember(Value="-archived")]
        Minusarchived = 12,
        
        [System.Runtime.Serialization.EnumMember(Value="archived")]
        Archived = 13,
        
        [System.Runtime.Serialization.EnumMember(Value="-online")]
        Minusonline = 14,
        
        [System.Runtime.Serialization.EnumMember(Value="online")]
        Online = 15,
        
        [System.Runtime.Serialization.EnumMember(Value="-relevantRevision")]
        MinusrelevantRevision = 16,
        
        [System.Runtime.Serialization.EnumMember(Value="relevantRevision")]
        RelevantRevision = 17,
        
        [System.Runtime.Serialization.EnumMember(Value="-desc")]
        Minusdesc = 18,
        
        [System.Runtime.Serialization.EnumMember(Value="desc")]
        Desc = 19,
        
        [System.Runtime.Serialization.EnumMember(Value="-author")]
        Minusauthor = 20,
        
        [System.Runtime.Serialization.EnumMember(Value="author")]
        Author = 21,
        
        [System.Runtime.Serialization.EnumMember(Value="-documentType")]
        MinusdocumentType = 22,
        
        [System.Runtime.Serialization.EnumMember(Value="documentType")]
        DocumentType = 23,
        
        [System.Runtime.Serialization.EnumMember(Value="-house")]
        Minushouse = 24,
        
        [System.Runtime.Serialization.EnumMember(Value="house")]
        House = 25,
        
        [System.Runtime.Serialization.EnumMember(Value="-themes")]
        Minusthemes = 26,
        
        [System.Runtime.Serialization.EnumMember(Value="themes")]
        Themes = 27,
        
        [System.Runtime.Serialization.EnumMember(Value="-pageBreakBefore")]
        MinuspageBreakBefore = 28,
        
        [System.Runtime.Serialization.EnumMember(Value="pageBreakBefore")]
        PageBreakBefore = 29,
        
        [System.Runtime.Serialization.EnumMember(Value="-parentVariant")]
        MinusparentVariant = 30,
        
        [System.Runtime.Serialization.EnumMember(Value="parentVariant")]
        ParentVariant = 31,
        
        [System.Runtime.Serialization.EnumMember(Value="-elements")]
        Minuselements = 32,
        
        [System.Runtime.Serialization.EnumMember(Value="elements")]
        Elements = 33,
        
        [System.Runtime.Serialization.EnumMember(Value="-infos")]
        Minusinfos = 34,
        
        [System.Runtime.Serialization.EnumMember(Value="infos")]
        Infos = 35,
        
        [System.Runtime.Serialization.EnumMember(Value="-history")]
        Minushistory = 36,
        
        [System.Runtime.Serialization.EnumMember(Value="history")]
        History = 37,
        
        [System.Runtime.Serialization.EnumMember(Value="-_id")]
        Minus_id = 38,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 39,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdAt")]
        MinuscreatedAt = 40,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 41,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedAt")]
        MinusupdatedAt = 42,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 43,
        
        [System.Runtime.Serialization.EnumMember(Value="-touchedAt")]
        MinustouchedAt = 44,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 45,
        
        [System.Runtime.Serialization.EnumMember(Value="-deletedAt")]
        MinusdeletedAt = 46,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 47,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdBy")]
        MinuscreatedBy = 48,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 49,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedBy")]
        MinusupdatedBy = 50,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 51,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous184
    {
        
        [System.Runtime.Serialization.EnumMember(Value="label")]
        Label = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="color")]
        Color = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="clientAccount")]
        ClientAccount = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous185
    {
        
        [System.Runtime.Serialization.EnumMember(Value="label")]
        Label = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="color")]
        Color = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="clientAccount")]
        ClientAccount = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous186
    {
        
        [System.Runtime.Serialization.EnumMember(Value="-label")]
        Minuslabel = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="label")]
        Label = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="-color")]
        Minuscolor = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="color")]
        Color = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="-clientAccount")]
        MinusclientAccount = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="clientAccount")]
        ClientAccount = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="-_id")]
        Minus_id = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdAt")]
        MinuscreatedAt = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 9,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedAt")]
        MinusupdatedAt = 10,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 11,
        
        [System.Runtime.Serialization.EnumMember(Value="-touchedAt")]
        MinustouchedAt = 12,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 13,
        
        [System.Runtime.Serialization.EnumMember(Value="-deletedAt")]
        MinusdeletedAt = 14,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 15,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdBy")]
        MinuscreatedBy = 16,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 17,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedBy")]
        MinusupdatedBy = 18,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 19,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous187
    {
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous188
    {
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous189
    {
        
        [System.Runtime.Serialization.EnumMember(Value="-name")]
        Minusname = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="-_id")]
        Minus_id = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdAt")]
        MinuscreatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedAt")]
        MinusupdatedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="-touchedAt")]
        MinustouchedAt = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 9,
        
        [System.Runtime.Serialization.EnumMember(Value="-deletedAt")]
        MinusdeletedAt = 10,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 11,
        
        [System.Runtime.Serialization.EnumMember(Value="-createdBy")]
        MinuscreatedBy = 12,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 13,
        
        [System.Runtime.Serialization.EnumMember(Value="-updatedBy")]
        MinusupdatedBy = 14,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 15,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous19
    {
        
        [System.Runtime.Serialization.EnumMember(Value="name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous190
    {
        
        [System.Runtime.Serialization.EnumMember(Value="label")]
        Label = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="color")]
        Color = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="clientAccount")]
        ClientAccount = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous191
    {
        
        [System.Runtime.Serialization.EnumMember(Value="label")]
        Label = 0,
        
        [System.Runtime.Serialization.EnumMember(Value="color")]
        Color = 1,
        
        [System.Runtime.Serialization.EnumMember(Value="clientAccount")]
        ClientAccount = 2,
        
        [System.Runtime.Serialization.EnumMember(Value="_id")]
        _id = 3,
        
        [System.Runtime.Serialization.EnumMember(Value="createdAt")]
        CreatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedAt")]
        UpdatedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value="touchedAt")]
        TouchedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value="deletedAt")]
        DeletedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value="createdBy")]
        CreatedBy = 8,
        
        [System.Runtime.Serialization.EnumMember(Value="updatedBy")]
        UpdatedBy = 9,
    }
}
