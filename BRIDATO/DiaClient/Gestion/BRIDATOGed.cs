namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Document of the document store (GED) filed for a client file under a filing-plan node, with
    /// its criteria.
    /// </summary>
    public class BRIDATOEnrDoc_arbo_adr
    {
        public long idId { get; set; }
        public int idAdr { get; set; }
        public long idArboged { get; set; }
        public BRIDATOEnrArboged oArboged { get; set; }
        public BRIDATOEnrDocument oDocument { get; set; }
        public BRIDATOEnrDoc_crit[] criteres { get; set; } = new BRIDATOEnrDoc_crit[0];
    }

    /// <summary>
    /// Stored document (file name and type).
    /// </summary>
    public class BRIDATOEnrDocument
    {
        public long idId { get; set; }
        public string sNom { get; set; } = "";
        public string sType { get; set; } = "";
    }

    /// <summary>
    /// Value of one criterion on a document.
    /// </summary>
    public class BRIDATOEnrDoc_crit
    {
        public BRIDATOEnrCritged oCritged { get; set; }
        public string sValeur { get; set; } = "";
        public string sCodeCritere => this.oCritged?.sCode;
    }

    /// <summary>
    /// Criterion of the document store.
    /// </summary>
    public class BRIDATOEnrCritged
    {
        public long idId { get; set; }
        public string sCode { get; set; } = "";
        public string sLibelle { get; set; } = "";
        public int iMode { get; set; }
        public bool bCachelistedoc { get; set; }
        public bool bCachevuecritere { get; set; }
    }

    /// <summary>
    /// Node of the filing plan (plan de classement).
    /// </summary>
    public class BRIDATOEnrArboged
    {
        public long idId { get; set; }
        public string sLibelle { get; set; } = "";
        public string sLibelleComplet { get; set; } = "";
    }

    /// <summary>
    /// Filter of a document search.
    /// </summary>
    public class BRIDATOGedFiltre
    {
        public bool Criteres { get; set; }
        public BRIDATOGedFiltreAvance filtreAvance { get; set; }
    }

    /// <summary>
    /// Advanced part of a document filter: start date and criteria.
    /// </summary>
    public class BRIDATOGedFiltreAvance
    {
        public string sDateDeb { get; set; } = "";
        public BRIDATOGedFiltreCritere filtreCritere { get; set; }
    }

    /// <summary>
    /// Criteria part of a document filter.
    /// </summary>
    public class BRIDATOGedFiltreCritere
    {
        public long AdrId { get; set; }
        public BRIDATOGedConditionCritere[] criteres { get; set; } = new BRIDATOGedConditionCritere[0];

        /// <summary>
        /// One condition: criterion code, value and optional operator.
        /// </summary>
        public class BRIDATOGedConditionCritere
        {
            public string sCodeCritere { get; set; }
            public string sValeur { get; set; }
            public string sOperateur { get; set; }

            public BRIDATOGedConditionCritere(string codeCritere, string valeur, string operateur = "=")
            {
                this.sCodeCritere = codeCritere;
                this.sValeur = valeur;
                this.sOperateur = operateur;
            }
        }
    }

    /// <summary>
    /// Parameters of a filing-plan read.
    /// </summary>
    public class BRIDATOGedParamPlanDeClassement
    {
        public BRIDATOGedFiltre filtreGed { get; set; }
        public bool bModeIPaie { get; set; }
        public bool bAvecDocuments { get; set; }

        public BRIDATOGedParamPlanDeClassement()
        {
        }

        public BRIDATOGedParamPlanDeClassement(BRIDATOGedFiltre filtre)
        {
            this.filtreGed = filtre;
        }
    }
}

namespace BRIDATO.DiaClient.Gestion.GED.Enum
{
    /// <summary>
    /// How a document enters the store.
    /// </summary>
    public enum BRIDATOEnumModeAjout
    {
        ParCopie,
        DOCUMENT,
    }
}
