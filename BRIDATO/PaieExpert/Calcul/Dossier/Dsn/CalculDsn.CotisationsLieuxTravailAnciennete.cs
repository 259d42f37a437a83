/*
 * Copies payroll data into the DSN context tables: individual and establishment contributions,
 * work places and seniority records. Each fetch-or-create helper looks up a context record by its
 * key fields and builds a new record only when none matches, and the caller then saves it with
 * SauvegardeEnregistrement. The payment-info, membership and work-place lists are cached in shared
 * fields the first time they are needed. ChargerCotisationsEtab seeds establishment contributions
 * from memberships and tax rows, and AlimenterCotisEtab then recalculates the 021/022 records of
 * the declared funds, so the order of these two calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;

using BRIDATODate = BRIDATO.Util.BRIDATODate;

using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Metier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Entites.Autres;

using BRIDATOEnrEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement;
using BRIDATOEnrAnciennete = BridatoDsn.Contexte.Dossier.BRIDATOEnrAnciennete;
using BRIDATOTableLieu_travail = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableLieu_travail;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
	public sealed partial class CalculDsn : TraitementDsn
	{
		private BRIDATOEnrCotisation_proportionnelle CreerCotisationIndividuelle(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBase_assujettie baseAssuj,
			BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, string codeCIAvecSuffixe, StringBuilder commentaires)
		{
			// Only the part before the first '$' is used as the contribution code, so "021$A"
			// gives "021"; a code without '$' is kept whole, while the full suffixed code still
			// tags the regrouping key below.
			string codeCI = codeCIAvecSuffixe.Split('$')[0];
			var declCsDsn = ObtenirDeclarationCaisseDepuisDeclarationContratCaisse(declCntCaisse);
			TypeOrganisme typOrg = declCsDsn.sType.ToTypeOrganisme();
			var cotisInd = new BRIDATOEnrCotisation_proportionnelle()
			{
				idBa = baseAssuj.idId,
				idDcc = (codeCI == "059") ? 0 : declCntCaisse.idId,
				sCode = codeCI,
				rAssMontantSaisi = null,
				rCotMontantSaisi = null,
				sInsee = (typOrg == TypeOrganisme.Urssaf || typOrg == TypeOrganisme.Msa) &&
					(codeCI == "015" || codeCI == "081" || codeCI == "082" || codeCI == "918") ?
					this.cnxDia.adresseEnCours.sInseeCommune : ""
			};
			// CalculerRegroupements fills the record through ref, dated at the base's rattachement
			// start. If Parse yields null, the DateTime cast throws. Any errors are logged with
			// the code, base id, contract number and employee matricule.
			AjouterErreur(iaRegroupement.CalculerRegroupements(ref cotisInd, donneesDsn.ContexteDossier.TableCotisationProportionnelle,
				(DateTime)DateTimeExtension.Parse(baseAssuj.dDateDebRatt, "yyyyMMdd"),
				"S21.G00.81", "#" + codeCIAvecSuffixe), commentaires,
				"Erreurs rencontrées lors du calcul de la cotisation individuelle " +
				string.Format("#{0} de la base assujettie #{1} du contrat {2} ", cotisInd.sCode, baseAssuj.idId, contratPaie.sNumContrat) +
				"du salarié " + contratPaie.oSalarie.sMatricule);
			return cotisInd;
		}

		private void AlimenterCotisEtab(BRIDATOEnrDsn dsn, IARegroupementDsn iaRegroupement, Periode periodeCalcul, StringBuilder commentaires,
			BRIDATOEnrEtablissement etab, BRIDATOEnrContrat contrat)
		{
			// Only individual-nature declarations are processed; any other nature returns without
			// touching the tables.
			if (!dsn.sNature.In(NatureDsn.Individuelle.EnChaine()))
				return;
			string dateDebratt = BRIDATODate.DateTimeVersDateChaine((DateTime)periodeCalcul.Debut, BRIDATODate.Format.yyyyMMdd);
			string dateFinratt = BRIDATODate.DateTimeVersDateChaine((DateTime)periodeCalcul.Fin, BRIDATODate.Format.yyyyMMdd);
			// The table is reloaded first, so the 021/022 snapshot below includes the records
			// saved by ChargerCotisationsEtab.
			donneesDsn.ContexteDossier.TableCotisationEtablissement.recupAll();
			// Only the fund declarations whose ids appear in the declaration's
			// lValeRencheRetraiAvionEnt list are processed.
			var caissesDsnEc = donneesDsn.ContexteDossier.TableDeclarationCaisse.enregistrements
				.Where(dc => dsn.lValeRencheRetraiAvionEnt.Contains(dc.idId)).ToList();
			// Fund contracts of this establishment, then their fund declarations, narrow the work
			// to this establishment alone.
			var contratCaisseEtab = donneesDsn.ContexteDossier.TableContratCaisse.enregistrements.Where(cc => cc.idEtab == etab.idId)
				.Select(cc => cc.idId).ToList();
			var declsContratCaisses = donneesDsn.ContexteDossier.TableDeclarationContratCaisse.enregistrements
				.Where(dcc => contratCaisseEtab.Contains(dcc.idCcs)).ToList();
			// The snapshot is taken once, before the loops, so the 074 and 076 records created
			// inside the loops are not recalculated below.
			var cotisEtabs = donneesDsn.ContexteDossier.TableCotisationEtablissement.enregistrements
					.Where(g => g.sCode.In("021", "022")).ToList();
			foreach (var caisseEc in caissesDsnEc)
			{
				foreach (var contratCaisseEc in declsContratCaisses.Where(cc => cc.idDc == caisseEc.idId))
				{
					if (caisseEc.sType == TypeCaisse.Isico.EnChaine() || caisseEc.sType == TypeCaisse.AssociationDeGestion.EnChaine())
					{
						// Record 074 is written with a zero amount only when rubric
						// S21.G00.82.001#074 evaluates to 1.
						if (iaRegroupement.CalculerRubrique("S21.G00.82.001#074") == 1)
						{
							var ce074 = RecupererOuCreerCotisationEtab(contratCaisseEc, "074", dateDebratt, dateFinratt);
							ce074.rMontantCalc = 0;
							donneesDsn.ContexteDossier.TableCotisationEtablissement.SauvegardeEnregistrement(ce074);
						}
						// The tax base is recomputed for each fund contract declaration; outside
						// April it is zero and nothing is added.
						var taxeApp = CalculerTaxeApp(periodeCalcul, etab, contrat);
						if (taxeApp > 0)
						{
							// Record 076 is keyed on the whole previous calendar year, e.g. 1 Jan
							// 2023 to 31 Dec 2023 for an April 2024 period.
							var periodeAnnNmoMoins1 = new Periode(new DateTime(((DateTime)periodeCalcul.Debut).Year - 1, 01, 01),
								new DateTime(((DateTime)periodeCalcul.Debut).Year - 1, 12, 31));
							string dateDebRatt = BRIDATODate.DateTimeVersDateChaine((DateTime)periodeAnnNmoMoins1.Debut, BRIDATODate.Format.yyyyMMdd);
							string dateFinRatt = BRIDATODate.DateTimeVersDateChaine((DateTime)periodeAnnNmoMoins1.Fin, BRIDATODate.Format.yyyyMMdd);
							var ceIsico = RecupererOuCreerCotisationEtab(contratCaisseEc, "076", dateDebRatt, dateFinRatt);
							// 0.09 percent of the base is added to the amount the record already
							// holds. A base of 50000 adds 45, and each pass that finds the same
							// record adds again.
							ceIsico.rMontantCalc = ceIsico.rMontantCalc + (taxeApp * 0.09 / 100);
							donneesDsn.ContexteDossier.TableCotisationEtablissement.SauvegardeEnregistrement(ceIsico);
						}
					}
					// Each 021/022 record of this fund declaration is recalculated through the
					// regroupings at the period start and saved.
					foreach (var ce in cotisEtabs.Where(g => g.idDcc == contratCaisseEc.idId))
					{
						BRIDATOEnrCotisation_etablissement ce2 = ce;
						AjouterErreur(iaRegroupement.CalculerRegroupements(ref ce2, donneesDsn.ContexteDossier.TableCotisationEtablissement,
							(DateTime)periodeCalcul.Debut, "S21.G00.82", "#" + ce2.sCode), commentaires,
							"Erreurs rencontrées lors du calcul de la cotisation établissement #" + ce2.sCode);
						if (ce2.sCode == "021" || ce2.sCode == "022")
							ce2.rMontantCalc = ce2.rMontantCalc;
						else
							ce2.rMontantCalc += ce2.rMontantCalc;
						donneesDsn.ContexteDossier.TableCotisationEtablissement.SauvegardeEnregistrement(ce2);
					}
				}
			}
		}

		private double CalculerTaxeApp(Periode periodeCalcul, BRIDATOEnrEtablissement etab, BRIDATOEnrContrat contrat)
		{
			double ret = 0d;
			// Postal codes shorter than two characters, or null, give an empty prefix, which is
			// never treated as exempt.
			var departementEtabCp = etab.sCodePostal?.Length >= 2 ? etab.sCodePostal.Substring(0, 2) : "";
			bool departementHorsTaxeApp = departementEtabCp == "57" || departementEtabCp == "67" || departementEtabCp == "68";
			// The base is nonzero only when the period starts in April, the postal prefix is not
			// 57, 67 or 68, and the establishment has a liable tax row for rubric 4921.
			if (periodeCalcul.Debut.Value.Month == 4
				&& !departementHorsTaxeApp
				&& new BRIDATOTableTaxe(cnx).enregistrements.Any(t => t.idEtab == etab.idId
					&& t.idRub == 4921
					&& t.bAssujetti
				)
			)
			{
				var periodeAnnNmoMoins1 = new Periode(new DateTime(periodeCalcul.Debut.Value.Year - 1, 01, 01),
								new DateTime(periodeCalcul.Debut.Value.Year - 1, 12, 31));
				// Previous-year bulletins of the contract are fetched for rubric 4915 only,
				// grouped by sPeriodeRegul, and the rMt1 of every line is summed.
				var listeFichBulletinAnneeNmoMoins1 = FichierBulletin
					.CreerFichierBulletinComplet(cnx, contrat, periodeAnnNmoMoins1, false,
						new[] { 4915 },
						null)
					.GroupBy(lb => lb.sPeriodeRegul).Select(g => g.Value).ToList();
				foreach (var fichBull in listeFichBulletinAnneeNmoMoins1)
				{
					ret += fichBull.Table.Enregistrements.Sum(lb => lb.rMt1);
				}
			}
			return ret;
		}

		private void ChargerCotisationsEtab(BRIDATOEnrEtablissement etabPaie, BRIDATOEnrDsn dsn, Periode periodeCalcul)
		{
			if (!dsn.sNature.In(NatureDsn.Individuelle.EnChaine()))
				return;
			string dateDebratt = BRIDATODate.DateTimeVersDateChaine((DateTime)periodeCalcul.Debut, BRIDATODate.Format.yyyyMMdd);
			string dateFinratt = BRIDATODate.DateTimeVersDateChaine((DateTime)periodeCalcul.Fin, BRIDATODate.Format.yyyyMMdd);
			// Payment info and memberships are cached in shared fields and loaded only on first
			// use.
			if (enregInfo_paiement == null)
				enregInfo_paiement = new BRIDATOTableInfo_paiement(cnx).enregistrements;
			// When any payment info has iRemonteeDsn set to 1, only the company's head
			// establishment goes on, and it takes every type-5 membership instead of just its own.
			var isRemonteeDeclarationEcran31 = enregInfo_paiement.Count(ip => ip.iRemonteeDsn == 1) > 0;
			if (isRemonteeDeclarationEcran31 && !etabPaie.bEntreprise)
				return;
			if (enregAdhesion == null)
				enregAdhesion = new BRIDATOTableAdhesion(cnx).enregistrements;
			IEnumerable<BRIDATOEnrAdhesion> adhs;
			if (isRemonteeDeclarationEcran31 && etabPaie.bEntreprise)
			{
				// A membership counts only if its yyyyMMdd start-to-end period overlaps the
				// calculation period.
				adhs = enregAdhesion.Where(a => a.iTypeOps == 5 && new Periode(DateTimeExtension.Parse(a.dDateDeb, "yyyyMMdd"),
					DateTimeExtension.Parse(a.dDateFin, "yyyyMMdd")).Chevaucher(periodeCalcul));
			}
			else
			{
				var adhsEtabPaie = new BRIDATOTableAdhesion_etab(cnx).RecupererParEtablissement(etabPaie.idId).ToList();
				adhs = enregAdhesion.Where(a => adhsEtabPaie.Any(ae => ae.idAdh == a.idId) && a.iTypeOps == 5 && new Periode(DateTimeExtension.Parse(a.dDateDeb, "yyyyMMdd"),
					DateTimeExtension.Parse(a.dDateFin, "yyyyMMdd")).Chevaucher(periodeCalcul));
			}
			foreach (var adh in adhs)
			{
				// One establishment contribution is fetched or created per membership line, using
				// the line's contribution code and the current period dates; memberships without a
				// fund contract declaration are skipped.
				foreach (var adhl in new BRIDATOTableAdhesion_ligne(cnx).RecupererParAdhesion(adh.idId))
				{
					var declCntCaisse = ObtenirDeclarationContratCaisseDepuisAdhesion(adh);
					if (declCntCaisse != null)
						donneesDsn.ContexteDossier.TableCotisationEtablissement.SauvegardeEnregistrement(RecupererOuCreerCotisationEtab(declCntCaisse, adhl.sCodeCotis, dateDebratt, dateFinratt));
				}
			}
			// Rubric 4901 is matched on the period's month, and in April rubric 4902 is added with
			// no month filter.
			var lstRubricsETAContSalTaxeApp = new List<BRIDATOEnrTaxe>
			{
				new BRIDATOEnrTaxe() { idRub = 4901, bAssujetti = true, iMois = periodeCalcul.Debut.Value.Month }
			};
			if (periodeCalcul.Debut.Value.Month == 4)
				lstRubricsETAContSalTaxeApp.Add(new BRIDATOEnrTaxe() { idRub = 4902, bAssujetti = true });
			var taxesApp = new BRIDATOTableTaxe(cnx).RecupererParFiltre(lstRubricsETAContSalTaxeApp.ToArray()).ToList();
			if (taxesApp.Count >= 1)
			{
				var organismes = ObtenirListeOrganismesPaie();
				if (enregAdhesion == null)
					enregAdhesion = new BRIDATOTableAdhesion(cnx).RecupererTous();
				foreach (var adh in enregAdhesion)
				{
					var organisme = organismes.FirstOrDefault(l => l.idId == adh.idOrg);
					// Only the first membership whose organism is Urssaf and that has a fund
					// contract declaration receives the tax records: 021 for rubric 4901, 022
					// otherwise. The break stops the search there.
					if (organisme != null && organisme.TypeOrg == TypeOrganisme.Urssaf && ObtenirDeclarationContratCaisseDepuisAdhesion(adh) != null)
					{
						foreach (var lgne in taxesApp)
							if (ObtenirDeclarationContratCaisseDepuisAdhesion(adh) is BRIDATOEnrDeclaration_contrat_caisse declCntCaisse)
								donneesDsn.ContexteDossier.TableCotisationEtablissement.SauvegardeEnregistrement(RecupererOuCreerCotisationEtab(declCntCaisse,
									lgne.idRub == 4901 ? "021" : "022",
									dateDebratt, dateFinratt));
						break;
					}
				}
			}
		}

		private BRIDATOEnrCotisation_etablissement RecupererOuCreerCotisationEtab(BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, string code,
			string dateDebratt, string dateFinratt)
		{
			// A record matches only if all four of the declaration id, code, start date and end
			// date are equal. A new record is not added to the table here, so two calls made
			// before a save return distinct objects.
			var ret = donneesDsn.ContexteDossier.TableCotisationEtablissement.enregistrements.FirstOrDefault(ce =>
				ce.idDcc == declCntCaisse.idId && ce.sCode == code &&
				ce.dDateDebRatt == dateDebratt && ce.dDateFinRatt == dateFinratt);
			if (ret == null)
				ret = new BRIDATOEnrCotisation_etablissement()
				{
					idDcc = declCntCaisse.idId,
					sCode = code,
					dDateDebRatt = dateDebratt,
					dDateFinRatt = dateFinratt
				};
			return ret;
		}

		private BridatoDsn.Contexte.Dossier.BRIDATOEnrLieu_travail RecupererOuCreerLieuTravail(long idLieuTrav)
		{
			// A record is matched on id alone. A new one keeps the payroll id and starts with
			// empty strings, so every field holds a value before it is overwritten.
			var ret = donneesDsn.ContexteDossier.TableLieuTravail.enregistrements.FirstOrDefault(lt => lt.idId == idLieuTrav);
			if (ret == null)
				ret = new BridatoDsn.Contexte.Dossier.BRIDATOEnrLieu_travail()
				{
					idId = idLieuTrav,
					sCode = "",
					sApe = "",
					sLibVoie = "",
					sCodePostal = "",
					sLocalite = "",
					sPays = "",
					sCodeDistrib = "",
					sCpltLoc = "",
					sServiceDistrib = "",
					sNature = "",
					sInsee = ""
				};
			return ret;
		}

		private void ChargerLieuTravail(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLieu_travail lieuTravPaie)
		{
			// Every field is overwritten from the payroll work place, e.g. the SIRET goes into
			// sCode and the city into sLocalite, so re-running refreshes an existing record.
			var lieuTrav = RecupererOuCreerLieuTravail(lieuTravPaie.idId);
			lieuTrav.sCode = lieuTravPaie.sSiret;
			lieuTrav.sApe = lieuTravPaie.sApet;
			lieuTrav.sLibVoie = lieuTravPaie.sNumLib;
			lieuTrav.sCodePostal = lieuTravPaie.sCodePostal;
			lieuTrav.sLocalite = lieuTravPaie.sVille;
			lieuTrav.sPays = lieuTravPaie.sPays;
			lieuTrav.sCodeDistrib = lieuTravPaie.sCodeDistriEtranger;
			lieuTrav.sCpltLoc = lieuTravPaie.sCpltAdresse;
			lieuTrav.sServiceDistrib = lieuTravPaie.sServiceDistri;
			lieuTrav.sNature = lieuTravPaie.sNatureJuridique;
			lieuTrav.sInsee = lieuTravPaie.sCodeInsee;
			donneesDsn.ContexteDossier.TableLieuTravail.SauvegardeEnregistrement(lieuTrav);
		}

		private void ChargerLieuxTravail()
		{
			// The work-place list is cached on first use, and every payroll work place is copied,
			// not just the ones used by a contract.
			if (enregLieu_travail == null)
				enregLieu_travail = new BRIDATOTableLieu_travail(cnx).enregistrements;
			foreach (var ltPaie in enregLieu_travail)
			{
				ChargerLieuTravail(ltPaie);
			}
		}

		private BRIDATOEnrAnciennete RecupererOuCreerAnciennete(BRIDATOEnrDeclaration_contrat declCnt, string typeAnc, BRIDATOEnrContrat contratPaie)
		{
			// Seniority is keyed on the contract declaration and the type; a new record starts
			// with id 0, value 0 and an empty unit.
			var ret = donneesDsn.ContexteDossier.TableAnciennete.enregistrements.FirstOrDefault(a =>
				a.idDc == declCnt.idId && a.sType == typeAnc);
			if (ret == null)
				ret = new BRIDATOEnrAnciennete() { idId = 0, idDc = declCnt.idId, sType = typeAnc, iValeur = 0, sUnite = "" };
			return ret;
		}

		private void ChargerAnciennete(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrContrat contratPaie)
		{
			AncienneteComplet[] ancs = null;
			// The lookup is by employee id, then by contract id; a contract with no entry loads no
			// seniority.
			if (!dicoAnciennetes[(int)declCnt.idSal].TryGetValue((int)declCnt.idCt, out ancs))
				return;
			foreach (var anc in ancs)
			{
				var a0 = RecupererOuCreerAnciennete(declCnt, anc.sType, contratPaie);
				if (anc.rSolde >= 1d)
				{
					a0.sUnite = "02";
					// A balance of 1 or more is stored whole under unit "02". Convert.ToInt32
					// rounds half to even, so 3.6 gives 4 and 2.5 gives 2.
					a0.iValeur = System.Convert.ToInt32(anc.rSolde);
				}
				else
				{
					// A balance under 1 is a fraction of the month and is converted to days (unit
					// "01") of the declared month. Example: 0.5 in a 30-day month gives 15.
					var dateDsn = DateTimeExtension.Parse(dsn.dDateMois, "yyyyMMdd");
					int nbreJourMois = DateTime.DaysInMonth(dateDsn.Value.Year, dateDsn.Value.Month);
					a0.sUnite = "01";
					a0.iValeur = System.Convert.ToInt32(anc.rSolde * nbreJourMois);
				}
				donneesDsn.ContexteDossier.TableAnciennete.SauvegardeEnregistrement(a0);
			}
		}
	}
}
