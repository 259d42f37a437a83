namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntitePrestation 
    {

        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleLong", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleLong { get; set; }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("FamilleUne", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntitePrestationFamille FamilleUne { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FamilleDeux", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntitePrestationFamille FamilleDeux { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Unite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumPrestationUnite Unite { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CodeTva", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeTva { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CodeVentilation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeVentilation { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ReferenceCollaborateur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReferenceCollaborateur { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FraisChancellerie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool FraisChancellerie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CodeNiveauQualificationNecessaire", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeNiveauQualificationNecessaire { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableBudget", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableBudget { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableCharge", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableCharge { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableDebours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableDebours { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableFacturation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableFacturation { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableMission", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableMission { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableObligation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableObligation { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableTemps", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableTemps { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableSousTraitance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableSousTraitance { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableFrais { get; set; }
    
        [Newtonsoft.Json.JsonProperty("UtilisableFraisKilometrique", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UtilisableFraisKilometrique { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Affectable", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Affectable { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CodeFacture", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeFacture { get; set; }
    
        [Newtonsoft.Json.JsonProperty("QuantiteParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double QuantiteParDefaut { get; set; }
    
        [Newtonsoft.Json.JsonProperty("DureeParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DureeParDefaut { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TypeHonoraireParDefaut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumPrestationTypeHonoraire TypeHonoraireParDefaut { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CodeTache", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeTache { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CodeCategorieTache", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCategorieTache { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TauxTvaFrais", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double TauxTvaFrais { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CompteTauxTvaFrais", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompteTauxTvaFrais { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CompteVentilationFrais", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompteVentilationFrais { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RubriquePaieAssocieeFrais", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RubriquePaieAssocieeFrais { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Aide", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Aide { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TexteUn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TexteUn { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TypeUniteTemps", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumPrestationTypeTemps? TypeUniteTemps { get; set; }
    }

}

namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class APIAnalytiqueEntite 
    {
        [Newtonsoft.Json.JsonProperty("Debit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Debit { get; set; }

        [Newtonsoft.Json.JsonProperty("Credit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Credit { get; set; }

        [Newtonsoft.Json.JsonProperty("Quantite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Quantite { get; set; }

        [Newtonsoft.Json.JsonProperty("Section1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Section1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Section2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Section2 { get; set; }

        [Newtonsoft.Json.JsonProperty("Section3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Section3 { get; set; }

    }

}

namespace BRIDATO.API
{
    using System = global::System;

    /// <summary>
    /// Défintion de la balance d&apos;un dossier PaieExpert.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class APIBalanceEntite 
    {

        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Lib", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Lib { get; set; }

        [Newtonsoft.Json.JsonProperty("Deb", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Deb { get; set; }

        [Newtonsoft.Json.JsonProperty("Cre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Cre { get; set; }

        [Newtonsoft.Json.JsonProperty("Solde", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Solde { get; set; }

        [Newtonsoft.Json.JsonProperty("RegEc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RegEc { get; set; }

        [Newtonsoft.Json.JsonProperty("CptCptCol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CptCptCol { get; set; }

        [Newtonsoft.Json.JsonProperty("ANouveau", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ANouveau { get; set; }
    }

}

namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class APICerfaTvaEntite 
    {
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Annee", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Annee { get; set; }

        [Newtonsoft.Json.JsonProperty("Mois", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Mois { get; set; }

        [Newtonsoft.Json.JsonProperty("Edite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Edite { get; set; }

        [Newtonsoft.Json.JsonProperty("Transmis", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Transmis { get; set; }

        [Newtonsoft.Json.JsonProperty("Compta", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Compta { get; set; }

        [Newtonsoft.Json.JsonProperty("CumCaHt", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumCaHt { get; set; }

        [Newtonsoft.Json.JsonProperty("CumCaTva", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumCaTva { get; set; }

        [Newtonsoft.Json.JsonProperty("DjaDeclHt", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DjaDeclHt { get; set; }

        [Newtonsoft.Json.JsonProperty("DjaDeclTva", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DjaDeclTva { get; set; }

        [Newtonsoft.Json.JsonProperty("CumCaHtEnc", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumCaHtEnc { get; set; }

        [Newtonsoft.Json.JsonProperty("CumCaTvaEnc", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumCaTvaEnc { get; set; }

        [Newtonsoft.Json.JsonProperty("CumCaHtEncSaisie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumCaHtEncSaisie { get; set; }

        [Newtonsoft.Json.JsonProperty("CumCaTvaEncSaisie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumCaTvaEncSaisie { get; set; }

        [Newtonsoft.Json.JsonProperty("SaisieEnc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SaisieEnc { get; set; }

        [Newtonsoft.Json.JsonProperty("Remb", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Remb { get; set; }

        [Newtonsoft.Json.JsonProperty("DaaId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DaaId { get; set; }

        [Newtonsoft.Json.JsonProperty("ACompte", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ACompte { get; set; }

        [Newtonsoft.Json.JsonProperty("Groupe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Groupe { get; set; }

        [Newtonsoft.Json.JsonProperty("DosReg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DosReg { get; set; }

        [Newtonsoft.Json.JsonProperty("CumFHt", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumFHt { get; set; }

        [Newtonsoft.Json.JsonProperty("CumFTva", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumFTva { get; set; }

        [Newtonsoft.Json.JsonProperty("DejaDeclHtDec", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DejaDeclHtDec { get; set; }

        [Newtonsoft.Json.JsonProperty("DejaDeclTvaDec", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DejaDeclTvaDec { get; set; }

        [Newtonsoft.Json.JsonProperty("CumFHtDec", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumFHtDec { get; set; }

        [Newtonsoft.Json.JsonProperty("CumFTvaDec", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumFTvaDec { get; set; }

        [Newtonsoft.Json.JsonProperty("CumFHtDecSaisie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumFHtDecSaisie { get; set; }

        [Newtonsoft.Json.JsonProperty("CumFTvaDecSaisie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CumFTvaDecSaisie { get; set; }

        [Newtonsoft.Json.JsonProperty("SaisieDec", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SaisieDec { get; set; }

        [Newtonsoft.Json.JsonProperty("DetailCerfa", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<LigneCerfaTva> DetailCerfa { get; set; }


    }

}

namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class APICleRepartition 
    {

        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Lib", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Lib { get; set; }

        [Newtonsoft.Json.JsonProperty("Auto", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Auto { get; set; }
    }

}

namespace BRIDATO.API
{

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class APICompteEntite 
    {
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Categ", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Categ { get; set; }

        [Newtonsoft.Json.JsonProperty("Lib", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Lib { get; set; }

        [Newtonsoft.Json.JsonProperty("Let", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Let { get; set; }

        [Newtonsoft.Json.JsonProperty("RegEc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RegEc { get; set; }

        [Newtonsoft.Json.JsonProperty("Qte", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Qte { get; set; }

        [Newtonsoft.Json.JsonProperty("Coll", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Coll { get; set; }

        [Newtonsoft.Json.JsonProperty("CptCptCol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CptCptCol { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeTVA", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeTVA { get; set; }

        [Newtonsoft.Json.JsonProperty("CompteHorsTaxe", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompteHorsTaxe { get; set; }

        [Newtonsoft.Json.JsonProperty("CptInactif", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool CptInactif { get; set; }

        [Newtonsoft.Json.JsonProperty("UniteQte1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> UniteQte1 { get; set; }

        [Newtonsoft.Json.JsonProperty("UniteQte2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> UniteQte2 { get; set; }

        [Newtonsoft.Json.JsonProperty("ActivationAnalytique", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ActivationAnalytique { get; set; }

        [Newtonsoft.Json.JsonProperty("CleRepartition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public APICleRepartition CleRepartition { get; set; }

        [Newtonsoft.Json.JsonProperty("Tiers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public APITiersEntite Tiers { get; set; }
    }

}

namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class APIEcheanceEntite 
    {
        [Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset Date { get; set; }

        [Newtonsoft.Json.JsonProperty("Montant", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Montant { get; set; }

        [Newtonsoft.Json.JsonProperty("Reglement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Reglement { get; set; }
    }

}

namespace BRIDATO.API
{

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class APIExercicesEntite 
    {
        [Newtonsoft.Json.JsonProperty("DateDebut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DateDebut { get; set; }

        [Newtonsoft.Json.JsonProperty("DateFin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DateFin { get; set; }

        [Newtonsoft.Json.JsonProperty("Courant", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Courant { get; set; }
    }

}
