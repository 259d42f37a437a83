/*
 * Holds one professional expense rule of this kind and turns it into a rule record. The
 * constructor hands every value to BRIDATOFraisPro. ObtenirEnr then loads the stored rule by idId,
 * or starts a blank one, and copies labels, codes, month flags and start date onto it for insert
 * or update.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    public class BRIDATOFraisProAutres : BRIDATOFraisPro
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATOFraisProAutres() { }


        public BRIDATOFraisProAutres(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees,
            BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs)
            : base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
        { }

        public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            // A null result, such as when no row matches idId, is replaced by a new record, so the
            // returned object is never null.
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);
            if (enr == null)
            {
                enr = new BRIDATOEnrRegle();
            }
            // iTypeScenario and iCode are not assigned here, so the record keeps whatever values
            // it was loaded or created with.
            enr.sLibelle = sLibelle;
            enr.sLibBul = sLibBul;
            // The base constructor already maps 0 to 3. This repeat covers objects made with the
            // default constructor or changed later.
            enr.iModeCalcul = iModeCalcul == 0 ? 3 : iModeCalcul;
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
            enr.dDateDeb = dDateDeb;
            return enr;
        }
    }
}
