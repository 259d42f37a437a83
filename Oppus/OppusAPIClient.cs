#pragma warning disable // Disable all warnings

namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous99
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
    internal enum Anonymous98
    { 
        [System.Runtime.Serialization.EnumMember(Value = @"-atomEnabled")]
        MinusatomEnabled = 0,
    
        [System.Runtime.Serialization.EnumMember(Value = @"atomEnabled")]
        AtomEnabled = 1,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-remTagsInitialized")]
        MinusremTagsInitialized = 2,
    
        [System.Runtime.Serialization.EnumMember(Value = @"remTagsInitialized")]
        RemTagsInitialized = 3,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-peTagsInitialized")]
        MinuspeTagsInitialized = 4,
    
        [System.Runtime.Serialization.EnumMember(Value = @"peTagsInitialized")]
        PeTagsInitialized = 5,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-lastConformityIdCC")]
        MinuslastConformityIdCC = 6,
    
        [System.Runtime.Serialization.EnumMember(Value = @"lastConformityIdCC")]
        LastConformityIdCC = 7,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-idCC")]
        MinusidCC = 8,
    
        [System.Runtime.Serialization.EnumMember(Value = @"idCC")]
        IdCC = 9,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-parent")]
        Minusparent = 10,
    
        [System.Runtime.Serialization.EnumMember(Value = @"parent")]
        Parent = 11,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-documentType")]
        MinusdocumentType = 12,
    
        [System.Runtime.Serialization.EnumMember(Value = @"documentType")]
        DocumentType = 13,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-contractType")]
        MinuscontractType = 14,
    
        [System.Runtime.Serialization.EnumMember(Value = @"contractType")]
        ContractType = 15,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-contractInformation.nature")]
        MinuscontractInformation_nature = 16,
    
        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.nature")]
        ContractInformation_nature = 17,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-contractInformation.motifCDD")]
        MinuscontractInformation_motifCDD = 18,
    
        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.motifCDD")]
        ContractInformation_motifCDD = 19,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-contractInformation.professionnalCategory")]
        MinuscontractInformation_professionnalCategory = 20,
    
        [System.Runtime.Serialization.EnumMember(Value = @"contractInformation.professionnalCategory")]
        ContractInformation_professionnalCategory = 21,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-parentCompany")]
        MinusparentCompany = 22,
    
        [System.Runtime.Serialization.EnumMember(Value = @"parentCompany")]
        ParentCompany = 23,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-parentEmployee")]
        MinusparentEmployee = 24,
    
        [System.Runtime.Serialization.EnumMember(Value = @"parentEmployee")]
        ParentEmployee = 25,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-parentTemplate")]
        MinusparentTemplate = 26,
    
        [System.Runtime.Serialization.EnumMember(Value = @"parentTemplate")]
        ParentTemplate = 27,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-clientAccount")]
        MinusclientAccount = 28,
    
        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 29,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-name")]
        Minusname = 30,
    
        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 31,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-pdf")]
        Minuspdf = 32,
    
        [System.Runtime.Serialization.EnumMember(Value = @"pdf")]
        Pdf = 33,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-title")]
        Minustitle = 34,
    
        [System.Runtime.Serialization.EnumMember(Value = @"title")]
        Title = 35,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-status")]
        Minusstatus = 36,
    
        [System.Runtime.Serialization.EnumMember(Value = @"status")]
        Status = 37,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-fingerprint")]
        Minusfingerprint = 38,
    
        [System.Runtime.Serialization.EnumMember(Value = @"fingerprint")]
        Fingerprint = 39,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-firstOpening")]
        MinusfirstOpening = 40,
    
        [System.Runtime.Serialization.EnumMember(Value = @"firstOpening")]
        FirstOpening = 41,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-footNote")]
        MinusfootNote = 42,
    
        [System.Runtime.Serialization.EnumMember(Value = @"footNote")]
        FootNote = 43,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-HelloSign.completed")]
        MinusHelloSign_completed = 44,
    
        [System.Runtime.Serialization.EnumMember(Value = @"HelloSign.completed")]
        HelloSign_completed = 45,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-HelloSign.hasBeenCanceled")]
        MinusHelloSign_hasBeenCanceled = 46,
    
        [System.Runtime.Serialization.EnumMember(Value = @"HelloSign.hasBeenCanceled")]
        HelloSign_hasBeenCanceled = 47,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-HelloSign.requestId")]
        MinusHelloSign_requestId = 48,
    
        [System.Runtime.Serialization.EnumMember(Value = @"HelloSign.requestId")]
        HelloSign_requestId = 49,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-DocuSign.completed")]
        MinusDocuSign_completed = 50,
    
        [System.Runtime.Serialization.EnumMember(Value = @"DocuSign.completed")]
        DocuSign_completed = 51,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-DocuSign.hasBeenCanceled")]
        MinusDocuSign_hasBeenCanceled = 52,
    
        [System.Runtime.Serialization.EnumMember(Value = @"DocuSign.hasBeenCanceled")]
        DocuSign_hasBeenCanceled = 53,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-DocuSign.requestId")]
        MinusDocuSign_requestId = 54,
    
        [System.Runtime.Serialization.EnumMember(Value = @"DocuSign.requestId")]
        DocuSign_requestId = 55,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-JeSignExpert.completed")]
        MinusJeSignExpert_completed = 56,
    
        [System.Runtime.Serialization.EnumMember(Value = @"JeSignExpert.completed")]
        JeSignExpert_completed = 57,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-JeSignExpert.hasBeenCanceled")]
        MinusJeSignExpert_hasBeenCanceled = 58,
    
        [System.Runtime.Serialization.EnumMember(Value = @"JeSignExpert.hasBeenCanceled")]
        JeSignExpert_hasBeenCanceled = 59,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-JeSignExpert.requestId")]
        MinusJeSignExpert_requestId = 60,
    
        [System.Runtime.Serialization.EnumMember(Value = @"JeSignExpert.requestId")]
        JeSignExpert_requestId = 61,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-styleCustomization")]
        MinusstyleCustomization = 62,
    
        [System.Runtime.Serialization.EnumMember(Value = @"styleCustomization")]
        StyleCustomization = 63,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-additionalData.genderRule")]
        MinusadditionalData_genderRule = 64,
    
        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.genderRule")]
        AdditionalData_genderRule = 65,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-additionalData.neverShowOpercule")]
        MinusadditionalData_neverShowOpercule = 66,
    
        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.neverShowOpercule")]
        AdditionalData_neverShowOpercule = 67,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-additionalData.keepOutdatedClauses")]
        MinusadditionalData_keepOutdatedClauses = 68,
    
        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.keepOutdatedClauses")]
        AdditionalData_keepOutdatedClauses = 69,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-additionalData.compressedDocumentHtml")]
        MinusadditionalData_compressedDocumentHtml = 70,
    
        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.compressedDocumentHtml")]
        AdditionalData_compressedDocumentHtml = 71,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-additionalData.stylesheet")]
        MinusadditionalData_stylesheet = 72,
    
        [System.Runtime.Serialization.EnumMember(Value = @"additionalData.stylesheet")]
        AdditionalData_stylesheet = 73,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-timeCounter")]
        MinustimeCounter = 74,
    
        [System.Runtime.Serialization.EnumMember(Value = @"timeCounter")]
        TimeCounter = 75,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-clauses")]
        Minusclauses = 76,
    
        [System.Runtime.Serialization.EnumMember(Value = @"clauses")]
        Clauses = 77,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-localClauses")]
        MinuslocalClauses = 78,
    
        [System.Runtime.Serialization.EnumMember(Value = @"localClauses")]
        LocalClauses = 79,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-_id")]
        Minus_id = 80,
    
        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 81,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-createdAt")]
        MinuscreatedAt = 82,
    
        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 83,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-updatedAt")]
        MinusupdatedAt = 84,
    
        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 85,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-touchedAt")]
        MinustouchedAt = 86,
    
        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 87,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-deletedAt")]
        MinusdeletedAt = 88,
    
        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 89,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-createdBy")]
        MinuscreatedBy = 90,
    
        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 91,
    
        [System.Runtime.Serialization.EnumMember(Value = @"-updatedBy")]
        MinusupdatedBy = 92,
    
        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 93,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ClientAccount_employeesReadModelGender
    {
        [System.Runtime.Serialization.EnumMember(Value = @"male")]
        Male = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"female")]
        Female = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum CompanyAccount_employeesReadModelGender
    {
        [System.Runtime.Serialization.EnumMember(Value = @"male")]
        Male = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"female")]
        Female = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ClientAccount_companiesReadModelEstablishmentType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"headOffice")]
        HeadOffice = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"main")]
        Main = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"secondary")]
        Secondary = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"complementary")]
        Complementary = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum CompanyAccountReadModelEstablishmentType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"headOffice")]
        HeadOffice = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"main")]
        Main = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"secondary")]
        Secondary = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"complementary")]
        Complementary = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum CompanyAccountCreateModelEstablishmentType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"headOffice")]
        HeadOffice = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"main")]
        Main = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"secondary")]
        Secondary = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"complementary")]
        Complementary = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum CompanyAccountUpdateModelEstablishmentType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"headOffice")]
        HeadOffice = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"main")]
        Main = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"secondary")]
        Secondary = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"complementary")]
        Complementary = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ClientAccount_documentsReadModelStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"DRAFT")]
        DRAFT = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"ARCHIVED")]
        ARCHIVED = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"SIGNING")]
        SIGNING = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"SIGNED")]
        SIGNED = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum CompanyAccount_documentsReadModelStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"DRAFT")]
        DRAFT = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"ARCHIVED")]
        ARCHIVED = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"SIGNING")]
        SIGNING = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"SIGNED")]
        SIGNED = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ContractInformationCreateModel2Nature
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
    internal enum ContractInformationCreateModel3Nature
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
    internal enum ContractInformationCreateModel2ProfessionnalCategory
    {
        [System.Runtime.Serialization.EnumMember(Value = @"NOT_SPECIFIC")]
        NOT_SPECIFIC = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CADRE")]
        CADRE = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"NON_CADRE")]
        NON_CADRE = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ContractInformationCreateModel3ProfessionnalCategory
    {
        [System.Runtime.Serialization.EnumMember(Value = @"NOT_SPECIFIC")]
        NOT_SPECIFIC = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CADRE")]
        CADRE = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"NON_CADRE")]
        NON_CADRE = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ContractInformationCreateModel2MotifCDD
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ContractInformationCreateModel3MotifCDD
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum ContractInformationCreateModelMotifCDD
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
}
