using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Utilitaire;
using BRIDATO.SQL;
using System;
using Util = BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier.Epargne_salariale
{
    /// <summary>
    /// Type de données manipulés dans la fenêtre d'édition des participations
    /// </summary>
    public class BRIDATOParticipation
    {
        #region Backing fields
        /// <summary>
        /// Mirrors the rule record so the edit window can bind to it. The constructor copies the
        /// record fields, and BRIDATOParticipationPrincipale.ObtenirEnr writes them back.
        /// </summary>
        public int idId { get; set; }
        public int idIdLien { get; set; }
        public string sLibelle { get; set; }
        public int iModeCalcul { get; set; }
        public int iFamille { get; set; }
        public int iType { get; set; }
        /// <summary>
        /// Nullable so that a rule without a code can be represented.
        /// </summary>
        public int? iCode { get; set; }
        public string sLibBul { get; set; }
        public int iTypeScenario { get; set; }
        public bool bAffectSal { get; set; }
        public DateTime? dDateDeb { get; set; }
        public int[] idsEtabsAffectes { get; set; }

        /// <summary>
        /// Mois sur lesquels la participation est calculée.
        /// Une seule participation peut être calculée certains mois (eg: les mois d'août et septembre pour la participation virée sur CSL)
        /// </summary>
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
        /// Les éléments reliés à cette participation
        /// </summary>
        public BRIDATOEnrElt_regle_donnees[] eltsRegleDonnees { get; set; }

        /// <summary>
        /// Les établissements où elle s'applique
        /// </summary>
        public BRIDATOEnrEtablissement[] etabsAffectes { get; set; }

        /// <summary>
        /// Les paramètres de la participation
        /// </summary>
        public BRIDATOEnrElt_regle_param[] eltsRegleParams { get; set; }
        #endregion
        public BRIDATOParticipation()
        {
        }

        /// <summary>
        /// The constructor reads no sLibBul, bAffectSal, dDateDeb or iTypeScenario from the record.
        /// They keep their defaults until set by the caller.
        /// </summary>
        public BRIDATOParticipation(BRIDATOEnrRegle enr, BRIDATOEnrElt_regle_donnees[] donnees, BRIDATOEnrElt_regle_param[] regParams,
                             int[] idsEtabs, BRIDATOEnrEtablissement[] etabs)
        {
            idId = enr.idId;
            idIdLien = enr.idIdLien;
            sLibelle = enr.sLibelle;
            // A stored mode of 0 is read as 3. Keep this in step with ObtenirEnr, which writes 3
            // for 0.
            iModeCalcul = enr.iModeCalcul != 0 ? enr.iModeCalcul : 3;
            iFamille = enr.iFamille;
            iType = enr.iType;
            iCode = enr.iCode;
            eltsRegleDonnees = donnees;
            eltsRegleParams = regParams;
            idsEtabsAffectes = idsEtabs;
            etabsAffectes = etabs;
            // The twelve month flags are copied one by one. They must stay in step with the twelve
            // assignments in ObtenirEnr.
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
        }
    }
}
