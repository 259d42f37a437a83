/*
 * Converts this kind of professional expense rule into a rule record. The constructor delegates
 * all copying to BRIDATOFraisPro. ObtenirEnr starts from the stored row for idId, or a new record
 * when there is none. It then copies label, payslip label, family, type, scenario type, flags and
 * start date from this object.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    public class BRIDATOPetitDeplacement : BRIDATOFraisPro
    {
        public BRIDATOPetitDeplacement() { }
        public BRIDATOPetitDeplacement(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees,
            BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs)
            : base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
        { }

        public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            // If no record comes back for idId, a new one is created, so the method works both for
            // rules being inserted and for rules being updated.
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);
            if (enr == null)
            {
                enr = new BRIDATOEnrRegle();
            }
            enr.sLibelle = sLibelle;
            enr.sLibBul = sLibBul;
            enr.iFamille = iFamille;
            // A mode of 0 gives 3, and any non-zero mode is stored as it is.
            enr.iModeCalcul = iModeCalcul == 0 ? 3 : iModeCalcul;
            enr.iType = iType;
            enr.iTypeScenario = iTypeScenario;
            enr.bAffectSal = bAffectSal;
            // The start date is already text, so it is stored exactly as held, with no
            // reformatting.
            enr.dDateDeb = dDateDeb;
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
            return enr;
        }
    }
}
