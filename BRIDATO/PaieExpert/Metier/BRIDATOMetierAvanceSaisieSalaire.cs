using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier {
	public class BRIDATOMetierAvanceSaisieSalaire : BRIDATOMetierPaieExpert {

		BRIDATOTableAvance_saisie_salaire tableAvanceSaisie;
		BRIDATOTableBulletin tableBulletin;
		BRIDATOTableLigne_bulletin tableLigneBulletin;

		/// <summary>
		/// Métier des avances et saisies sur salaire
		/// </summary>
		/// <param name="_cnx">La connexion à la base dossier</param>
		public BRIDATOMetierAvanceSaisieSalaire(BRIDATOBddDiaClientCnx _cnx) : base(_cnx) {
			this.tableAvanceSaisie = new BRIDATOTableAvance_saisie_salaire(cnx);
			this.tableBulletin = new BRIDATOTableBulletin(cnx);
			this.tableLigneBulletin = new BRIDATOTableLigne_bulletin(cnx);
		}

		#region CALCULS

		/// <summary>
		/// Permet de récupérer les LIGNES DE BULLETINS appartenant aux AVANCES ou SAISIES SALAIRES et de les grouper par
		/// avance/saisie salaire en fonction du type "avance" : "A", "S" ou "C"
		/// </summary>
		/// <param name="contratId">Id du contrat concerné</param>
		/// <returns>une liste d'avances/saisies salaires</returns>
		public BRIDATOAvanceSaisieDetail[] RecupererAvancesSaisieSalaire(int contratId, string type) {
			// The type filter runs in memory after loading every record of the contract; a type
			// other than "A", "S" or "C" yields an empty array.
			List<BRIDATOEnrAvance_saisie_salaire> avanceSaisies = tableAvanceSaisie.RecupererParContrat(contratId).Where(a => a.sType == type).ToList();
			// on récupère TOUTES les lignes de bulletins qui correspondent aux avances/saisies du contrat
			BRIDATOEnrLigne_bulletin[] lignes = tableLigneBulletin.RecupererParTableLiee(1, avanceSaisies.Select(a => a.idId));
			// Only bulletins referenced by the loaded lines are fetched, so the join below can
			// resolve every line whose bulletin still exists.
			BRIDATOEnrBulletin[] bulletins = tableBulletin.RecupererParListeCles(lignes.Select(l => l.idBul));
			List<BRIDATOAvanceSaisieDetail> ret = new List<BRIDATOAvanceSaisieDetail>();

			// Every advance or garnishment of the requested type gets one entry, even with no pay
			// slip line, in which case LignesBul is empty.
			foreach (BRIDATOEnrAvance_saisie_salaire avanceSaisie in avanceSaisies) {
				// Lines of every advance come back together, so each one is re-filtered by linked
				// id; the inner join drops a line whose bulletin was not returned.
				IEnumerable<BRIDATOLigneBulAvanceSaisie> ldsBul = from l in lignes
					where l.iTableLiee == 1 && l.iIdTableLiee == avanceSaisie.idId
					join b in bulletins on l.idBul equals b.idId
					select new BRIDATOLigneBulAvanceSaisie() {
						// Period is the first of the pay slip's month and the amount is the line's
						// third amount column.
						Periode = b.DateDebutMois,
						Montant = l.rMt3
					};
				ret.Add(new BRIDATOAvanceSaisieDetail() {
						AvanceSaisie = new BRIDATOAvanceSaisie(avanceSaisie),
						LignesBul = ldsBul.ToArray()
					});
			}
			return ret.ToArray();
		}

		public BRIDATOAvanceSaisieDetail[] RecupererAvanceSalaire(int contratId) => RecupererAvancesSaisieSalaire(contratId, "A");

		public BRIDATOAvanceSaisieDetail[] RecupererSaisieSalaire(int contratId) => RecupererAvancesSaisieSalaire(contratId, "S");

		public BRIDATOAvanceSaisieDetail[] RecupererAvanceCommission(int contratId) => RecupererAvancesSaisieSalaire(contratId, "C");

		public void SauvegarderAvanceSaisieSalaire(BRIDATOAvanceSaisie avance) {
			// Validation runs before saving, so a rejected entry throws and nothing is written.
			VerifierAvanceSaisie(avance);
			BRIDATOTableAvance_saisie_salaireExtension.Sauvegarder(tableAvanceSaisie, new[] { avance });
		}

		public void SupprimerAvanceSaisieSalaire(int idAvanceSaisie) {
			tableAvanceSaisie.DeleteEnregistrement(idAvanceSaisie);
		}
		#endregion

		#region ASSERTION

		/// <summary>
		/// Tout le métier de vérification pour une avance salaire on lance une exception
		/// si une erreur de sasise est constatée
		/// </summary>
		/// <param name="avance"></param>
		private void VerifierAvanceSaisie(BRIDATOAvanceSaisie avance) {
			// The rate is a percentage: 10 is accepted, 10.5 is rejected.
			if (avance.rTxRetenu > 10)
				throw new BRIDATOException("Le taux renseigné est supérieur à 10%");
			// Only emptiness is checked; the period's format is not validated here.
			if (string.IsNullOrWhiteSpace(avance.sPeriodeDebut))
				throw new BRIDATOException("La date de début est invalide");
		}
		#endregion ASSERTION
	}
}
