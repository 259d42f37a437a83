/*
 * Wraps this kind of professional expense rule and turns it into a rule record for insert or
 * update. The main constructor leaves every assignment to BRIDATOFraisPro. ObtenirEnr loads the
 * current row for idId through BRIDATOTableRegle, or a blank record when none exists. It copies
 * labels, family, mode, type, employee-assignment flag, month flags and start date over it.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    public class BRIDATOTransport : BRIDATOFraisPro
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATOTransport() { }

        /// <summary>
        /// Constructeur principal qui remplit les propriétés héritées de BRIDATOFraisPro
        /// </summary>
        public BRIDATOTransport(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees, BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs) : base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
        { }

        /// <summary>
        /// Les champs sont chargés par les propriétés et appelés lors des méthodes d'insertion ou mise à jour
        /// </summary>
        public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            // Falls back to a new record when the lookup returns null, so a rule that has never
            // been saved still gets a record to fill.
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);
            if (enr == null)
            {
                enr = new BRIDATOEnrRegle();
            }
            // iTypeScenario is not written here, so the record keeps the scenario type it was
            // loaded or created with.
            enr.sLibelle = this.sLibelle;
            enr.sLibBul = this.sLibBul;
            enr.iFamille = iFamille;
            // For example, a mode of 0 is stored as 3, while a mode of 2 stays 2.
            enr.iModeCalcul = iModeCalcul == 0 ? 3 : iModeCalcul;
            enr.iType = this.iType;
            enr.bAffectSal = this.bAffectSal;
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
            // The start date string is copied last and unchanged. The order of these assignments
            // has no effect on the result.
            enr.dDateDeb = dDateDeb;

            return enr;
        }
    }
}
