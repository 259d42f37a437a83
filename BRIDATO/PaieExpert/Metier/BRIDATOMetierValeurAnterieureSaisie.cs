using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Metier {
	public class BRIDATOMetierValeurAnterieureSaisie : BRIDATOMetierPaieExpert {

		BRIDATOTableValeur_anterieure_saisie tableValeurAnterieure;

		/// <summary>
		/// PAIEEXPERT : Instancie le métier des valeurs antérieures saisies
		/// </summary>
		/// <param name="cnxD">la connexion à la base dossier</param>
		public BRIDATOMetierValeurAnterieureSaisie(BRIDATOBddDiaClientCnx cnxD) : base(cnxD) {
			this.tableValeurAnterieure = new BRIDATOTableValeur_anterieure_saisie(this.cnx);
		}

		/// <summary>
		/// Récupère les valeurs antérieures saisies d'un contrat suivant une période donnée
		/// </summary>
		/// <param name="idCtt">Id contrat</param>
		/// <param name="periode">Période</param>
		/// <returns>Valeurs Antérieures saisies du contrat</returns>
		public BRIDATOValeurAnterieureSaisie[] RecupererValeursAnterieuresDuContratSelonPeriode(int idCtt, string periode) {
			// The period must be in yyyyMM form, for example "202403"; records of that month and
			// every later month are kept, since the comparison is inclusive.
			DateTime periodeDate = periode.DateChaineVersDateTime(BRIDATODate.Format.yyyyMM);
			// Filtering happens in memory after loading all of the contract's records.
			BRIDATOEnrValeur_anterieure_saisie[] enrs = this.tableValeurAnterieure.RecupererParContrat(idCtt).Where(enr => enr.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.yyyyMM) >= periodeDate).ToArray();
			BRIDATOValeurAnterieureSaisie[] valeursVASMoisEnCours = RecupererValeurAnterieureSaisieEnObjetsBRIDATO(enrs);
			return valeursVASMoisEnCours;
		}

		/// <summary>
		/// PAIEEXPERT : Récupère les valeurs antérieures saisies des contrats suivant une période donnée
		/// </summary>
		/// <param name="idsCtts">Ids des contrats</param>
		/// <param name="periode">Période</param>
		/// <returns>Valeurs Antérieures saisies du contrat</returns>
		public BRIDATOValeurAnterieureSaisie[] RecupererValeursAnterieuresContratsSelonPeriode(int[] idsCtts, string periode) {
			DateTime periodeDate = periode.DateChaineVersDateTime(BRIDATODate.Format.yyyyMM);
			// Same inclusive yyyyMM filter as the single-contract version, applied across all the
			// given contracts.
			BRIDATOEnrValeur_anterieure_saisie[] enrs = this.tableValeurAnterieure.RecupererParContrats(idsCtts).Where(enr => enr.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.yyyyMM) >= periodeDate).ToArray();
			BRIDATOValeurAnterieureSaisie[] valeursVASMoisEnCours = RecupererValeurAnterieureSaisieEnObjetsBRIDATO(enrs);
			return valeursVASMoisEnCours;
		}

		/// <summary>
		/// PAIEEXPERT : Récupère les valeurs antérieures saisies du CONTRAT suivant les rubriques choisies
		/// </summary>
		public BRIDATOValeurAnterieureSaisie[] RecupererVASReposForfaitsJrsDuContratSelonRubriques(int idCtt, int idRub) {
			// Only the rubric id is filtered; every period of the contract is returned.
			BRIDATOEnrValeur_anterieure_saisie[] enrs = this.tableValeurAnterieure.RecupererParContrat(idCtt).Where(enr => enr.idRub == idRub).ToArray();
			BRIDATOValeurAnterieureSaisie[] vasPeriodes = RecupererValeurAnterieureSaisieEnObjetsBRIDATO(enrs);
			return vasPeriodes;
		}

		/// <summary>
		/// PAIEEXPERT : Récupère toutes les valeurs antérieures saisies ForfaitRepos pour le mois en cours (mois Période de Paie) 
		/// + en enlevant celles pour lemquelles la période de saisie est supérieure à la période en cours.
		/// </summary>
		/// <param name="idEtab">Id établissement</param>
		/// <returns>Valeurs Antérieures forfait repos pour la période donnée</returns>
		public BRIDATOValeurAnterieureSaisie[] RecupererVasSuiviReposForfaitJrsContrats(int idEtab) {
			List<BRIDATOValeurAnterieureSaisie> valeursVASEnregistrees = new List<BRIDATOValeurAnterieureSaisie>();
			DateTime periodeEnCours = RecupererPeriodePaie();
			BRIDATOEnrContrat[] ctts = new BRIDATOMetierContrat(this.cnxDia).RecupererContratsEnCoursEtablissements(new int[] { idEtab }, periodeEnCours)
				.Where(c => c.sUniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.JOUR).ToString()).ToArray(); // filtre contrat forfait jour
			if (ctts.Any()) {
				foreach (BRIDATOEnrContrat ctt in ctts) {
					// Rubric 9807 entries are matched to the current pay period by comparing
					// yyyyMM strings, so the formats on both sides must match.
					IEnumerable<BRIDATOValeurAnterieureSaisie> valeursVASDuContrat = RecupererVASReposForfaitsJrsDuContratSelonRubriques(ctt.idId, 9807).Where(v => v.dDatePeriode == periodeEnCours.DateTimeVersDateChaine(BRIDATODate.Format.yyyyMM));
					valeursVASEnregistrees.AddRange(valeursVASDuContrat);
				}
			}
			return valeursVASEnregistrees.ToArray();
		}

		/// <summary>
		/// PAIEEXPERT : Calcule le solde de repos ainsi que le cumul de jours travaillés saisis pendant la période passée en paramètre
		/// </summary>
		public (double soldeRepos, double cumulJrsTrv) CalculerSoldeReposEtCumulJrsAvecPeriodesAnterieures(int idCtt, DateTime dPeriode, DateTime dDebutPeriode) {
			// Only rubric 9806 entries for exactly dPeriode, modified in the half-open window from
			// dDebutPeriode up to but excluding dPeriode, are counted.
			IEnumerable<BRIDATOEnrValeur_anterieure_saisie> enrs = this.tableValeurAnterieure.RecupererParContrat(idCtt).Where(enr =>
				enr.idRub == 9806
				&& enr.dDatePeriode.DateChaineVersDateTime() == dPeriode
				&& enr.sPeriodeModification.DateChaineVersDateTime() >= dDebutPeriode
				&& enr.sPeriodeModification.DateChaineVersDateTime() < dPeriode);
			List<BRIDATOPeriodeAnterieureForfaitJours> vasPeriodes = new List<BRIDATOPeriodeAnterieureForfaitJours>();
			foreach (BRIDATOEnrValeur_anterieure_saisie enr in enrs) {
				// Records are grouped by modification period; each element fills one field, and a
				// later record with the same element overwrites the earlier value.
				BRIDATOPeriodeAnterieureForfaitJours vasPeriode = vasPeriodes.Find(el => el.sPeriodeModification == enr.sPeriodeModification);
				if (vasPeriode == null) {
					vasPeriode = new BRIDATOPeriodeAnterieureForfaitJours(enr.sPeriodeModification);
					vasPeriode.VentilerValeurs(enr);
					vasPeriodes.Add(vasPeriode);
				} else {
					vasPeriode.VentilerValeurs(enr);
				}
			}
			double cumulSolde = 0;
			double cumulJrsTrv = 0;
			foreach (BRIDATOPeriodeAnterieureForfaitJours vasPeriode in vasPeriodes) {
				// Balance per period: acquired 10, taken 3, waived T1 1, waived T2 0.5 gives 5.5;
				// the balances of all periods are summed.
				cumulSolde += vasPeriode.CalculerSoldeRepos();
				cumulJrsTrv += vasPeriode.rJrsTrv;
			}
			return (cumulSolde, cumulJrsTrv);
		}

		/// <summary>
		/// PAIEEXPERT : Sauvegarde dans la base les valeurs antérieures que l'utilisateur a saisies.
		/// </summary>
		/// <param name="valeurs">valeurs antérieures saisies par l'utilisateur</param>
		public void SauvegarderValeursAnterieuresSaisies(BRIDATOValeurAnterieureSaisie[] valeurs) {
			// récupération des id des valeurs à supprimer
			IEnumerable<int> idsValeurs = valeurs.Where(valeur => valeur.rValeur < 0 && valeur.idId != 0).Select(valeur => valeur.idId);

			// suppression si il y a des valeurs à supprimer
			if (idsValeurs.Any()) {
				// A negative value with an existing id marks a deletion; a negative value with id
				// 0 is neither deleted nor saved, while zero or positive values are saved.
				BRIDATOEnrValeur_anterieure_saisie[] valeurSuppression = this.tableValeurAnterieure.RecupererParListeCles(idsValeurs);
				this.tableValeurAnterieure.DeleteEnregistrements(valeurSuppression);
			}

			// récupération des valeurs à ajouter
			IEnumerable<BRIDATOValeurAnterieureSaisie> valeursEnregistrement = valeurs.Where(valeur => valeur.rValeur >= 0);

			// insertion ou update dans la table
			this.tableValeurAnterieure.Sauvegarder(valeursEnregistrement);
		}

		/// <summary>
		/// Supprime les anciennes valeurs en paramètres
		/// </summary>
		/// <param name="idsValeurs">id des valeurs antérieures à supprimer</param>
		public void SupprimerValeursAnterieuresSaisies(int[] idsValeurs) {
			this.tableValeurAnterieure.DeleteEnregistrements(this.tableValeurAnterieure.RecupererParListeCles(idsValeurs));
		}

		/// <summary>
		/// Convertie une valeur antérieure saisie de l'bridato en BRIDATOValeurAnterieureSaisie du métier GRH
		/// </summary>
		/// <param name="enrs">enregistrements de Valeur_anterieure a convertir.</param>
		/// <returns>La param array BRIDATOEntites.BRIDATOValeurAnterieureSaisie correspondant à l'enregistrement de la fonction.</returns>
		private BRIDATOValeurAnterieureSaisie[] RecupererValeurAnterieureSaisieEnObjetsBRIDATO(BRIDATOEnrValeur_anterieure_saisie[] enrs) {
			return enrs.Select(enr => new BRIDATOValeurAnterieureSaisie(enr)).ToArray();
		}

		#region Métier forfait repos
		public class BRIDATOPeriodeAnterieureForfaitJours {
			public string sPeriodeModification;
			public double rReposAcquis;
			public double rReposPris;
			public double rJRenoncesT1;
			public double rJRenoncesT2;
			public double rJFeriesChomesTrv;
			public double rJrsTrv;

			/// <summary>
			/// Every field starts at zero, so an element with no record counts as zero in the
			/// balance.
			/// </summary>
			public BRIDATOPeriodeAnterieureForfaitJours(string periode) {
				this.sPeriodeModification = periode;
				this.rReposAcquis = 0;
				this.rReposPris = 0;
				this.rJRenoncesT1 = 0;
				this.rJRenoncesT2 = 0;
				this.rJFeriesChomesTrv = 0;
				this.rJrsTrv = 0;
			}

			/// <summary>
			/// Elements 1 to 6 map to the fields; any other element is ignored.
			/// </summary>
			public void VentilerValeurs(BRIDATOEnrValeur_anterieure_saisie enr) {
				switch (enr.iElementRub) {
					case 1:
						this.rReposAcquis = enr.rValeur;
						break;
					case 2:
						this.rReposPris = enr.rValeur;
						break;
					case 3:
						this.rJRenoncesT1 = enr.rValeur;
						break;
					case 4:
						this.rJRenoncesT2 = enr.rValeur;
						break;
					case 5:
						this.rJFeriesChomesTrv = enr.rValeur;
						break;
					case 6:
						this.rJrsTrv = enr.rValeur;
						break;
					default:
						break;
				}
			}

			public double CalculerSoldeRepos() {
				double res = 0;
				// Worked holidays and days worked do not enter the rest balance.
				res = this.rReposAcquis - this.rReposPris - this.rJRenoncesT1 - this.rJRenoncesT2;
				return res;
			}
		}
		#endregion
	}
}
