/*
 * Turns a personal-vehicle expense rule back into a rule record for saving. It loads the stored
 * record for idId, or starts a blank one, and overwrites the fields this rule edits.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Regle;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Frais_Pros 
{
	public class BRIDATOFraisProVehiculePerso : BRIDATOFraisPro {

		public BRIDATOFraisProVehiculePerso() : base() {
			
		}

		public BRIDATOFraisProVehiculePerso(BRIDATOEnrRegle enr, int idEtab, BRIDATOElt_regle_donnees[] donnees, BRIDATOElt_regle_param[] regParams, int[] idsCtts, BRIDATOContrat[] ctts, BRIDATOValeur_frais_pro_perso[] valeurs) 
			: base(enr, idEtab, donnees, regParams, idsCtts, ctts, valeurs)
		{
			
		}

		/// <summary>
		/// iTypeScenario, iOptionEval, bBenefCp, bBenefAbsences, bAutresCharges, bDeductBul,
		/// sLibRetenuBul and bDansCalculHs are not set here. They keep what the loaded record held,
		/// or the blank record's defaults when no row was found.
		/// </summary>
		public override BRIDATOEnrRegle ObtenirEnr(BRIDATOBddCnx cnx)
		{
			BRIDATOEnrRegle enr = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(idId) ?? new BRIDATOEnrRegle();
			enr.sLibelle = this.sLibelle;
			enr.sLibBul = this.sLibBul;
			enr.iFamille = this.iFamille;
			// A calculation mode of 0 is saved as 3, matching the default applied when a rule is
			// loaded into an BRIDATOAvantageEnNature.
			enr.iModeCalcul = this.iModeCalcul != 0 ? this.iModeCalcul : 3;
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
			enr.dDateDeb = this.dDateDeb;
			
			return enr;
		}
	}
}
