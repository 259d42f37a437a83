/*
 * Represents this kind of professional expense rule and converts it into a rule record.
 * Construction relies entirely on BRIDATOFraisPro, which copies the loaded record and attaches
 * data, parameters, contracts and custom values. ObtenirEnr reloads the stored rule by idId, or
 * creates an empty one, and overwrites its fields from this object before it is saved.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    public class BRIDATOMobilite : BRIDATOFraisPro
    {
        public BRIDATOMobilite() { }
      

        public BRIDATOMobilite(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees,
            BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs)
            : base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
        { }

        public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            // A null lookup result, as for a rule not yet stored, falls back to a new record,
            // which lets the same path serve insert and update.
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);
            if (enr == null)
            {
                enr = new BRIDATOEnrRegle();
            }
            // The this. prefix reaches the same inherited BRIDATOFraisPro properties that other
            // lines use unqualified.
            enr.sLibelle = this.sLibelle;
            enr.sLibBul = this.sLibBul;
            enr.iFamille = this.iFamille;
            // A mode of 0 is turned into 3, for example when the default constructor left it
            // unset, and other modes are kept.
            enr.iModeCalcul = this.iModeCalcul == 0 ? 3 : this.iModeCalcul;
            enr.iType = this.iType;
            enr.iTypeScenario = this.iTypeScenario;
            enr.bAffectSal = this.bAffectSal;
            enr.dDateDeb = this.dDateDeb;
            enr.bJanvier = this.bJanvier;
            enr.bFevrier = this.bFevrier;
            enr.bMars = this.bMars;
            enr.bAvril = this.bAvril;
            enr.bMai = this.bMai;
            enr.bJuin = this.bJuin;
            enr.bJuillet = this.bJuillet;
            enr.bAout = this.bAout;
            enr.bSeptembre = this.bSeptembre;
            enr.bOctobre = this.bOctobre;
            enr.bNovembre = this.bNovembre;
            enr.bDecembre = this.bDecembre;
            return enr;
        }
    }
}
