using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    /// <summary>
    /// Common state for every professional expense rule. Each subclass decides which of these
    /// properties it writes back into the stored record.
    /// </summary>
    public abstract class BRIDATOFraisPro
    {
        public int idId { get; set; }
        public string sLibelle { get; set; }
        public int iModeCalcul { get; set; }
        public string sLibBul { get; set; }
        public int iFamille { get; set; }
        public int iType { get; set; }
        public int iTypeScenario { get; set; }
        public bool bAffectSal { get; set; }
        /// <summary>
        /// The start date is held as a string and passed through as is, with no parsing or
        /// checking.
        /// </summary>
        public string dDateDeb { get; set; }
        public int idEtab { get; set; }
        public int[] idsCttsAffectes { get; set; }
        public bool bJanvier { get; set; }
        public bool bFevrier { get; set; }
        public bool bMars { get; set; }
        public bool bAvril { get; set; }
        public bool bMai { get; set; }
        public bool bJuin { get; set; }
        public bool bJuillet { get; set; }
        public bool bAout { get; set; }
        public bool bSeptembre { get; set; }
        public bool bOctobre { get; set; }
        public bool bNovembre { get; set; }
        public bool bDecembre { get; set; }
        /// <summary>
        /// Liste les propriétés comme le montant, base, taux, coeff des règles.
        /// </summary>
        public BRIDATOElt_regle_donnees[] eltsRegleDonnees { get; set; }
        /// <summary>
        /// Liste les propriétés de type alphanum, num, date, d'identification ou paramétrage de la règle
        /// </summary>
        public BRIDATOElt_regle_param[] eltsRegleParams { get; set; }
        /// <summary>
        /// Liste des contrats/établissements affectés à la règle
        /// </summary>
        public BRIDATOContrat[] cttsAffectes { get; set; }
        /// <summary>
        /// Liste des valeurs personnalisées affectées à la règle
        /// </summary>
        public BRIDATOValeur_frais_pro_perso[] valeursPersos { get; set; }

        public BRIDATOFraisPro() { }
        /// <summary>
        /// enr must not be null because its fields are read directly. The arrays are kept as the
        /// same references that were passed in, so later changes by the caller show through.
        /// </summary>
        public BRIDATOFraisPro(BRIDATOEnrRegle enr, int etabId, BRIDATOElt_regle_donnees[] donnees, BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] persos)
        {
            idId = enr.idId;
            sLibelle = enr.sLibelle;
            // A stored mode of 0 is read as 3. Round-tripping a rule therefore turns mode 0 into 3
            // even if nothing else is edited.
            iModeCalcul = enr.iModeCalcul == 0 ? 3 : enr.iModeCalcul;
            sLibBul = enr.sLibBul;
            iFamille = enr.iFamille;
            iType = enr.iType;
            iTypeScenario = enr.iTypeScenario;
            bAffectSal = enr.bAffectSal;
            dDateDeb = enr.dDateDeb;
            idEtab = etabId;
            eltsRegleDonnees = donnees;
            eltsRegleParams = regParams;
            idsCttsAffectes = idsCtts;
            cttsAffectes = ctts;
            bJanvier = enr.bJanvier;
            bFevrier = enr.bFevrier;
            bMars = enr.bMars;
            bAvril = enr.bAvril;
            bMai = enr.bMai;
            bJuin = enr.bJuin;
            bJuillet = enr.bJuillet;
            bAout = enr.bAout;
            bSeptembre = enr.bSeptembre;
            bOctobre = enr.bOctobre;
            bNovembre = enr.bNovembre;
            bDecembre = enr.bDecembre;
            valeursPersos = persos;
        }

        /// <summary>
        /// Fonction abstraite chargé de charger les propriétés de l'objet à insérer ou mettre à jour
        /// </summary>
        public abstract BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx);
    }
}
