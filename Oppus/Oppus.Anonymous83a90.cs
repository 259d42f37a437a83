namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous83
    {

        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = "type")]
        Type = 2,

        [System.Runtime.Serialization.EnumMember(Value = "unit")]
        Unit = 3,

        [System.Runtime.Serialization.EnumMember(Value = "regex")]
        Regex = 4,

        [System.Runtime.Serialization.EnumMember(Value = "context")]
        Context = 5,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 6,

        [System.Runtime.Serialization.EnumMember(Value = "properties")]
        Properties = 7,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.bigText")]
        DisplaySpecs_bigText = 8,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.prefix")]
        DisplaySpecs_prefix = 9,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 10,

        [System.Runtime.Serialization.EnumMember(Value = "oppusPowered")]
        OppusPowered = 11,

        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 12,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 13,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 14,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 15,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 16,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 17,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 18,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 19,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous84
    {

        [System.Runtime.Serialization.EnumMember(Value = "-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = "name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMember(Value = "-desc")]
        Minusdesc = 2,

        [System.Runtime.Serialization.EnumMember(Value = "desc")]
        Desc = 3,

        [System.Runtime.Serialization.EnumMember(Value = "-type")]
        Minustype = 4,

        [System.Runtime.Serialization.EnumMember(Value = "type")]
        Type = 5,

        [System.Runtime.Serialization.EnumMember(Value = "-unit")]
        Minusunit = 6,

        [System.Runtime.Serialization.EnumMember(Value = "unit")]
        Unit = 7,

        [System.Runtime.Serialization.EnumMember(Value = "-regex")]
        Minusregex = 8,

        [System.Runtime.Serialization.EnumMember(Value = "regex")]
        Regex = 9,

        [System.Runtime.Serialization.EnumMember(Value = "-context")]
        Minuscontext = 10,

        [System.Runtime.Serialization.EnumMember(Value = "context")]
        Context = 11,

        [System.Runtime.Serialization.EnumMember(Value = "-archived")]
        Minusarchived = 12,

        [System.Runtime.Serialization.EnumMember(Value = "archived")]
        Archived = 13,

        [System.Runtime.Serialization.EnumMember(Value = "-properties")]
        Minusproperties = 14,

        [System.Runtime.Serialization.EnumMember(Value = "properties")]
        Properties = 15,

        [System.Runtime.Serialization.EnumMember(Value = "-displaySpecs.bigText")]
        MinusdisplaySpecs_bigText = 16,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.bigText")]
        DisplaySpecs_bigText = 17,

        [System.Runtime.Serialization.EnumMember(Value = "-displaySpecs.prefix")]
        MinusdisplaySpecs_prefix = 18,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.prefix")]
        DisplaySpecs_prefix = 19,

        [System.Runtime.Serialization.EnumMember(Value = "-displaySpecs.defaultPrefix")]
        MinusdisplaySpecs_defaultPrefix = 20,

        [System.Runtime.Serialization.EnumMember(Value = "displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 21,

        [System.Runtime.Serialization.EnumMember(Value = "-oppusPowered")]
        MinusoppusPowered = 22,

        [System.Runtime.Serialization.EnumMember(Value = "oppusPowered")]
        OppusPowered = 23,

        [System.Runtime.Serialization.EnumMember(Value = "-clientAccount")]
        MinusclientAccount = 24,

        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 25,

        [System.Runtime.Serialization.EnumMember(Value = "-_id")]
        Minus_id = 26,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 27,

        [System.Runtime.Serialization.EnumMember(Value = "-createdAt")]
        MinuscreatedAt = 28,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 29,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedAt")]
        MinusupdatedAt = 30,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 31,

        [System.Runtime.Serialization.EnumMember(Value = "-touchedAt")]
        MinustouchedAt = 32,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 33,

        [System.Runtime.Serialization.EnumMember(Value = "-deletedAt")]
        MinusdeletedAt = 34,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 35,

        [System.Runtime.Serialization.EnumMember(Value = "-createdBy")]
        MinuscreatedBy = 36,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 37,

        [System.Runtime.Serialization.EnumMember(Value = "-updatedBy")]
        MinusupdatedBy = 38,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 39,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous85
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
    internal enum Anonymous86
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
    internal enum Anonymous87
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
    internal enum Anonymous88
    {

        [System.Runtime.Serialization.EnumMember(Value = "male")]
        Male = 0,

        [System.Runtime.Serialization.EnumMember(Value = "female")]
        Female = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous89
    {

        [System.Runtime.Serialization.EnumMember(Value = "accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMember(Value = "cguAccepted")]
        CguAccepted = 1,

        [System.Runtime.Serialization.EnumMember(Value = "firstName")]
        FirstName = 2,

        [System.Runtime.Serialization.EnumMember(Value = "lastName")]
        LastName = 3,

        [System.Runtime.Serialization.EnumMember(Value = "avatarUrl")]
        AvatarUrl = 4,

        [System.Runtime.Serialization.EnumMember(Value = "phone")]
        Phone = 5,

        [System.Runtime.Serialization.EnumMember(Value = "email")]
        Email = 6,

        [System.Runtime.Serialization.EnumMember(Value = "rights.accessAllDocuments")]
        Rights_accessAllDocuments = 7,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteDocument")]
        Rights_deleteDocument = 8,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteEmployee")]
        Rights_deleteEmployee = 9,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteOwnedDocument")]
        Rights_deleteOwnedDocument = 10,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteOwnedEmployee")]
        Rights_deleteOwnedEmployee = 11,

        [System.Runtime.Serialization.EnumMember(Value = "rights.editDocument")]
        Rights_editDocument = 12,

        [System.Runtime.Serialization.EnumMember(Value = "rights.editOwnedDocument")]
        Rights_editOwnedDocument = 13,

        [System.Runtime.Serialization.EnumMember(Value = "rights.goBeyondOperculum")]
        Rights_goBeyondOperculum = 14,

        [System.Runtime.Serialization.EnumMember(Value = "rights.isPrivateRedactor")]
        Rights_isPrivateRedactor = 15,

        [System.Runtime.Serialization.EnumMember(Value = "rights.isPublicRedactor")]
        Rights_isPublicRedactor = 16,

        [System.Runtime.Serialization.EnumMember(Value = "rights.signDocument")]
        Rights_signDocument = 17,

        [System.Runtime.Serialization.EnumMember(Value = "rights.unarchiveDocument")]
        Rights_unarchiveDocument = 18,

        [System.Runtime.Serialization.EnumMember(Value = "rights.unarchiveOwnedDocument")]
        Rights_unarchiveOwnedDocument = 19,

        [System.Runtime.Serialization.EnumMember(Value = "tempPassword")]
        TempPassword = 20,

        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 21,

        [System.Runtime.Serialization.EnumMember(Value = "active")]
        Active = 22,

        [System.Runtime.Serialization.EnumMember(Value = "admin")]
        Admin = 23,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.favClausesInEdition")]
        SavedData_favClausesInEdition = 24,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.favDocuments")]
        SavedData_favDocuments = 25,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.hideReactour")]
        SavedData_hideReactour = 26,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.lastDocumentsUsed")]
        SavedData_lastDocumentsUsed = 27,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.neverShowOpercule")]
        SavedData_neverShowOpercule = 28,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.onboarding")]
        SavedData_onboarding = 29,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.reactourHaveBeenShowScreens")]
        SavedData_reactourHaveBeenShowScreens = 30,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.selectedCompany")]
        SavedData_selectedCompany = 31,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.showFootNoteInEdition")]
        SavedData_showFootNoteInEdition = 32,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.showLogoInEdition")]
        SavedData_showLogoInEdition = 33,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.typeformModalWasShown")]
        SavedData_typeformModalWasShown = 34,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 35,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 36,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 38,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 39,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 40,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 41,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous9
    {

        [System.Runtime.Serialization.EnumMember(Value = "-tag")]
        Minustag = 0,

        [System.Runtime.Serialization.EnumMember(Value = "tag")]
        Tag = 1,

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
    internal enum Anonymous90
    {

        [System.Runtime.Serialization.EnumMember(Value = "accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMember(Value = "cguAccepted")]
        CguAccepted = 1,

        [System.Runtime.Serialization.EnumMember(Value = "firstName")]
        FirstName = 2,

        [System.Runtime.Serialization.EnumMember(Value = "lastName")]
        LastName = 3,

        [System.Runtime.Serialization.EnumMember(Value = "avatarUrl")]
        AvatarUrl = 4,

        [System.Runtime.Serialization.EnumMember(Value = "phone")]
        Phone = 5,

        [System.Runtime.Serialization.EnumMember(Value = "email")]
        Email = 6,

        [System.Runtime.Serialization.EnumMember(Value = "rights.accessAllDocuments")]
        Rights_accessAllDocuments = 7,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteDocument")]
        Rights_deleteDocument = 8,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteEmployee")]
        Rights_deleteEmployee = 9,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteOwnedDocument")]
        Rights_deleteOwnedDocument = 10,

        [System.Runtime.Serialization.EnumMember(Value = "rights.deleteOwnedEmployee")]
        Rights_deleteOwnedEmployee = 11,

        [System.Runtime.Serialization.EnumMember(Value = "rights.editDocument")]
        Rights_editDocument = 12,

        [System.Runtime.Serialization.EnumMember(Value = "rights.editOwnedDocument")]
        Rights_editOwnedDocument = 13,

        [System.Runtime.Serialization.EnumMember(Value = "rights.goBeyondOperculum")]
        Rights_goBeyondOperculum = 14,

        [System.Runtime.Serialization.EnumMember(Value = "rights.isPrivateRedactor")]
        Rights_isPrivateRedactor = 15,

        [System.Runtime.Serialization.EnumMember(Value = "rights.isPublicRedactor")]
        Rights_isPublicRedactor = 16,

        [System.Runtime.Serialization.EnumMember(Value = "rights.signDocument")]
        Rights_signDocument = 17,

        [System.Runtime.Serialization.EnumMember(Value = "rights.unarchiveDocument")]
        Rights_unarchiveDocument = 18,

        [System.Runtime.Serialization.EnumMember(Value = "rights.unarchiveOwnedDocument")]
        Rights_unarchiveOwnedDocument = 19,

        [System.Runtime.Serialization.EnumMember(Value = "tempPassword")]
        TempPassword = 20,

        [System.Runtime.Serialization.EnumMember(Value = "clientAccount")]
        ClientAccount = 21,

        [System.Runtime.Serialization.EnumMember(Value = "active")]
        Active = 22,

        [System.Runtime.Serialization.EnumMember(Value = "admin")]
        Admin = 23,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.favClausesInEdition")]
        SavedData_favClausesInEdition = 24,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.favDocuments")]
        SavedData_favDocuments = 25,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.hideReactour")]
        SavedData_hideReactour = 26,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.lastDocumentsUsed")]
        SavedData_lastDocumentsUsed = 27,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.neverShowOpercule")]
        SavedData_neverShowOpercule = 28,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.onboarding")]
        SavedData_onboarding = 29,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.reactourHaveBeenShowScreens")]
        SavedData_reactourHaveBeenShowScreens = 30,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.selectedCompany")]
        SavedData_selectedCompany = 31,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.showFootNoteInEdition")]
        SavedData_showFootNoteInEdition = 32,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.showLogoInEdition")]
        SavedData_showLogoInEdition = 33,

        [System.Runtime.Serialization.EnumMember(Value = "savedData.typeformModalWasShown")]
        SavedData_typeformModalWasShown = 34,

        [System.Runtime.Serialization.EnumMember(Value = "_id")]
        _id = 35,

        [System.Runtime.Serialization.EnumMember(Value = "createdAt")]
        CreatedAt = 36,

        [System.Runtime.Serialization.EnumMember(Value = "updatedAt")]
        UpdatedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = "touchedAt")]
        TouchedAt = 38,

        [System.Runtime.Serialization.EnumMember(Value = "deletedAt")]
        DeletedAt = 39,

        [System.Runtime.Serialization.EnumMember(Value = "createdBy")]
        CreatedBy = 40,

        [System.Runtime.Serialization.EnumMember(Value = "updatedBy")]
        UpdatedBy = 41,
    }

}
