using Oppus;

namespace Oppus
{
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous133
    {
        [System.Runtime.Serialization.EnumMember(Value = "-title")]
        Minustitle = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "-content")]
        Minuscontent = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "content")]
        Content = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "-payload")]
        Minuspayload = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "payload")]
        Payload = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "-clientAccount")]
        MinusclientAccount = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "-parentCompany")]
        MinusparentCompany = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "parentCompany")]
        ParentCompany = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "-parentEmployee")]
        MinusparentEmployee = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "parentEmployee")]
        ParentEmployee = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "-read")]
        Minusread = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "read")]
        Read = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 19,
        
        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 20,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 21,
        
        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 22,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 23,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 24,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 25,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 26,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 27,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous134
    {
        [System.Runtime.Serialization.EnumMember(Value = "accountType")]
        AccountType = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "cguAccepted")]
        CguAccepted = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "email")]
        Email = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "address")]
        Address = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "dateOfBirth")]
        DateOfBirth = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "gender")]
        Gender = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "firstName")]
        FirstName = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "lastName")]
        LastName = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "matricule")]
        Matricule = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "nationality")]
        Nationality = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "phoneNumber")]
        PhoneNumber = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "placeOfBirth")]
        PlaceOfBirth = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "socialSecurityNumber")]
        SocialSecurityNumber = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "workCard")]
        WorkCard = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "fingerprint")]
        Fingerprint = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "parentCompany")]
        ParentCompany = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 16,
        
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous135
    {
        [System.Runtime.Serialization.EnumMember(Value = "accountType")]
        AccountType = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "cguAccepted")]
        CguAccepted = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "email")]
        Email = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "address")]
        Address = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "dateOfBirth")]
        DateOfBirth = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "gender")]
        Gender = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "firstName")]
        FirstName = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "lastName")]
        LastName = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "matricule")]
        Matricule = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "nationality")]
        Nationality = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "phoneNumber")]
        PhoneNumber = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "placeOfBirth")]
        PlaceOfBirth = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "socialSecurityNumber")]
        SocialSecurityNumber = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "workCard")]
        WorkCard = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "fingerprint")]
        Fingerprint = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "parentCompany")]
        ParentCompany = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 16,
        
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous136
    {
        [System.Runtime.Serialization.EnumMember(Value = "-accountType")]
        MinusaccountType = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "accountType")]
        AccountType = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "-cguAccepted")]
        MinuscguAccepted = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "cguAccepted")]
        CguAccepted = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "-email")]
        Minusemail = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "email")]
        Email = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "-address")]
        Minusaddress = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "address")]
        Address = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "-dateOfBirth")]
        MinusdateOfBirth = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "dateOfBirth")]
        DateOfBirth = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "-gender")]
        Minusgender = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "gender")]
        Gender = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "-firstName")]
        MinusfirstName = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "firstName")]
        FirstName = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "-lastName")]
        MinuslastName = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "lastName")]
        LastName = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "-matricule")]
        Minusmatricule = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "matricule")]
        Matricule = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = "-nationality")]
        Minusnationality = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = "nationality")]
        Nationality = 19,
        
        [System.Runtime.Serialization.EnumMember(Value = "-phoneNumber")]
        MinusphoneNumber = 20,
        
        [System.Runtime.Serialization.EnumMember(Value = "phoneNumber")]
        PhoneNumber = 21,
        
        [System.Runtime.Serialization.EnumMember(Value = "-placeOfBirth")]
        MinusplaceOfBirth = 22,
        
        [System.Runtime.Serialization.EnumMember(Value = "placeOfBirth")]
        PlaceOfBirth = 23,
        
        [System.Runtime.Serialization.EnumMember(Value = "-socialSecurityNumber")]
        MinussocialSecurityNumber = 24,
        
        [System.Runtime.Serialization.EnumMember(Value = "socialSecurityNumber")]
        SocialSecurityNumber = 25,
        
        [System.Runtime.Serialization.EnumMember(Value = "-workCard")]
        MinusworkCard = 26,
        
        [System.Runtime.Serialization.EnumMember(Value = "workCard")]
        WorkCard = 27,
        
        [System.Runtime.Serialization.EnumMember(Value = "-fingerprint")]
        Minusfingerprint = 28,
        
        [System.Runtime.Serialization.EnumMember(Value = "fingerprint")]
        Fingerprint = 29,
        
        [System.Runtime.Serialization.EnumMember(Value = "-parentCompany")]
        MinusparentCompany = 30,
        
        [System.Runtime.Serialization.EnumMember(Value = "parentCompany")]
        ParentCompany = 31,
        
        [System.Runtime.Serialization.EnumMember(Value = "-clientAccount")]
        MinusclientAccount = 32,
        
        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 33,
        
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous137
    {
        [System.Runtime.Serialization.EnumMember(Value = "male")]
        Male = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "female")]
        Female = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous138
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "programmaticId")]
        ProgrammaticId = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 8,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous139
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "programmaticId")]
        ProgrammaticId = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 8,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous14
    {
        [System.Runtime.Serialization.EnumMember(Value = "accountType")]
        AccountType = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "cguAccepted")]
        CguAccepted = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "companyName")]
        CompanyName = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "email")]
        Email = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "beta")]
        Beta = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "allowedCCs")]
        AllowedCCs = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "ssoProvider")]
        SsoProvider = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "tempPassword")]
        TempPassword = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "metrics")]
        Metrics = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "isHR")]
        IsHR = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "companiesLimitException")]
        CompaniesLimitException = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "isPremium")]
        IsPremium = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "CCLimit")]
        CCLimit = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.enabled")]
        SilaeConnector_enabled = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.autoSyncEnabled")]
        SilaeConnector_autoSyncEnabled = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.lastCompletSync")]
        SilaeConnector_lastCompletSync = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.SWSLogin")]
        SilaeConnector_SWSLogin = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.SWSPassword")]
        SilaeConnector_SWSPassword = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.USRLogin")]
        SilaeConnector_USRLogin = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.USRPassword")]
        SilaeConnector_USRPassword = 19,
        
        [System.Runtime.Serialization.EnumMember(Value = "silaeConnector.url")]
        SilaeConnector_url = 20,
        
        [System.Runtime.Serialization.EnumMember(Value = "BRIDATOConnector.enabled")]
        BRIDATOConnector_enabled = 21,
        
        [System.Runtime.Serialization.EnumMember(Value = "BRIDATOConnector.token")]
        BRIDATOConnector_token = 22,
        
        [System.Runtime.Serialization.EnumMember(Value = "helloSignConnector.enabled")]
        HelloSignConnector_enabled = 23,
        
        [System.Runtime.Serialization.EnumMember(Value = "jeSignExpertConnector.enabled")]
        JeSignExpertConnector_enabled = 24,
        
        [System.Runtime.Serialization.EnumMember(Value = "jeSignExpertConnector.apiKey")]
        JeSignExpertConnector_apiKey = 25,
        
        [System.Runtime.Serialization.EnumMember(Value = "savedData")]
        SavedData = 26,
        
        [System.Runtime.Serialization.EnumMember(Value = "selectedStylesheet")]
        SelectedStylesheet = 27,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 28,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 29,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 30,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 31,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 32,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 33,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 34,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous140
    {
        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "-programmaticId")]
        MinusprogrammaticId = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "programmaticId")]
        ProgrammaticId = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 17,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous141
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "author")]
        Author = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "house")]
        House = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractType")]
        ContractType = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.nature")]
        ContractInformation_nature = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.motifCDD")]
        ContractInformation_motifCDD = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "documentCategories")]
        DocumentCategories = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "clauses")]
        Clauses = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "recommended")]
        Recommended = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 19,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 20,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 21,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous142
    {
        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = "title")]
        Title = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = "online")]
        Online = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = "author")]
        Author = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = "house")]
        House = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = "documentType")]
        DocumentType = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractType")]
        ContractType = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.nature")]
        ContractInformation_nature = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.motifCDD")]
        ContractInformation_motifCDD = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = "contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = "documentCategories")]
        DocumentCategories = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = "clauses")]
        Clauses = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = "recommended")]
        Recommended = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 19,
        
        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 20,
        
        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 21,
    }
}
