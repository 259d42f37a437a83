
namespace Oppus
{
    #pragma warning disable 108 // Member hides inherited member
    #pragma warning disable 114 // Member hides inherited member
    #pragma warning disable 472 // Condition is always 'false' because the type is not nullable
    #pragma warning disable 612 // Member is obsolete
    #pragma warning disable 649 // Field is never assigned
    #pragma warning disable 808 // Hiding a 'params' base class member is not allowed
    #pragma warning disable 809 // Obsolete member overrides non-obsolete member
    #pragma warning disable 1573 // Parameter has no matching param tag in the XML comment

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous2
    {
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous3
    {
        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 0,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 2,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 3,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 9,

        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 10,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 11,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 12,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 13,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous20
    {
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous21
    {
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,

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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous22
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = "showClausier")]
        ShowClausier = 1,

        [System.Runtime.Serialization.EnumMember(Value = "isALabourContract")]
        IsALabourContract = 2,

        [System.Runtime.Serialization.EnumMember(Value = "associateEmployee")]
        AssociateEmployee = 3,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.customClauseTitle")]
        DisplaySpecs_customClauseTitle = 4,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.showClauseTitle")]
        DisplaySpecs_showClauseTitle = 5,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.showDocumentTitle")]
        DisplaySpecs_showDocumentTitle = 6,

        [System.Runtime.Serialization.EnumMember(Value = "clausesOrigins")]
        ClausesOrigins = 7,

        [System.Runtime.Serialization.EnumMember(Value = "clausesFrame")]
        ClausesFrame = 8,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 9,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 10,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 11,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 12,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 13,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 14,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 15,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous23
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = "showClausier")]
        ShowClausier = 1,

        [System.Runtime.Serialization.EnumMember(Value = "isALabourContract")]
        IsALabourContract = 2,

        [System.Runtime.Serialization.EnumMember(Value = "associateEmployee")]
        AssociateEmployee = 3,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.customClauseTitle")]
        DisplaySpecs_customClauseTitle = 4,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.showClauseTitle")]
        DisplaySpecs_showClauseTitle = 5,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.showDocumentTitle")]
        DisplaySpecs_showDocumentTitle = 6,

        [System.Runtime.Serialization.EnumMember(Value = "clausesOrigins")]
        ClausesOrigins = 7,

