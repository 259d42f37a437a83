/*
 * Maps this kind of professional expense rule onto a rule record. The constructor passes
 * everything to BRIDATOFraisPro. ObtenirEnr fetches the existing rule for idId through
 * BRIDATOTableRegle, or a fresh record when none comes back. It then writes this object's values
 * over it, scenario type included, ready for insertion or update.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    public class BRIDATOGrandDeplacement : BRIDATOFraisPro
    {
        public BRIDATOGrandDeplacement() { }
         public BRIDATOGrandDeplacement(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees,
            BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs)
             : base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
        { }

        public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            // When the lookup returns null, a blank record is used, so callers get a record
            // whether the rule is new or already stored.
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);
            if (enr == null)
            {
                enr = new BRIDATOEnrRegle();
            }
            enr.sLibelle = sLibelle;
            enr.sLibBul = sLibBul;
            enr.iFamille = iFamille;
            // A mode of 0 is stored as 3, and other modes pass through unchanged.
            enr.iModeCalcul = iModeCalcul == 0 ? 3 : iModeCalcul;
            enr.iType = iType;
            enr.iTypeScenario = iTypeScenario;
            enr.bAffectSal = bAffectSal;
            enr.dDateDeb = dDateDeb;
            // The twelve month flags are copied one to one.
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
