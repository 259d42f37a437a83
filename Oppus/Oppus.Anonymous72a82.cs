namespace Oppus
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous72
    {

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"style")]
        Style = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous73
    {

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"hidden")]
        Hidden = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"employeeInfo")]
        EmployeeInfo = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"companyInfo")]
        CompanyInfo = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 10,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous74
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous75
    {

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"documentType")]
        DocumentType = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"isDocumentDecoration")]
        IsDocumentDecoration = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"online")]
        Online = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"relevantRevision")]
        RelevantRevision = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"synTag")]
        SynTag = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"tags")]
        Tags = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"themes")]
        Themes = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"title")]
        Title = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"pageBreakBefore")]
        PageBreakBefore = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"oppusPowered")]
        OppusPowered = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"elements")]
        Elements = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"infos")]
        Infos = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"history")]
        History = 16,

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous76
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous77
    {

        [System.Runtime.Serialization.EnumMember(Value = @"additionalData")]
        AdditionalData = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"contractType")]
        ContractType = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"documentType")]
        DocumentType = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.nature")]
        ContractInformation_nature = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.motifCDD")]
        ContractInformation_motifCDD = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"fingerprint")]
        Fingerprint = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"online")]
        Online = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"oppusPowered")]
        OppusPowered = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"parent")]
        Parent = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"footNote")]
        FootNote = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"recommended")]
        Recommended = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"tags")]
        Tags = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"title")]
        Title = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"userAccount")]
        UserAccount = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"clauses")]
        Clauses = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"localClauses")]
        LocalClauses = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 26,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous78
    {

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"type")]
        Type = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"unit")]
        Unit = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"regex")]
        Regex = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"context")]
        Context = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"properties")]
        Properties = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.bigText")]
        DisplaySpecs_bigText = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.prefix")]
        DisplaySpecs_prefix = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"oppusPowered")]
        OppusPowered = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 19,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous79
    {

        [System.Runtime.Serialization.EnumMember(Value = @"label")]
        Label = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"color")]
        Color = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous8
    {

        [System.Runtime.Serialization.EnumMember(Value = @"tag")]
        Tag = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous80
    {

        [System.Runtime.Serialization.EnumMember(Value = @"label")]
        Label = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"color")]
        Color = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous81
    {

        [System.Runtime.Serialization.EnumMember(Value = @"-label")]
        Minuslabel = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"label")]
        Label = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"-color")]
        Minuscolor = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"color")]
        Color = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"-clientAccount")]
        MinusclientAccount = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"-_id")]
        Minus_id = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdAt")]
        MinuscreatedAt = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedAt")]
        MinusupdatedAt = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"-touchedAt")]
        MinustouchedAt = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"-deletedAt")]
        MinusdeletedAt = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"-createdBy")]
        MinuscreatedBy = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"-updatedBy")]
        MinusupdatedBy = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 19,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous82
    {

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"type")]
        Type = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"unit")]
        Unit = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"regex")]
        Regex = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"context")]
        Context = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"archived")]
        Archived = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"properties")]
        Properties = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.bigText")]
        DisplaySpecs_bigText = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.prefix")]
        DisplaySpecs_prefix = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"displaySpecs.defaultPrefix")]
        DisplaySpecs_defaultPrefix = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"oppusPowered")]
        OppusPowered = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 19,
    }
}
