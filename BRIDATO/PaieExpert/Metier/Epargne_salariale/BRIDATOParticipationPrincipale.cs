/*
 * Groups a main participation with its linked payment entries and turns the edited values back
 * into a rule record. ObtenirEnr looks up the rule by idId through a new BRIDATOTableRegle on the
 * given connection, or starts a blank record if none is found. It then overwrites the record's
 * fields from the properties and does not save it.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Utilitaire;
using BRIDATO.SQL;
using Util = BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier.Epargne_salariale
{
    public class BRIDATOParticipationPrincipale : BRIDATOParticipation
    {
        /// <summary>
        /// Liste des versements (cotisations) rattachées à la participation
        /// </summary>
        public BRIDATOParticipation[] Versements { set; get; }
        public BRIDATOParticipationPrincipale()
        {
        }

        /// <summary>
        /// Only the collections are set here, so idId stays 0 and the scalar fields keep their
        /// default values.
        /// </summary>
        public BRIDATOParticipationPrincipale(BRIDATOEnrElt_regle_donnees[] donnees, BRIDATOParticipation[] versements,
                             int[] idsEtabs, BRIDATOEnrEtablissement[] etabs)
        {
            eltsRegleDonnees = donnees;
            idsEtabsAffectes = idsEtabs;
            etabsAffectes = etabs;
            this.Versements = versements;
        }

        public BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);
            if (enr == null)
                enr = new BRIDATOEnrRegle();
            enr.iCode = iCode;
            enr.sLibelle = sLibelle;
            enr.sLibBul = sLibBul;
            // A mode of 0 becomes 3, the same default the base constructor applies, so 0 is never
            // written to the record.
            enr.iModeCalcul = iModeCalcul != 0 ? iModeCalcul : 3;
            // Always forced to 2, whatever the iTypeScenario property holds.
            enr.iTypeScenario = 2; // régle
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

            // A null start date is stored as an empty string, and any other date as a day-format
            // string.
            enr.dDateDeb = dDateDeb == null ? string.Empty : Util.BRIDATODate.DateTimeVersDateChaine(dDateDeb.Value, Util.BRIDATODate.Format.Jour);

            return enr;
        }
    }
}
