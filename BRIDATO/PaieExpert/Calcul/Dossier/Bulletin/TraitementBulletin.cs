/*
 * Base for payroll-slip processing steps, which updates the dossier progress record for a pay
 * period and saves it through MetierSuperviseurPaie. All progress updates share one routine that
 * counts the contracts relevant to the period and the slips already calculated or modified, then
 * stores a caller-chosen "slips to calculate" flag and comment. A per-contract supervisor record
 * lookup returns a blank record when none exists.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using System;
using System.Linq;
using System.Threading;
using Bridato.UtilsDivers;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	public abstract class TraitementBulletin : Traitement
	{
		internal readonly BRIDATOTableDonnees_superviseur_bulletin tableDonneesSuperviseurBulletin;

		public TraitementBulletin(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e, Int32 maxTourBoucle):base(cDia, ct, e, maxTourBoucle )
		{
			tableDonneesSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx);
		}

		/// <summary>
		/// mP1 selects the contract state used as the starting point for slip calculation.
		/// </summary>
		protected BRIDATOEnrContrat.EtatContrat GetEtatInitPrepaPaie(Boolean mP1)
		{
			return mP1 ? BRIDATOEnrContrat.EtatContrat.mP1 : BRIDATOEnrContrat.EtatContrat.mV;
		}

		protected void MettreAJourAvancement(BRIDATOEnrAvancement_dossier avanc, BRIDATOEnrContrat.EtatContrat etatInitCalculBulletin)
		{
			// Slips remain to be calculated when at least one counted contract is still in the
			// starting state.
			MettreAJourAvancement(avanc, ctts => ctts.Any(c => c.Etat == etatInitCalculBulletin));
		}

		protected override void MettreAJourAvancementErreur(BRIDATOEnrAvancement_dossier avanc)
		{
			// On error the flag is forced to false, and the comment records the processing label
			// and the interruption time.
			MettreAJourAvancement(avanc, ctts => false, String.Format("Erreur lors du traitement de {0} :\r\nLes calculs du dossier ont été interrompus le {1:dd/MM/yyyy à HH:mm:ss}.", LibelleTraitement, DateTime.Now) +
			"Les détails de l'erreur sont dans les logs du serveur de calcul.");
		}

		private void MettreAJourAvancement(BRIDATOEnrAvancement_dossier avanc, Predicate<System.Collections.Generic.IEnumerable<BRIDATOEnrContrat>> bulletinACalculer, string commentaire = "")
		{
			Periode periodeCalc = new Periode(avanc.Periode.Year, avanc.Periode.Month);
			BRIDATOTableContrat t = new BRIDATOTableContrat(cnx);
			// A contract counts if its entry and exit dates, parsed as yyyyMMdd, overlap the
			// month, or if it is recalled and the dossier period is the current pay period.
			var b = t.enregistrements.Where(a =>
					periodeCalc.Chevaucher(a.dDateEntree.Parse("yyyyMMdd"),a.dDateSortie.Parse("yyyyMMdd")) || 
					(a.bRappele && avanc.sPeriode == RecupererPeriodePaie().DateTimeVersDateChaine(BRIDATODate.Format.AAAAMM)))
					.ToArray();

			// Distinct salarié ids give the number of employees. Contracts with no salarié all
			// count as one null value.
			avanc.iNbSal = b.Select(c => c.oSalarie?.idId).Distinct().Count();
			avanc.iNbBulTotal = b.Count();
			avanc.bBulletinACalculer = bulletinACalculer(b);
			avanc.iNbBulCalculer = new BRIDATOTableDonnees_superviseur_bulletin(cnx).RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_bulletin { sPeriode = avanc.sPeriode, EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.BulletinCalcule },
				new BRIDATOEnrDonnees_superviseur_bulletin { sPeriode = avanc.sPeriode, EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.BulletinModifie }).Length;
			avanc.sCommentaire = commentaire;

			MetierSuperviseurPaie.SauvegarderAvancementDossier(avanc);
		}

		/// <summary>
		/// When no stored record matches, the filter object is returned as a new record holding the
		/// period, the contract and the regularisation period.
		/// </summary>
		protected BRIDATOEnrDonnees_superviseur_bulletin GetDonneesSuperviserBulletin(int contratId, string moisCalcul, string periodeRegul = "")
		{
			var f = new BRIDATOEnrDonnees_superviseur_bulletin
			{
				sPeriode = moisCalcul,
				idCtt = contratId,
				sPeriodeRegul = periodeRegul
			};
			var dsb = tableDonneesSuperviseurBulletin.RecupererParFiltre(f).FirstOrDefault();
			return dsb ?? f;
		}
	}
}
