/*
 * Puts two kinds of contract history, a logged contract change and a theoretical-hours period,
 * into one shape, and type records which constructor filled it.
 */
using System.ComponentModel;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Historisation {
	public class BRIDATOHistoriqueContrat {

		[TailleEnChaine(1)]
		public enum TypeHistorique {
			[Description("Contrat")]
			Contrat = 1,
			[Description("Heure Theorique")]
			HeureTheorique = 2
		}

		public int idId { get; set; }
		public int idLch { get; set; }
		public string sDateModification { get; set; }
		public string sValeur { get; set; }
		public string sDateDeb { get; set; }
		public string sDateFin { get; set; }
		public int type { get; set; }

		public BRIDATOHistoriqueContrat() {
		}

		public BRIDATOHistoriqueContrat(BRIDATODonneeHistorique donneeHistorique) {
			this.idId = donneeHistorique.idId;
			this.idLch = donneeHistorique.idLch;
			this.sDateModification = donneeHistorique.sDateModification;
			this.sValeur = donneeHistorique.sValeur;
			this.sDateDeb = donneeHistorique.sDateDeb;
			this.sDateFin = donneeHistorique.sDateFin;
			this.type = (int)TypeHistorique.Contrat;
		}

		/// <summary>
		/// A theoretical-hours record has no line link, modification date or value, so those are
		/// set to 0 and empty strings. Only the id and the start and end dates are copied.
		/// </summary>
		public BRIDATOHistoriqueContrat(BRIDATOEnrHeures_theorique heureTheo) {
			this.idId = heureTheo.idId;
			this.idLch = 0;
			this.sDateModification = "";
			this.sValeur = "";
			this.sDateDeb = heureTheo.sDateDeb;
			this.sDateFin = heureTheo.sDateFin;
			this.type = (int)TypeHistorique.HeureTheorique;
		}
	}
}
