/*
 * Represents this kind of professional expense rule and produces the rule record that is inserted
 * or updated. Construction is left entirely to BRIDATOFraisPro. ObtenirEnr reads the stored rule
 * for idId, or makes a blank record, and copies this object's labels, family, mode, type, flags
 * and start date onto it. It leaves the scenario type untouched.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros
{
    public class BRIDATOTransportsPublics : BRIDATOFraisPro
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATOTransportsPublics() { }

        /// <summary>
        /// Constructeur principal qui remplit les propriétés héritées de BRIDATOFraisPro
        /// </summary>
        public BRIDATOTransportsPublics(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees, BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs) : base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
        { }

        /// <summary>
        /// Les champs sont chargés par les propriétés et appelés lors des méthodes d'insertion ou mise à jour
        /// </summary>
        public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
        {
            // A null from the lookup, as for a rule not yet in the table, is replaced by a new
            // record, so callers always receive a record to save.
            BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId);  
            if(enr == null)
            {
                enr = new BRIDATOEnrRegle();
            }
            enr.sLibelle = this.sLibelle;
            enr.sLibBul = this.sLibBul;
            // base.iFamille and this.iFamille name the same inherited property, since this class
            // declares no member of its own by that name.
            enr.iFamille = base.iFamille;
            // A mode of 0 is stored as 3. Any other mode, such as 1, is kept as it is.
            enr.iModeCalcul = this.iModeCalcul == 0 ? 3 : this.iModeCalcul;
            // No iTypeScenario assignment follows, so the loaded or newly created record keeps its
            // own scenario type.
            enr.iType = this.iType;
            enr.bAffectSal = this.bAffectSal;
            enr.bJanvier = this.bJanvier;
            enr.bFevrier = this.bFevrier;
            enr.bMars =this.bMars;
            enr.bAvril =this.bAvril;
            enr.bMai =this.bMai;
            enr.bJuin =this.bJuin;
            enr.bJuillet =this.bJuillet;
            enr.bAout =this.bAout;
            enr.bSeptembre =this.bSeptembre;
            enr.bOctobre =this.bOctobre;
            enr.bNovembre =this.bNovembre;
            enr.bDecembre = this.bDecembre;
            enr.dDateDeb = this.dDateDeb;
            return enr;
        }
    }
}
