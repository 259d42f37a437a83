
namespace Oppus
{
    /// <summary>Défini le champ sur lequel la pagination est faite.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous12
    {

        [System.Runtime.Serialization.EnumMember(Value = @"-name")]
        Minusname = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"-_id")]
        Minus_id = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdAt")]
        MinuscreatedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedAt")]
        MinusupdatedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"-touchedAt")]
        MinustouchedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"-deletedAt")]
        MinusdeletedAt = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdBy")]
        MinuscreatedBy = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedBy")]
        MinusupdatedBy = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 15,

    }

    /// <summary>The type of staff you are updated</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous120
    {

        [System.Runtime.Serialization.EnumMember(Value = @"NOT_SPECIFIC")]
        NOT_SPECIFIC = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CADRE")]
        CADRE = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"NON_CADRE")]
        NON_CADRE = 2,

    }

    /// <summary>UserModel&lt;WS&gt;.Typing for nested field collectionAccount.users.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous121
    {

        [System.Runtime.Serialization.EnumMember(Value = @"accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"cguAccepted")]
        CguAccepted = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"firstName")]
        FirstName = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"lastName")]
        LastName = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"avatarUrl")]
        AvatarUrl = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"phone")]
        Phone = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"email")]
        Email = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.accessAllDocuments")]
        Rights_accessAllDocuments = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteDocument")]
        Rights_deleteDocument = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteEmployee")]
        Rights_deleteEmployee = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteOwnedDocument")]
        Rights_deleteOwnedDocument = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteOwnedEmployee")]
        Rights_deleteOwnedEmployee = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.editDocument")]
        Rights_editDocument = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.editOwnedDocument")]
        Rights_editOwnedDocument = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.goBeyondOperculum")]
        Rights_goBeyondOperculum = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.isPrivateRedactor")]
        Rights_isPrivateRedactor = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.isPublicRedactor")]
        Rights_isPublicRedactor = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.signDocument")]
        Rights_signDocument = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.unarchiveDocument")]
        Rights_unarchiveDocument = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.unarchiveOwnedDocument")]
        Rights_unarchiveOwnedDocument = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"tempPassword")]
        TempPassword = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"active")]
        Active = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"admin")]
        Admin = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.favClausesInEdition")]
        SavedData_favClausesInEdition = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.favDocuments")]
        SavedData_favDocuments = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.hideReactour")]
        SavedData_hideReactour = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.lastDocumentsUsed")]
        SavedData_lastDocumentsUsed = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.neverShowOpercule")]
        SavedData_neverShowOpercule = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.onboarding")]
        SavedData_onboarding = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.reactourHaveBeenShowScreens")]
        SavedData_reactourHaveBeenShowScreens = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.selectedCompany")]
        SavedData_selectedCompany = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.showFootNoteInEdition")]
        SavedData_showFootNoteInEdition = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.showLogoInEdition")]
        SavedData_showLogoInEdition = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.typeformModalWasShown")]
        SavedData_typeformModalWasShown = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 41,

    }

    /// <summary>UserModel&lt;WS&gt;.Typing for nested field collectionAccount.users.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous122
    {

        [System.Runtime.Serialization.EnumMember(Value = @"accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"cguAccepted")]
        CguAccepted = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"firstName")]
        FirstName = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"lastName")]
        LastName = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"avatarUrl")]
        AvatarUrl = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"phone")]
        Phone = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"email")]
        Email = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.accessAllDocuments")]
        Rights_accessAllDocuments = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteDocument")]
        Rights_deleteDocument = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteEmployee")]
        Rights_deleteEmployee = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteOwnedDocument")]
        Rights_deleteOwnedDocument = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteOwnedEmployee")]
        Rights_deleteOwnedEmployee = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.editDocument")]
        Rights_editDocument = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.editOwnedDocument")]
        Rights_editOwnedDocument = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.goBeyondOperculum")]
        Rights_goBeyondOperculum = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.isPrivateRedactor")]
        Rights_isPrivateRedactor = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.isPublicRedactor")]
        Rights_isPublicRedactor = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.signDocument")]
        Rights_signDocument = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.unarchiveDocument")]
        Rights_unarchiveDocument = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.unarchiveOwnedDocument")]
        Rights_unarchiveOwnedDocument = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"tempPassword")]
        TempPassword = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"active")]
        Active = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"admin")]
        Admin = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.favClausesInEdition")]
        SavedData_favClausesInEdition = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.favDocuments")]
        SavedData_favDocuments = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.hideReactour")]
        SavedData_hideReactour = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.lastDocumentsUsed")]
        SavedData_lastDocumentsUsed = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.neverShowOpercule")]
        SavedData_neverShowOpercule = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.onboarding")]
        SavedData_onboarding = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.reactourHaveBeenShowScreens")]
        SavedData_reactourHaveBeenShowScreens = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.selectedCompany")]
        SavedData_selectedCompany = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.showFootNoteInEdition")]
        SavedData_showFootNoteInEdition = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.showLogoInEdition")]
        SavedData_showLogoInEdition = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.typeformModalWasShown")]
        SavedData_typeformModalWasShown = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 41,

    }

    /// <summary>Defini le champ sur lequelle sera fait le tri(order by).</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous123
    {

        [System.Runtime.Serialization.EnumMember(Value = @"-accountType")]
        MinusaccountType = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"accountType")]
        AccountType = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"-cguAccepted")]
        MinuscguAccepted = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"cguAccepted")]
        CguAccepted = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"-firstName")]
        MinusfirstName = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"firstName")]
        FirstName = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"-lastName")]
        MinuslastName = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"lastName")]
        LastName = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"-avatarUrl")]
        MinusavatarUrl = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"avatarUrl")]
        AvatarUrl = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"-phone")]
        Minusphone = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"phone")]
        Phone = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"-email")]
        Minusemail = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"email")]
        Email = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.accessAllDocuments")]
        Minusrights_accessAllDocuments = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.accessAllDocuments")]
        Rights_accessAllDocuments = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.deleteDocument")]
        Minusrights_deleteDocument = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteDocument")]
        Rights_deleteDocument = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.deleteEmployee")]
        Minusrights_deleteEmployee = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteEmployee")]
        Rights_deleteEmployee = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.deleteOwnedDocument")]
        Minusrights_deleteOwnedDocument = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteOwnedDocument")]
        Rights_deleteOwnedDocument = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.deleteOwnedEmployee")]
        Minusrights_deleteOwnedEmployee = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.deleteOwnedEmployee")]
        Rights_deleteOwnedEmployee = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.editDocument")]
        Minusrights_editDocument = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.editDocument")]
        Rights_editDocument = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.editOwnedDocument")]
        Minusrights_editOwnedDocument = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.editOwnedDocument")]
        Rights_editOwnedDocument = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.goBeyondOperculum")]
        Minusrights_goBeyondOperculum = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.goBeyondOperculum")]
        Rights_goBeyondOperculum = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.isPrivateRedactor")]
        Minusrights_isPrivateRedactor = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.isPrivateRedactor")]
        Rights_isPrivateRedactor = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.isPublicRedactor")]
        Minusrights_isPublicRedactor = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.isPublicRedactor")]
        Rights_isPublicRedactor = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.signDocument")]
        Minusrights_signDocument = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.signDocument")]
        Rights_signDocument = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.unarchiveDocument")]
        Minusrights_unarchiveDocument = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.unarchiveDocument")]
        Rights_unarchiveDocument = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"-rights.unarchiveOwnedDocument")]
        Minusrights_unarchiveOwnedDocument = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"rights.unarchiveOwnedDocument")]
        Rights_unarchiveOwnedDocument = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"-tempPassword")]
        MinustempPassword = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"tempPassword")]
        TempPassword = 41,

        [System.Runtime.Serialization.EnumMember(Value = @"-clientAccount")]
        MinusclientAccount = 42,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 43,

        [System.Runtime.Serialization.EnumMember(Value = @"-active")]
        Minusactive = 44,

        [System.Runtime.Serialization.EnumMember(Value = @"active")]
        Active = 45,

        [System.Runtime.Serialization.EnumMember(Value = @"-admin")]
        Minusadmin = 46,

        [System.Runtime.Serialization.EnumMember(Value = @"admin")]
        Admin = 47,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.favClausesInEdition")]
        MinussavedData_favClausesInEdition = 48,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.favClausesInEdition")]
        SavedData_favClausesInEdition = 49,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.favDocuments")]
        MinussavedData_favDocuments = 50,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.favDocuments")]
        SavedData_favDocuments = 51,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.hideReactour")]
        MinussavedData_hideReactour = 52,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.hideReactour")]
        SavedData_hideReactour = 53,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.lastDocumentsUsed")]
        MinussavedData_lastDocumentsUsed = 54,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.lastDocumentsUsed")]
        SavedData_lastDocumentsUsed = 55,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.neverShowOpercule")]
        MinussavedData_neverShowOpercule = 56,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.neverShowOpercule")]
        SavedData_neverShowOpercule = 57,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.onboarding")]
        MinussavedData_onboarding = 58,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.onboarding")]
        SavedData_onboarding = 59,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.reactourHaveBeenShowScreens")]
        MinussavedData_reactourHaveBeenShowScreens = 60,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.reactourHaveBeenShowScreens")]
        SavedData_reactourHaveBeenShowScreens = 61,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.selectedCompany")]
        MinussavedData_selectedCompany = 62,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.selectedCompany")]
        SavedData_selectedCompany = 63,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.showFootNoteInEdition")]
        MinussavedData_showFootNoteInEdition = 64,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.showFootNoteInEdition")]
        SavedData_showFootNoteInEdition = 65,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.showLogoInEdition")]
        MinussavedData_showLogoInEdition = 66,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.showLogoInEdition")]
        SavedData_showLogoInEdition = 67,

        [System.Runtime.Serialization.EnumMember(Value = @"-savedData.typeformModalWasShown")]
        MinussavedData_typeformModalWasShown = 68,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData.typeformModalWasShown")]
        SavedData_typeformModalWasShown = 69,

        [System.Runtime.Serialization.EnumMember(Value = @"-_id")]
        Minus_id = 70,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 71,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdAt")]
        MinuscreatedAt = 72,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 73,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedAt")]
        MinusupdatedAt = 74,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 75,

        [System.Runtime.Serialization.EnumMember(Value = @"-touchedAt")]
        MinustouchedAt = 76,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 77,

        [System.Runtime.Serialization.EnumMember(Value = @"-deletedAt")]
        MinusdeletedAt = 78,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 79,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdBy")]
        MinuscreatedBy = 80,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 81,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedBy")]
        MinusupdatedBy = 82,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 83,

    }

    /// <summary>DocumentModel&lt;WS&gt;.Typing for nested field documents.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous124
    {

        [System.Runtime.Serialization.EnumMember(Value = @"atomEnabled")]
        AtomEnabled = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"remTagsInitialized")]
        RemTagsInitialized = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"peTagsInitialized")]
        PeTagsInitialized = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"lastConformityIdCC")]
        LastConformityIdCC = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"idCC")]
        IdCC = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"parent")]
        Parent = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"documentType")]
        DocumentType = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"contractType")]
        ContractType = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.nature")]
        ContractInformation_nature = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.motifCDD")]
        ContractInformation_motifCDD = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"parentCompany")]
        ParentCompany = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"parentEmployee")]
        ParentEmployee = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"parentTemplate")]
        ParentTemplate = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"pdf")]
        Pdf = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"title")]
        Title = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"status")]
        Status = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"fingerprint")]
        Fingerprint = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"firstOpening")]
        FirstOpening = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"footNote")]
        FootNote = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"HelloSign.completed")]
        HelloSign_completed = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"HelloSign.hasBeenCanceled")]
        HelloSign_hasBeenCanceled = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"HelloSign.requestId")]
        HelloSign_requestId = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"DocuSign.completed")]
        DocuSign_completed = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"DocuSign.hasBeenCanceled")]
        DocuSign_hasBeenCanceled = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"DocuSign.requestId")]
        DocuSign_requestId = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"JeSignExpert.completed")]
        JeSignExpert_completed = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"JeSignExpert.hasBeenCanceled")]
        JeSignExpert_hasBeenCanceled = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"JeSignExpert.requestId")]
        JeSignExpert_requestId = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"styleCustomization")]
        StyleCustomization = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.genderRule")]
        AdditionalData_genderRule = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.neverShowOpercule")]
        AdditionalData_neverShowOpercule = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.keepOutdatedClauses")]
        AdditionalData_keepOutdatedClauses = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.compressedDocumentHtml")]
        AdditionalData_compressedDocumentHtml = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.stylesheet")]
        AdditionalData_stylesheet = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"timeCounter")]
        TimeCounter = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"clauses")]
        Clauses = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"localClauses")]
        LocalClauses = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 41,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 42,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 43,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 44,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 45,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 46,

    }
}
