namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous45
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-desc")]
        Minusdesc = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "desc")]
        Desc = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-type")]
        Minustype = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "type")]
        Type = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-synTag")]
        MinussynTag = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "synTag")]
        SynTag = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-unit")]
        Minusunit = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "unit")]
        Unit = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-regex")]
        Minusregex = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "regex")]
        Regex = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-context")]
        Minuscontext = 12,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "context")]
        Context = 13,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-archived")]
        Minusarchived = 14,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "archived")]
        Archived = 15,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-remTag")]
        MinusremTag = 16,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "remTag")]
        RemTag = 17,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-peTag")]
        MinuspeTag = 18,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "peTag")]
        PeTag = 19,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-properties")]
        Minusproperties = 20,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "properties")]
        Properties = 21,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-categories")]
        Minuscategories = 22,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "categories")]
        Categories = 23,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-displaySpecs.bigText")]
        MinusdisplaySpecs_bigText = 24,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "displaySpecs.bigText")]
        DisplaySpecs_bigText = 25,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-displaySpecs.prefix")]
        MinusdisplaySpecs_prefix = 26,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "displaySpecs.prefix")]
        DisplaySpecs_prefix = 27,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-displaySpecs.defaultPrefix")]
        MinusdisplaySpecs_defaultPrefix = 28,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 29,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-programmaticId")]
        MinusprogrammaticId = 30,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "programmaticId")]
        ProgrammaticId = 31,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-mandatoryInformationsTag")]
        MinusmandatoryInformationsTag = 32,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "mandatoryInformationsTag")]
        MandatoryInformationsTag = 33,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-_id")]
        Minus_id = 34,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 35,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-createdAt")]
        MinuscreatedAt = 36,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 37,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-updatedAt")]
        MinusupdatedAt = 38,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 39,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-touchedAt")]
        MinustouchedAt = 40,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 41,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-deletedAt")]
        MinusdeletedAt = 42,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 43,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-createdBy")]
        MinuscreatedBy = 44,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 45,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-updatedBy")]
        MinusupdatedBy = 46,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 47,

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous46
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "privilegedInProduction")]
        PrivilegedInProduction = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "slackId")]
        SlackId = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "devOpsPrivileged")]
        DevOpsPrivileged = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "firstName")]
        FirstName = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "lastName")]
        LastName = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "email")]
        Email = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "savedData")]
        SavedData = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 12,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 13,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 14,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous47
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "privilegedInProduction")]
        PrivilegedInProduction = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "slackId")]
        SlackId = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "devOpsPrivileged")]
        DevOpsPrivileged = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "firstName")]
        FirstName = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "lastName")]
        LastName = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "email")]
        Email = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "savedData")]
        SavedData = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 12,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 13,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 14,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous48
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-accountType")]
        MinusaccountType = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "accountType")]
        AccountType = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-privilegedInProduction")]
        MinusprivilegedInProduction = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "privilegedInProduction")]
        PrivilegedInProduction = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-slackId")]
        MinusslackId = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "slackId")]
        SlackId = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-devOpsPrivileged")]
        MinusdevOpsPrivileged = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "devOpsPrivileged")]
        DevOpsPrivileged = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-firstName")]
        MinusfirstName = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "firstName")]
        FirstName = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-lastName")]
        MinuslastName = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "lastName")]
        LastName = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-email")]
        Minusemail = 12,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "email")]
        Email = 13,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-savedData")]
        MinussavedData = 14,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "savedData")]
        SavedData = 15,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-_id")]
        Minus_id = 16,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 17,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-createdAt")]
        MinuscreatedAt = 18,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 19,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-updatedAt")]
        MinusupdatedAt = 20,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 21,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-touchedAt")]
        MinustouchedAt = 22,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 23,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-deletedAt")]
        MinusdeletedAt = 24,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 25,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-createdBy")]
        MinuscreatedBy = 26,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 27,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-updatedBy")]
        MinusupdatedBy = 28,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 29,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous49
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "hidden")]
        Hidden = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "employeeInfo")]
        EmployeeInfo = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "companyInfo")]
        CompanyInfo = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 10,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous50
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "hidden")]
        Hidden = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "employeeInfo")]
        EmployeeInfo = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "companyInfo")]
        CompanyInfo = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 10,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous51
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-hidden")]
        Minushidden = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "hidden")]
        Hidden = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-employeeInfo")]
        MinusemployeeInfo = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "employeeInfo")]
        EmployeeInfo = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-companyInfo")]
        MinuscompanyInfo = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "companyInfo")]
        CompanyInfo = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-_id")]
        Minus_id = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-createdAt")]
        MinuscreatedAt = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-updatedAt")]
        MinusupdatedAt = 12,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 13,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-touchedAt")]
        MinustouchedAt = 14,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 15,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-deletedAt")]
        MinusdeletedAt = 16,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 17,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-createdBy")]
        MinuscreatedBy = 18,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 19,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "-updatedBy")]
        MinusupdatedBy = 20,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 21,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous52
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 6,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous53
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous54
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "tag")]
        Tag = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 7,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous55
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 7,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous56
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "cguAccepted")]
        CguAccepted = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "companyName")]
        CompanyName = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "email")]
        Email = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "beta")]
        Beta = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "allowedCCs")]
        AllowedCCs = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ssoProvider")]
        SsoProvider = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "tempPassword")]
        TempPassword = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "metrics")]
        Metrics = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "isHR")]
        IsHR = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "companiesLimitException")]
        CompaniesLimitException = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "isPremium")]
        IsPremium = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "CCLimit")]
        CCLimit = 12,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.enabled")]
        SilaeConnector_enabled = 13,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.autoSyncEnabled")]
        SilaeConnector_autoSyncEnabled = 14,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.lastCompletSync")]
        SilaeConnector_lastCompletSync = 15,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.SWSLogin")]
        SilaeConnector_SWSLogin = 16,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.SWSPassword")]
        SilaeConnector_SWSPassword = 17,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.USRLogin")]
        SilaeConnector_USRLogin = 18,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.USRPassword")]
        SilaeConnector_USRPassword = 19,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "silaeConnector.url")]
        SilaeConnector_url = 20,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "BRIDATOConnector.enabled")]
        BRIDATOConnector_enabled = 21,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "BRIDATOConnector.token")]
        BRIDATOConnector_token = 22,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "helloSignConnector.enabled")]
        HelloSignConnector_enabled = 23,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "jeSignExpertConnector.enabled")]
        JeSignExpertConnector_enabled = 24,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "jeSignExpertConnector.apiKey")]
        JeSignExpertConnector_apiKey = 25,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "savedData")]
        SavedData = 26,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "selectedStylesheet")]
        SelectedStylesheet = 27,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 28,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 29,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 30,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 31,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 32,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 33,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 34,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous57
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "clientAccount")]
        ClientAccount = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "approvedDocuments")]
        ApprovedDocuments = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "approvedTemplates")]
        ApprovedTemplates = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 9,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous58
    {

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "label")]
        Label = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "color")]
        Color = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "clientAccount")]
        ClientAccount = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "_id")]
        _id = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdAt")]
        CreatedAt = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedAt")]
        UpdatedAt = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "touchedAt")]
        TouchedAt = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "deletedAt")]
        DeletedAt = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "createdBy")]
        CreatedBy = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "updatedBy")]
        UpdatedBy = 9,

    }
}
