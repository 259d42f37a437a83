/*
 * Builds the rule record for this kind of professional expense. The constructor relies on
 * BRIDATOFraisPro to fill every property from a loaded record. ObtenirEnr reuses the stored row
 * for idId when it exists, otherwise a fresh record. It then overwrites descriptive fields,
 * scenario type, month flags and start date from this object.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    public class BRIDATOTeletravail : BRIDATOFraisPro
    {
        public BRIDATOTeletravail() { }
        public BRIDATOTeletravail(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees,
            BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs)
            : base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
        { }
        public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            // A null result means no stored rule, and a new record takes its place, so the
            // returned record is never null.
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);  
            if(enr == null)
            {
                enr = new BRIDATOEnrRegle();
            }
            enr.sLibelle = sLibelle;
            enr.sLibBul = sLibBul;
            enr.iFamille = iFamille;
            // Mode 0 is stored as 3, and other modes are kept unchanged.
            enr.iModeCalcul = iModeCalcul == 0 ? 3 : iModeCalcul;
            enr.iType = iType;
            // The scenario type comes from this object, which the base constructor filled from the
            // source record.
            enr.iTypeScenario = iTypeScenario;
            enr.bAffectSal = bAffectSal;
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
