/*
 * Turns an employee savings participation, with its payments, rule data and establishment ids,
 * into a rule record for the rules table. ObtenirEnr reads the stored rule through
 * BRIDATOTableRegle by idId, or starts a blank one. It then overwrites the record's fields from
 * this object, so one call prepares either an insert or an update.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Metier.Epargne_salariale
{
    public class BRIDATOEpargneParticipation: BRIDATOVersementEpargne
    {
        public BRIDATOVersementEpargne[] Versements { get; set; }


        public BRIDATOEpargneParticipation() { }

        /// <summary>
        /// Stores the three arrays by reference as given, with no null check.
        /// </summary>
        public BRIDATOEpargneParticipation(BRIDATOEnrElt_regle_donnees[] reglesDonnees, BRIDATOVersementEpargne[] versements, int[] idsEtabs)
        {
            this.eltsRegleDonnees = reglesDonnees;
            this.Versements = versements;
            this.idsEtabsAffectes = idsEtabs;
        }

        public BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId) ?? new BRIDATOEnrRegle();
            enr.iCode = iCode;
            enr.sLibelle = sLibelle;
            enr.sLibBul = sLibBul;
            // A mode of 0 becomes 3 and any other value is kept: 0 gives 3, 5 gives 5.
            enr.iModeCalcul = iModeCalcul == 0 ? 3 : iModeCalcul;
            // The scenario type is forced to 2, whatever this object holds.
            enr.iTypeScenario = 2;
            enr.iFamille = iFamille;
            enr.iType = iType;
            enr.bAffectSal = bAffectSal;
            enr.bJanvier = bJanvier;
            enr.bFevrier = bFevrier;
            enr.bMars = bMars;
            enr.bAvril = bAvril;
            enr.bMai = bMai;
            enr.bJuin = bJuin;
            enr.bJuillet = bJuillet;
            enr.bAout = bAout;
            enr.bSeptembre = bSeptembre;
            enr.bOctobre = bOctobre;
            enr.bNovembre = bNovembre;
            enr.bDecembre = bDecembre;
            // A null start date gives an empty string. Otherwise the date is written as SSAAMMJJ
            // text through BRIDATODate.
            enr.dDateDeb = this.dDateDeb == null? string.Empty : BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine((DateTime)this.dDateDeb, BRIDATO.Util.BRIDATODate.Format.SSAAMMJJ);
            return enr;
        }
    }
}
