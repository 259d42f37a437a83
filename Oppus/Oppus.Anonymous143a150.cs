
namespace Oppus
{
    /// <summary>Name, title, archivage, mise en ligne du modèle</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous143
    {

        [System.Runtime.Serialization.EnumMember(Value = @"-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"-title")]
        Minustitle = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"title")]
        Title = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"-archived")]
        Minusarchived = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"-online")]
        Minusonline = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"online")]
        Online = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"-author")]
        Minusauthor = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"author")]
        Author = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"-desc")]
        Minusdesc = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"-house")]
        Minushouse = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"house")]
        House = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"-documentType")]
        MinusdocumentType = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"documentType")]
        DocumentType = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"-contractType")]
        MinuscontractType = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"contractType")]
        ContractType = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"-contractInformation.nature")]
        MinuscontractInformation_nature = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.nature")]
        ContractInformation_nature = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"-contractInformation.motifCDD")]
        MinuscontractInformation_motifCDD = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.motifCDD")]
        ContractInformation_motifCDD = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"-contractInformation.professionnalCategory")]
        MinuscontractInformation_professionnalCategory = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"-documentCategories")]
        MinusdocumentCategories = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"documentCategories")]
        DocumentCategories = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"-clauses")]
        Minusclauses = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"clauses")]
        Clauses = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"-recommended")]
        Minusrecommended = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"recommended")]
        Recommended = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"-_id")]
        Minus_id = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdAt")]
        MinuscreatedAt = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedAt")]
        MinusupdatedAt = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"-touchedAt")]
        MinustouchedAt = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"-deletedAt")]
        MinusdeletedAt = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdBy")]
        MinuscreatedBy = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 41,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedBy")]
        MinusupdatedBy = 42,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 43,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous144
    {

        [System.Runtime.Serialization.EnumMember(Value = @"10")]
        _10 = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"20")]
        _20 = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"21")]
        _21 = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"29")]
        _29 = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"32")]
        _32 = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"50")]
        _50 = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"60")]
        _60 = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"70")]
        _70 = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"80")]
        _80 = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"81")]
        _81 = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"82")]
        _82 = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"89")]
        _89 = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"90")]
        _90 = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"91")]
        _91 = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"92")]
        _92 = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"93")]
        _93 = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"01")]
        _01 = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"02")]
        _02 = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"03")]
        _03 = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"07")]
        _07 = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"08")]
        _08 = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"09")]
        _09 = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"AA")]
        AA = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"AB")]
        AB = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"AC")]
        AC = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"AD")]
        AD = 25,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous145
    {

        [System.Runtime.Serialization.EnumMember(Value = @"10")]
        _10 = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"11")]
        _11 = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"12")]
        _12 = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"13")]
        _13 = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"14")]
        _14 = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"15")]
        _15 = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"01")]
        _01 = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"02")]
        _02 = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"03")]
        _03 = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"04")]
        _04 = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"05")]
        _05 = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"06")]
        _06 = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"07")]
        _07 = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"08")]
        _08 = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"09")]
        _09 = 14,

    }

    /// <summary>Catégorie socio-professionnelle du contrat</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous146
    {

        [System.Runtime.Serialization.EnumMember(Value = @"NOT_SPECIFIC")]
        NOT_SPECIFIC = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CADRE")]
        CADRE = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"NON_CADRE")]
        NON_CADRE = 2,

    }

    /// <summary>Name, description, type, tags SilaeApi, tags BRIDATO, valeur par défaut du tag</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous147
    {

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"type")]
        Type = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"synTag")]
        SynTag = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"unit")]
        Unit = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"regex")]
        Regex = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"context")]
        Context = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"remTag")]
        RemTag = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"peTag")]
        PeTag = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"properties")]
        Properties = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"categories")]
        Categories = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.bigText")]
        DisplaySpecs_bigText = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.prefix")]
        DisplaySpecs_prefix = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"programmaticId")]
        ProgrammaticId = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"mandatoryInformationsTag")]
        MandatoryInformationsTag = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 23,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous148
    {

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"type")]
        Type = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"synTag")]
        SynTag = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"unit")]
        Unit = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"regex")]
        Regex = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"context")]
        Context = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"remTag")]
        RemTag = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"peTag")]
        PeTag = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"properties")]
        Properties = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"categories")]
        Categories = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.bigText")]
        DisplaySpecs_bigText = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.prefix")]
        DisplaySpecs_prefix = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"programmaticId")]
        ProgrammaticId = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"mandatoryInformationsTag")]
        MandatoryInformationsTag = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 23,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous149
    {

        [System.Runtime.Serialization.EnumMember(Value = @"-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"-desc")]
        Minusdesc = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"-type")]
        Minustype = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"type")]
        Type = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"-synTag")]
        MinussynTag = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"synTag")]
        SynTag = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"-unit")]
        Minusunit = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"unit")]
        Unit = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"-regex")]
        Minusregex = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"regex")]
        Regex = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"-context")]
        Minuscontext = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"context")]
        Context = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"-archived")]
        Minusarchived = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"-remTag")]
        MinusremTag = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"remTag")]
        RemTag = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"-peTag")]
        MinuspeTag = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"peTag")]
        PeTag = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"-properties")]
        Minusproperties = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"properties")]
        Properties = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"-categories")]
        Minuscategories = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"categories")]
        Categories = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"-displaySpecs.bigText")]
        MinusdisplaySpecs_bigText = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.bigText")]
        DisplaySpecs_bigText = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"-displaySpecs.prefix")]
        MinusdisplaySpecs_prefix = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.prefix")]
        DisplaySpecs_prefix = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"-displaySpecs.defaultPrefix")]
        MinusdisplaySpecs_defaultPrefix = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"-programmaticId")]
        MinusprogrammaticId = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"programmaticId")]
        ProgrammaticId = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"-mandatoryInformationsTag")]
        MinusmandatoryInformationsTag = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"mandatoryInformationsTag")]
        MandatoryInformationsTag = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"-_id")]
        Minus_id = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdAt")]
        MinuscreatedAt = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedAt")]
        MinusupdatedAt = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"-touchedAt")]
        MinustouchedAt = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 41,

        [System.Runtime.Serialization.EnumMember(Value = @"-deletedAt")]
        MinusdeletedAt = 42,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 43,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdBy")]
        MinuscreatedBy = 44,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 45,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedBy")]
        MinusupdatedBy = 46,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 47,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous15
    {

        [System.Runtime.Serialization.EnumMember(Value = @"-accountType")]
        MinusaccountType = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"accountType")]
        AccountType = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"-cguAccepted")]
        MinuscguAccepted = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"cguAccepted")]
        CguAccepted = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"-companyName")]
        MinuscompanyName = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"companyName")]
        CompanyName = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"-email")]
        Minusemail = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"email")]
        Email = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"-beta")]
        Minusbeta = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"beta")]
        Beta = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"-allowedCCs")]
        MinusallowedCCs = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"allowedCCs")]
        AllowedCCs = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"-ssoProvider")]
        MinusssoProvider = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"ssoProvider")]
        SsoProvider = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"-tempPassword")]
        MinustempPassword = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"tempPassword")]
        TempPassword = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"-metrics")]
        Minusmetrics = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"metrics")]
        Metrics = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"-isHR")]
        MinusisHR = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"isHR")]
        IsHR = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"-companiesLimitException")]
        MinuscompaniesLimitException = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"companiesLimitException")]
        CompaniesLimitException = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"-isPremium")]
        MinusisPremium = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"isPremium")]
        IsPremium = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"-CCLimit")]
        MinusCCLimit = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"CCLimit")]
        CCLimit = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.enabled")]
        MinussilaeConnector_enabled = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.enabled")]
        SilaeConnector_enabled = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.autoSyncEnabled")]
        MinussilaeConnector_autoSyncEnabled = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.autoSyncEnabled")]
        SilaeConnector_autoSyncEnabled = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.lastCompletSync")]
        MinussilaeConnector_lastCompletSync = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.lastCompletSync")]
        SilaeConnector_lastCompletSync = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.SWSLogin")]
        MinussilaeConnector_SWSLogin = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.SWSLogin")]
        SilaeConnector_SWSLogin = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.SWSPassword")]
        MinussilaeConnector_SWSPassword = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.SWSPassword")]
        SilaeConnector_SWSPassword = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.USRLogin")]
        MinussilaeConnector_USRLogin = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.USRLogin")]
        SilaeConnector_USRLogin = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.USRPassword")]
        MinussilaeConnector_USRPassword = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.USRPassword")]
        SilaeConnector_USRPassword = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"-silaeConnector.url")]
        MinussilaeConnector_url = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"silaeConnector.url")]
        SilaeConnector_url = 41,

        [System.Runtime.Serialization.EnumMember(Value = @"-BRIDATOConnector.enabled")]
        MinusBRIDATOConnector_enabled = 42,

        [System.Runtime.Serialization.EnumMember(Value = @"BRIDATOConnector.enabled")]
        BRIDATOConnector_enabled = 43,

        [System.Runtime.Serialization.EnumMember(Value = @"-BRIDATOConnector.token")]
        MinusBRIDATOConnector_token = 44,

        [System.Runtime.Serialization.EnumMember(Value = @"BRIDATOConnector.token")]
        BRIDATOConnector_token = 45,

        [System.Runtime.Serialization.EnumMember(Value = @"-helloSignConnector.enabled")]
        MinushelloSignConnector_enabled = 46,

        [System.Runtime.Serialization.EnumMember(Value = @"helloSignConnector.enabled")]
        HelloSignConnector_enabled = 47,

        [System.Runtime.Serialization.EnumMember(Value = @"-jeSignExpertConnector.enabled")]
        MinusjeSignExpertConnector_enabled = 48,

        [System.Runtime.Serialization.EnumMember(Value = @"jeSignExpertConnector.enabled")]
        JeSignExpertConnector_enabled = 49,

        [System.Runtime.Serialization.EnumMember(Value = @"-jeSignExpertConnector.apiKey")]
        MinusjeSignExpertConnector_apiKey = 50,

        [System.Runtime.Serialization.EnumMember(Value = @"jeSignExpertConnector.apiKey")]
        JeSignExpertConnector_apiKey = 51,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData")]
        MinussavedData = 52,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData")]
        SavedData = 53,

        [System.Runtime.Serialization.EnumMember(Value = @"-selectedStylesheet")]
        MinusselectedStylesheet = 54,

        [System.Runtime.Serialization.EnumMember(Value = @"selectedStylesheet")]
        SelectedStylesheet = 55,

        [System.Runtime.Serialization.EnumMember(Value = @"-_id")]
        Minus_id = 56,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 57,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdAt")]
        MinuscreatedAt = 58,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 59,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedAt")]
        MinusupdatedAt = 60,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 61,

        [System.Runtime.Serialization.EnumMember(Value = @"-touchedAt")]
        MinustouchedAt = 62,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 63,

        [System.Runtime.Serialization.EnumMember(Value = @"-deletedAt")]
        MinusdeletedAt = 64,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 65,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdBy")]
        MinuscreatedBy = 66,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 67,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedBy")]
        MinusupdatedBy = 68,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 69,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous150
    {

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"title")]
        Title = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"online")]
        Online = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"author")]
        Author = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"house")]
        House = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"documentType")]
        DocumentType = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"contractType")]
        ContractType = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.nature")]
        ContractInformation_nature = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.motifCDD")]
        ContractInformation_motifCDD = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"documentCategories")]
        DocumentCategories = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"clauses")]
        Clauses = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"recommended")]
        Recommended = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 21,

    }

}
