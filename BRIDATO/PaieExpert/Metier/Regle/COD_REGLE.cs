namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Mode de calcul d'une règle (REG_I_MODE_CALCUL). 0 n'est pas un mode : les règles
    /// d'épargne et d'avantage en nature le remplacent par le montant (3).
    /// </summary>
    public enum COD_MODE_CALCUL
    {
        eMCAucun = 0,
        eMCFormuleElement = 1,
        eMCArrondi = 2,
        eMCMontant = 3
    }

    /// <summary>
    /// Famille d'une règle (REG_I_FAMILLE), mêmes numéros que ListeFamilleRegle.
    /// </summary>
    public enum COD_REGLE_FAMILLE
    {
        eRFObligatoire = 1,
        eRF_AvantageNature = 3,
        eRFSalaEpargne = 4,
        eRFSpecifique = 32
    }

    /// <summary>
    /// Liste de LISTE_TYPE_REGLE (LTR_I_TYPE) : 1 les familles, 2 les types de règle.
    /// </summary>
    public enum COD_TYPE_REGLE
    {
        iregle_famille = 1,
        iformule_calcul = 2
    }

    /// <summary>
    /// Type de calcul porté par une ligne de LISTE_TYPE_REGLE (LTR_I_TYPE_RGCP).
    /// </summary>
    public enum COD_TYPE_REGLE_RGCP
    {
        aucun = 0,
        prorata = 1
    }

    /// <summary>
    /// Scénario d'une règle (REG_I_TYPE_SCENARIO) : 0 pour une règle posée sur les contrats.
    /// </summary>
    public enum COD_TYPE_SCENARIO_REGLE
    {
        eSRSalariePeriode = 0
    }

    /// <summary>
    /// Type d'une règle de calcul (ERC_I_TYPE) : composant d'élément ou règle de calcul.
    /// </summary>
    public enum TypeRegleCalculComposition
    {
        eEltComposant = 1,
        eRegleCalcul = 3
    }
}
