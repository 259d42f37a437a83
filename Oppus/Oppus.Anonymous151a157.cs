namespace Oppus
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous151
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous152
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
    internal enum Anonymous153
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
    internal enum Anonymous154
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
    internal enum Anonymous155
    {
        [System.Runtime.Serialization.EnumMember(Value = @"NOT_SPECIFIC")]
        NOT_SPECIFIC = 0,
    
        [System.Runtime.Serialization.EnumMember(Value = @"CADRE")]
        CADRE = 1,
    
        [System.Runtime.Serialization.EnumMember(Value = @"NON_CADRE")]
        NON_CADRE = 2,
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous156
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous157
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
