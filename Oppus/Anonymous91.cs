using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Oppus;

namespace Oppus
{
    #pragma warning disable  // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous91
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

}

#pragma warning restore  // Enable all warnings