        [System.Runtime.Serialization.EnumMember(Value = "clausesFrame")]
        ClausesFrame = 8,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 9,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 10,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 11,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 12,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 13,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 14,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 15,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous24
    {
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-showClausier")]
        MinusshowClausier = 2,

        [System.Runtime.Serialization.EnumMember(Value = "showClausier")]
        ShowClausier = 3,

        [System.Runtime.Serialization.EnumMember(Value = "-isALabourContract")]
        MinusisALabourContract = 4,

        [System.Runtime.Serialization.EnumMember(Value = "isALabourContract")]
        IsALabourContract = 5,

        [System.Runtime.Serialization.EnumMember(Value = "-associateEmployee")]
        MinusassociateEmployee = 6,

        [System.Runtime.Serialization.EnumMember(Value = "associateEmployee")]
        AssociateEmployee = 7,

        [System.Runtime.Serialization.EnumMember(Value = "-displaySpecs.customClauseTitle")]
        MinusdisplaySpecs_customClauseTitle = 8,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.customClauseTitle")]
        DisplaySpecs_customClauseTitle = 9,

        [System.Runtime.Serialization.EnumMember(Value = "-displaySpecs.showClauseTitle")]
        MinusdisplaySpecs_showClauseTitle = 10,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.showClauseTitle")]
        DisplaySpecs_showClauseTitle = 11,

        [System.Runtime.Serialization.EnumMember(Value = "-displaySpecs.showDocumentTitle")]
        MinusdisplaySpecs_showDocumentTitle = 12,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.showDocumentTitle")]
        DisplaySpecs_showDocumentTitle = 13,

        [System.Runtime.Serialization.EnumMember(Value = "-clausesOrigins")]
        MinusclausesOrigins = 14,

        [System.Runtime.Serialization.EnumMember(Value = "clausesOrigins")]
        ClausesOrigins = 15,

        [System.Runtime.Serialization.EnumMember(Value = "-clausesFrame")]
        MinusclausesFrame = 16,

        [System.Runtime.Serialization.EnumMember(Value = "clausesFrame")]
        ClausesFrame = 17,

        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 18,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 19,

        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 20,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 21,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 22,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 23,

        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 24,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 25,

        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 26,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 27,

        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 28,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 29,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 30,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 31,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous25
    {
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous26
    {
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous27
    {
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,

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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous28
    {
        [System.Runtime.Serialization.EnumMember(Value = "idCC")]
        IdCC = 0,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMember(Value = "idSyn")]
        IdSyn = 2,

        [System.Runtime.Serialization.EnumMember(Value = "idSyn2")]
        IdSyn2 = 3,

        [System.Runtime.Serialization.EnumMember(Value = "accords")]
        Accords = 4,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 5,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 9,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 10,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 11,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous29
    {
        [System.Runtime.Serialization.EnumMember(Value = "idCC")]
        IdCC = 0,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMember(Value = "idSyn")]
        IdSyn = 2,

        [System.Runtime.Serialization.EnumMember(Value = "idSyn2")]
        IdSyn2 = 3,

        [System.Runtime.Serialization.EnumMember(Value = "accords")]
        Accords = 4,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 5,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 9,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 10,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 11,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous30
    {
        [System.Runtime.Serialization.EnumMember(Value = "-idCC")]
        MinusidCC = 0,

        [System.Runtime.Serialization.EnumMember(Value = "idCC")]
        IdCC = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-title")]
        Minustitle = 2,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 3,

        [System.Runtime.Serialization.EnumMember(Value = "-idSyn")]
        MinusidSyn = 4,

        [System.Runtime.Serialization.EnumMember(Value = "idSyn")]
        IdSyn = 5,

        [System.Runtime.Serialization.EnumMember(Value = "-idSyn2")]
        MinusidSyn2 = 6,

        [System.Runtime.Serialization.EnumMember(Value = "idSyn2")]
        IdSyn2 = 7,

        [System.Runtime.Serialization.EnumMember(Value = "-accords")]
        Minusaccords = 8,

        [System.Runtime.Serialization.EnumMember(Value = "accords")]
        Accords = 9,

        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 10,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 11,

        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 12,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 13,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 14,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 15,

        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 16,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 17,

        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 18,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 19,

        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 20,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 21,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 22,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 23,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous31
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMember(Value = "remTag")]
        RemTag = 2,

        [System.Runtime.Serialization.EnumMember(Value = "peTag")]
        PeTag = 3,

        [System.Runtime.Serialization.EnumMember(Value = "synTag")]
        SynTag = 4,

        [System.Runtime.Serialization.EnumMember(Value = "isDocumentDecoration")]
        IsDocumentDecoration = 5,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 6,

        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 7,

        [System.Runtime.Serialization.EnumMember(Value = "relevantRevision")]
        RelevantRevision = 8,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 9,

        [System.Runtime.Serialization.EnumMember(Value = "author")]
        Author = 10,

        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 11,

        [System.Runtime.Serialization.EnumMember(Value = "house")]
        House = 12,

        [System.Runtime.Serialization.EnumMember(Value = "themes")]
        Themes = 13,

        [System.Runtime.Serialization.EnumMember(Value = "pageBreakBefore")]
        PageBreakBefore = 14,

        [System.Runtime.Serialization.EnumMember(Value = "parentVariant")]
        ParentVariant = 15,

        [System.Runtime.Serialization.EnumMember(Value = "elements")]
        Elements = 16,

        [System.Runtime.Serialization.EnumMember(Value = "infos")]
        Infos = 17,

        [System.Runtime.Serialization.EnumMember(Value = "history")]
        History = 18,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 19,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 20,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 21,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 22,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 23,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 24,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 25,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous32
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMember(Value = "remTag")]
        RemTag = 2,

        [System.Runtime.Serialization.EnumMember(Value = "peTag")]
        PeTag = 3,

        [System.Runtime.Serialization.EnumMember(Value = "synTag")]
        SynTag = 4,

        [System.Runtime.Serialization.EnumMember(Value = "isDocumentDecoration")]
        IsDocumentDecoration = 5,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 6,

        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 7,

        [System.Runtime.Serialization.EnumMember(Value = "relevantRevision")]
        RelevantRevision = 8,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 9,

        [System.Runtime.Serialization.EnumMember(Value = "author")]
        Author = 10,

        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 11,

        [System.Runtime.Serialization.EnumMember(Value = "house")]
        House = 12,

        [System.Runtime.Serialization.EnumMember(Value = "themes")]
        Themes = 13,

        [System.Runtime.Serialization.EnumMember(Value = "pageBreakBefore")]
        PageBreakBefore = 14,

        [System.Runtime.Serialization.EnumMember(Value = "parentVariant")]
        ParentVariant = 15,

        [System.Runtime.Serialization.EnumMember(Value = "elements")]
        Elements = 16,

        [System.Runtime.Serialization.EnumMember(Value = "infos")]
        Infos = 17,

        [System.Runtime.Serialization.EnumMember(Value = "history")]
        History = 18,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 19,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 20,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 21,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 22,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 23,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 24,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 25,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous192
    {
        [System.Runtime.Serialization.EnumMember(Value = "-label")]
        Minuslabel = 0,

        [System.Runtime.Serialization.EnumMember(Value = "label")]
        Label = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-color")]
        Minuscolor = 2,

        [System.Runtime.Serialization.EnumMember(Value = "color")]
        Color = 3,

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

    #pragma warning restore  108
    #pragma warning restore  114
    #pragma warning restore  472
    #pragma warning restore  612
    #pragma warning restore  649
    #pragma warning restore  808
    #pragma warning restore  809
    #pragma warning restore 1573
}
