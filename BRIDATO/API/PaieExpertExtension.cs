namespace BRIDATO.API
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum BRIDATOEnumTypeConnexion
    {
        [System.Runtime.Serialization.EnumMember(Value = @"System")]
        System = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Collaborateur")]
        Collaborateur = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Client")]
        Client = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Utilisateur")]
        Utilisateur = 3,
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum EnumErreursCompte
    {
        [System.Runtime.Serialization.EnumMember(Value = @"codeObligatoire")]
        CodeObligatoire = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"caractereInterdit")]
        CaractereInterdit = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"libelleObligatoire")]
        LibelleObligatoire = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"codeTailleIncorrect")]
        CodeTailleIncorrect = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"libelleTailleIncorrect")]
        LibelleTailleIncorrect = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"codeIncorrect")]
        CodeIncorrect = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"compteRefInexistant")]
        CompteRefInexistant = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"codeTVAInexistant")]
        CodeTVAInexistant = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"compteExisteDeja")]
        CompteExisteDeja = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"compteHTIncorrect")]
        CompteHTIncorrect = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"compteCollectifInexistant")]
        CompteCollectifInexistant = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"compteCollectifIncorrect")]
        CompteCollectifIncorrect = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"cptLetIncorrect")]
        CptLetIncorrect = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"generationCompte")]
        GenerationCompte = 13,
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum EnumErreursEcriture
    {
        [System.Runtime.Serialization.EnumMember(Value = @"ecritureSansLigne")]
        EcritureSansLigne = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"journalInexistant")]
        JournalInexistant = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"journalBloque")]
        JournalBloque = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"dateInvalide")]
        DateInvalide = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"dateNonCompriseNN1")]
        DateNonCompriseNN1 = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"jourNonUniqueModePiece")]
        JourNonUniqueModePiece = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"referenceGED")]
        ReferenceGED = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"pieceInvalide")]
        PieceInvalide = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"pieceNonUnique")]
        PieceNonUnique = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"numeroFactureInactif")]
        NumeroFactureInactif = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"numeroFactureInvalide")]
        NumeroFactureInvalide = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"numeroFactureNonUnique")]
        NumeroFactureNonUnique = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"compteInexistant")]
        CompteInexistant = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"compteCollectif")]
        CompteCollectif = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"compteInterditSaisie")]
        CompteInterditSaisie = 14,
        [System.Runtime.Serialization.EnumMember(Value = @"compteCaractereInterdit")]
        CompteCaractereInterdit = 15,
        [System.Runtime.Serialization.EnumMember(Value = @"codeTVAInexistant")]
        CodeTVAInexistant = 16,
        [System.Runtime.Serialization.EnumMember(Value = @"codeTVACompteInvalide")]
        CodeTVACompteInvalide = 17,
        [System.Runtime.Serialization.EnumMember(Value = @"libelleInvalide")]
        LibelleInvalide = 18,
        [System.Runtime.Serialization.EnumMember(Value = @"montantDebitEtCredit")]
        MontantDebitEtCredit = 19,
        [System.Runtime.Serialization.EnumMember(Value = @"ecritureNonEquilibree")]
        EcritureNonEquilibree = 20,
        [System.Runtime.Serialization.EnumMember(Value = @"modeReglementInvalide")]
        ModeReglementInvalide = 21,
        [System.Runtime.Serialization.EnumMember(Value = @"modeReglementCompteInvalide")]
        ModeReglementCompteInvalide = 22,
        [System.Runtime.Serialization.EnumMember(Value = @"sectionAnalytiqueInexistante")]
        SectionAnalytiqueInexistante = 23,
        [System.Runtime.Serialization.EnumMember(Value = @"analytiqueInactive")]
        AnalytiqueInactive = 24,
        [System.Runtime.Serialization.EnumMember(Value = @"analytiqueInactiveCompte")]
        AnalytiqueInactiveCompte = 25,
        [System.Runtime.Serialization.EnumMember(Value = @"analytiqueDebitCredit")]
        AnalytiqueDebitCredit = 26,
        [System.Runtime.Serialization.EnumMember(Value = @"analytiqueSansMontant")]
        AnalytiqueSansMontant = 27,
        [System.Runtime.Serialization.EnumMember(Value = @"analytiqueSoldeIncorrect")]
        AnalytiqueSoldeIncorrect = 28,
        [System.Runtime.Serialization.EnumMember(Value = @"analytiqueVentilationInexistante")]
        AnalytiqueVentilationInexistante = 29,
        [System.Runtime.Serialization.EnumMember(Value = @"echeanceInactive")]
        EcheanceInactive = 30,
        [System.Runtime.Serialization.EnumMember(Value = @"echeanceSoldeIncorrect")]
        EcheanceSoldeIncorrect = 31,
        [System.Runtime.Serialization.EnumMember(Value = @"echeanceSansMontant")]
        EcheanceSansMontant = 32,
        [System.Runtime.Serialization.EnumMember(Value = @"echeanceReglementInvalide")]
        EcheanceReglementInvalide = 33,
        [System.Runtime.Serialization.EnumMember(Value = @"generationEcriture")]
        GenerationEcriture = 34,
        [System.Runtime.Serialization.EnumMember(Value = @"compteNonHT")]
        CompteNonHT = 35,
        [System.Runtime.Serialization.EnumMember(Value = @"dateAnterieurEditionDef")]
        DateAnterieurEditionDef = 36,
        [System.Runtime.Serialization.EnumMember(Value = @"compteUniteInvalide")]
        CompteUniteInvalide = 37,
        [System.Runtime.Serialization.EnumMember(Value = @"quantiteManquante")]
        QuantiteManquante = 38,
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum BRIDATOEnumErreursJournal
    {
        [System.Runtime.Serialization.EnumMember(Value = @"compteExisteDeja")]
        CompteExisteDeja = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"codeExisteDeja")]
        CodeExisteDeja = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"codeObligatoire")]
        CodeObligatoire = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"codeTailleIncorrect")]
        CodeTailleIncorrect = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"nomTailleIncorrect")]
        NomTailleIncorrect = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"saisieNatureIncorrect")]
        SaisieNatureIncorrect = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"saisieTypeIncorrect")]
        SaisieTypeIncorrect = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"compteTresorerieIncorrect")]
        CompteTresorerieIncorrect = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"compteInexistant")]
        CompteInexistant = 8,
    }

    #pragma warning restore  1591
}
