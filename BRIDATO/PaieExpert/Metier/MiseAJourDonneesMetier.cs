using System;
using System.Linq;
using BRIDATO.Diagnostics;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Effectif;
using BRIDATO.PaieExpert.Metier.Planning;
using BRIDATO.PaieExpert.Metier.VersionDonneesBase;

namespace BRIDATO.PaieExpert.Metier
{
	/// <summary>
	/// Runs the data upgrade steps that apply when stored data is older than the application
	/// version, each step guarded by the version it brings the data to.
	/// </summary>
	internal static class MiseAJourDonneesMetier
	{
		internal static void MettreAJourDonneesMetier(BRIDATOBddDiaClientCnx cnxDia, IACDVersionDonnees ancienneVersion, IACDVersionDonnees nouvelleVersion)
		{
			// On quitte si la version des données est égale ou ultérieure à la version de l'application
			if (ancienneVersion.CompareTo(nouvelleVersion) >= 0)
				return;

			// A step runs only when the old data version is strictly below its target, so data
			// already at 228.1 skips the first block and runs only 228.2.
			void ExecuterMaj(IACDVersionDonnees versionCible, System.Action fctMaj)
			{
				if (ancienneVersion.CompareTo(versionCible) >= 0)
					return;
				
				// A failing step is traced and swallowed, so later steps still run even if an
				// earlier one left data half updated.
				try
				{
					fctMaj.Invoke();
				}
				catch (Exception e)
				{
					BridatoTrace.TraceError(string.Format("Erreur MAJ Données ({0}): {1}", versionCible, e.Message));
				}
			}

			// Steps are declared in ascending target order; keep new ones after this so they run
			// in sequence.
			ExecuterMaj(new BRIDATOVersionDonnees(228, 1), () =>
			{
				//--------------------------------------------------------------------------------
				// Mettre à jour les horaires (durée incorrecte)
				var metierHoraire = new BRIDATOMetierHoraire(cnxDia);
				var horaires = metierHoraire.RecupererTousLesHoraires();
				metierHoraire.MettreAJourHoraires(horaires);

				//--------------------------------------------------------------------------------
				// Créer la fiche horaire par défaut pour tous les établissements
				metierHoraire.CreationFicheHoraireDefaut(null, null, null);

				//--------------------------------------------------------------------------------
				// Mettre tous les établissements en phase avec les événements de la bibliothèque
				var metierParamEvt = new BRIDATOMetierParamEvenement(cnxDia);
				// Existing event parameters are updated first, and the returned set is passed on
				// so missing defaults are created against the current list.
				var parametresEvt = metierParamEvt.MettreAJourParamEvt(null, null); // Mettre à jour les événements existants
				var metierPlanning = new BRIDATOMetierPlanning(cnxDia);
				// Obsolete event types are removed before defaults are created, so no parameters
				// are rebuilt for types about to disappear.
				metierPlanning.SupprimerEvtsAvecTypesObsoletes(); // Supprimer les types d'événements obsolètes
				// The result replaces the earlier set, since the specific establishment update
				// below needs the parameters including the newly created ones.
				parametresEvt = metierParamEvt.CreerParamEvtParDefaut(null, parametresEvt, null); // Créer les paramètres manquants

				//--------------------------------------------------------------------------------
				// Mettre à jour les attributs des BRIDATOEvenement_At
				metierParamEvt.MettreAJourParamsEvtsAtSpecifiquesEtabs(null, parametresEvt);

				//--------------------------------------------------------------------------------
				// Mettre à jour le paramétrage des heures par défaut
				var metierReglement = new BRIDATOMetierHeureParametrage(cnxDia);
				metierReglement.CreerParametrageHeureParDefaut(null);

				//--------------------------------------------------------------------------------
				// MAJ des données XML des paramètres de l'inscription TR AN
				new BRIDATOMetierRegle(cnxDia).MettreAJourTicketRestaurantDeFPVersAN();

				//--------------------------------------------------------------------------------
				// Mettre à jour les paramètres des évènements d'acquisitions de congés
				var metierEvtAcqCp = new BRIDATOMetierEvtAcquisitionCp(cnxDia);
				metierEvtAcqCp.CreerParametresParDefaut();

				//--------------------------------------------------------------------------------
				// Créer les effectifs pour l'année et la période de saisie en cours
				var metierEffectif = new BRIDATOMetierEffectif(cnxDia);
				// Workforce counts are built for the pay period read here, the period currently
				// being entered.
				var periodePaie = metierEffectif.RecupererPeriodePaie();
				metierEffectif.CreerEffectifAnnuelSurPeriode(periodePaie);

				//--------------------------------------------------------------------------------
				// Mise à jour des taxes organismes
				var metierOrganisme = new BRIDATOMetierOrganisme(cnxDia);
				metierOrganisme.MettreAJourTaxesOrganismes();
			});

			ExecuterMaj(new BRIDATOVersionDonnees(228, 2), () =>
			{
				//--------------------------------------------------------------------------------
				// Suppression des doublons d'affiliation par contrat et adhésion
				var tableAffiliation = new BRIDATOTableAffiliation(cnxDia.GetConnexionPaieAdresseEnCours());
				// Affiliations are grouped by contract and membership id joined with a semicolon,
				// so contract 5 with membership 12 gives the key "5;12".
				var groupAffilSaisieActuelle = tableAffiliation.RecupererTous().GroupBy(a => string.Format("{0};{1}", a.idCtt, a.idAdh)).ToList();

				foreach (IGrouping<string, BRIDATOEnrAffiliation> lesAffilsDuContrat in groupAffilSaisieActuelle)
				{
					if (lesAffilsDuContrat.Count() > 1)
					{
						// The first record of each group is kept and every later one deleted, so
						// which one survives depends on the order RecupererTous returns.
						tableAffiliation.DeleteEnregistrements(lesAffilsDuContrat.Skip(1).ToArray());
					}
				}
			});
		}
	}
}
