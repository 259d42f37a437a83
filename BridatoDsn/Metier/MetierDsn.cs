/*
 * Builds a DSN declaration file from the records of the file's context tables, then checks it with
 * an external control tool. GenererDsn walks the tables in the order of the norm: the sending and
 * issuer blocks (S10), the declaration (S20), the company and establishment blocks (S21), then
 * each individual with its contracts, and finally the totals (S90). Every value goes through the
 * local Ecrire, which drops empty values, so a block whose fields are all empty writes no line.
 * EcrireVersement writes each payment's blocks into the same line list. ControlerDsn generates the
 * file, parses the tool's output from ExecuterOutilControle, replaces the stored control results
 * and deletes the file; MetierAccesDonnees must be set before either public method is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Dossier.Dsn;
using BridatoDsn.Metier.Exceptions;

namespace BridatoDsn.Metier
{
	/// <summary>
	/// Génération du fichier d'une DSN (format texte de la norme : une ligne « rubrique,'valeur' » par donnée) et
	/// son contrôle par l'outil de contrôle DSN de l'installation.
	/// </summary>
	public class MetierDsn
	{
		/// <summary>Version de la norme DSN des fichiers générés (S10.G00.00.006).</summary>
		public const string VersionNorme = "P26V01";

		/// <summary>
		/// Commande de l'outil de contrôle DSN : le programme, suivi de ses arguments éventuels ; le chemin du fichier
		/// est ajouté à la fin. L'outil écrit une ligne « type;rubrique;message » par constat (type 0 = erreur
		/// bloquante, 1 = avertissement).
		/// </summary>
		public static string OutilControle { get; set; } = "dsnval";

		/// <summary>Accès aux données de la DSN et émetteur.</summary>
		public MetierPaieAccesDonnees MetierAccesDonnees { get; set; }

		/// <summary>
		/// Read through MetierAccesDonnees on every access, so the context is the one current at
		/// the time of the call.
		/// </summary>
		private ContexteDossier Contexte => this.MetierAccesDonnees.ContexteDossier;

		#region génération
		/// <summary>
		/// Écrit le fichier de la DSN dans le répertoire et retourne son nom.
		/// </summary>
		/// <param name="bReel">envoi réel (sinon fichier d'essai, S10.G00.00.005)</param>
		/// <exception cref="ErreurDsn">émetteur, entreprise ou établissement absent</exception>
		public string GenererDsn(Dsn dsn, string repertoire, bool bReel)
		{
			// Each of these lookups throws before any line is built, so a missing issuer,
			// establishment or company never leaves a partial file.
			var cabinet = this.MetierAccesDonnees.CabinetEnCours ?? throw new ErreurDsn("Émetteur de la DSN non renseigné (S10.G00.01)");
			// Matched on the establishment's own id; if ids repeat, the first record wins.
			var etab = Contexte.TableEtablissement.enregistrements.FirstOrDefault(e => e.idId == dsn.IdEtab)
				?? throw new ErreurDsn(string.Format("Établissement #{0} absent de la DSN (S21.G00.11)", dsn.IdEtab));
			// The company is the record whose idEta carries the declared establishment's id.
			var entreprise = Contexte.TableEntreprise.enregistrements.FirstOrDefault(e => e.idEta == dsn.IdEtab)
				?? throw new ErreurDsn(string.Format("Entreprise de l'établissement #{0} absente de la DSN (S21.G00.06)", dsn.IdEtab));

			// Lines are kept in memory and written in one go at the end, so an exception while
			// building leaves no file.
			var lignes = new List<string>();
			// Doubles get two decimals and a dot, e.g. 1234.5 gives "1234.50" and 0 gives "0.00".
			// Other values use invariant conversion, so an int 0 gives "0". Only null or empty
			// text is skipped, which is why callers map a zero they want omitted to null.
			void Ecrire(string rubrique, object valeur)
			{
				string texte = valeur is double d ? d.ToString("0.00", CultureInfo.InvariantCulture) : Convert.ToString(valeur, CultureInfo.InvariantCulture);
				// The line has the form rubrique,'valeur', e.g. S10.G00.00.005,'02'.
				if (!string.IsNullOrEmpty(texte))
					lignes.Add(rubrique + ",'" + texte + "'");
			}

			// S10 : envoi, émetteur, contact émetteur
			Ecrire("S10.G00.00.001", "BRIDATO Paie");
			Ecrire("S10.G00.00.002", "BRIDATO");
			// Null when the assembly has no version, and then the rubric is omitted.
			Ecrire("S10.G00.00.003", typeof(MetierDsn).Assembly.GetName().Version?.ToString());
			// 02 for a real sending, 01 for a test file.
			Ecrire("S10.G00.00.005", bReel ? "02" : "01");
			Ecrire("S10.G00.00.006", VersionNorme);
			// An empty deposit code falls back to "01".
			Ecrire("S10.G00.00.007", string.IsNullOrEmpty(dsn.Depot) ? "01" : dsn.Depot);
			Ecrire("S10.G00.00.008", "01");
			Ecrire("S10.G00.01.001", cabinet.Siren);
			Ecrire("S10.G00.01.002", cabinet.Nic);
			Ecrire("S10.G00.01.003", cabinet.Rs);
			Ecrire("S10.G00.01.004", cabinet.LibVoie);
			Ecrire("S10.G00.01.005", cabinet.CodePostal);
			Ecrire("S10.G00.01.006", cabinet.Localite);
			// "FR" becomes empty and is therefore omitted, as the issuer's country is only given
			// outside France.
			Ecrire("S10.G00.01.007", cabinet.Pays == "FR" ? "" : cabinet.Pays);
			Ecrire("S10.G00.01.008", cabinet.CodeDistrib);
			Ecrire("S10.G00.01.009", cabinet.CpltLoc);
			Ecrire("S10.G00.01.010", cabinet.ServiceDistrib);
			// Without a current collaborator, the whole S10.G00.02 contact block is left out.
			var collab = this.MetierAccesDonnees.CollaborateurEnCours;
			if (collab != null)
			{
				Ecrire("S10.G00.02.001", collab.Civilite);
				Ecrire("S10.G00.02.002", collab.NomPrenom);
				Ecrire("S10.G00.02.004", collab.Mail);
				Ecrire("S10.G00.02.005", collab.Tel);
				Ecrire("S10.G00.02.006", collab.Fax);
			}

			// S20 : déclaration, contacts, destinataires
			Ecrire("S20.G00.05.001", dsn.Nature);
			Ecrire("S20.G00.05.002", dsn.Type);
			// Always written, even "0", because the int is converted to a non-empty string.
			Ecrire("S20.G00.05.003", dsn.Fraction.ToString(CultureInfo.InvariantCulture));
			Ecrire("S20.G00.05.004", dsn.NumOrdre);
			Ecrire("S20.G00.05.005", DateNorme(dsn.DateMois));
			Ecrire("S20.G00.05.007", DateNorme(dsn.DateConst));
			Ecrire("S20.G00.05.008", dsn.Champ);
			Ecrire("S20.G00.05.009", dsn.IdMetier);
			Ecrire("S20.G00.05.010", "01");
			// Contacts follow table order; each contact writes its four rubrics one after another.
			foreach (var contact in Contexte.TableContactDsn.enregistrements.Where(c => c.idDsn == dsn.Id))
			{
				Ecrire("S20.G00.07.001", contact.sNom);
				Ecrire("S20.G00.07.002", contact.sTel);
				Ecrire("S20.G00.07.003", contact.sMail);
				Ecrire("S20.G00.07.004", contact.sType);
			}
			foreach (var destinataire in Contexte.TableDeclarationDestinataire.enregistrements.Where(d => d.idDsn == dsn.Id))
				Ecrire("S20.G00.08.001", destinataire.sCode);

			// S21 : entreprise, établissement
			var adresse = Contexte.TableEtablissementAdresse.enregistrements
				.Where(a => a.idEta == etab.idId && string.CompareOrdinal(a.dDateDeb, dsn.DateMois) <= 0)
				.OrderByDescending(a => a.dDateDeb).FirstOrDefault();
			// The address used just above is the latest one whose start is not after DateMois.
			// Ordinal comparison of yyyyMMdd strings follows the calendar: with starts 20230101
			// and 20240601 and DateMois 20240501, the 20230101 address is kept. The period must
			// match the month exactly; with none, the headcount is omitted.
			var periode = Contexte.TableEtablissementPeriode.enregistrements.FirstOrDefault(p => p.idEta == etab.idId && p.dDateMois == dsn.DateMois);
			// S21.G00.06 and S21.G00.11 reuse the same NIC, APE and address.
			Ecrire("S21.G00.06.001", entreprise.sSiren);
			Ecrire("S21.G00.06.002", etab.sNic);
			Ecrire("S21.G00.06.003", etab.sApe);
			Ecrire("S21.G00.06.004", adresse?.sLibVoie);
			Ecrire("S21.G00.06.005", adresse?.sCodePostal);
			Ecrire("S21.G00.06.006", adresse?.sLocalite);
			Ecrire("S21.G00.11.001", etab.sNic);
			Ecrire("S21.G00.11.002", etab.sApe);
			Ecrire("S21.G00.11.003", adresse?.sLibVoie);
			Ecrire("S21.G00.11.004", adresse?.sCodePostal);
			Ecrire("S21.G00.11.005", adresse?.sLocalite);
			Ecrire("S21.G00.11.008", periode?.iEffectif.ToString(CultureInfo.InvariantCulture));
			Ecrire("S21.G00.11.017", etab.sNatureJur);
			// S21.G00.82/44/85 : cotisations établissement, assujettissements fiscaux, lieux de travail des contrats
			var caissesDsn = Contexte.TableDeclarationCaisse.enregistrements.Where(c => c.idDsn == dsn.Id).Select(c => c.idId).ToList();
			// Keeps establishment contributions whose contract-fund row (idDcc) belongs to one of
			// this DSN's funds, collected just above as ids.
			foreach (var cotisEtab in Contexte.TableCotisationEtablissement.enregistrements.Where(ce => Contexte.TableDeclarationContratCaisse.enregistrements.Any(dcc => dcc.idId == ce.idDcc && caissesDsn.Contains(dcc.idDc))).OrderBy(ce => ce.idId))
			{
				// The amount is a double, so it is written even when zero.
				Ecrire("S21.G00.82.001", cotisEtab.rMontantCalc);
				Ecrire("S21.G00.82.002", cotisEtab.sCode);
				Ecrire("S21.G00.82.003", DateNorme(cotisEtab.dDateDebRatt));
				Ecrire("S21.G00.82.004", DateNorme(cotisEtab.dDateFinRatt));
			}
			foreach (var assujFiscal in Contexte.TableAssujettissementFiscal.enregistrements.Where(af => af.idDsn == dsn.Id).OrderBy(af => af.idId))
			{
				Ecrire("S21.G00.44.001", assujFiscal.sCode);
				// The cast to object gives both branches a common type, so a zero amount becomes
				// null and is omitted.
				Ecrire("S21.G00.44.002", assujFiscal.rMontantCalc == 0 ? null : (object)assujFiscal.rMontantCalc);
				Ecrire("S21.G00.44.003", assujFiscal.iMillesime == 0 ? null : assujFiscal.iMillesime.ToString(CultureInfo.InvariantCulture));
				Ecrire("S21.G00.44.004", assujFiscal.sMotifNonAssuj);
			}
			// Work places referenced by this DSN's contracts; iterating the place table writes
			// each place once, even when several contracts share it.
			var lieuxDsn = Contexte.TableDeclarationContrat.enregistrements.Where(c => c.idDsn == dsn.Id).Select(c => c.idLt).ToList();
			foreach (var lieu in Contexte.TableLieuTravail.enregistrements.Where(lt => lieuxDsn.Contains(lt.idId)).OrderBy(lt => lt.idId))
			{
				Ecrire("S21.G00.85.001", lieu.sSiret);
				Ecrire("S21.G00.85.002", lieu.sApet);
				Ecrire("S21.G00.85.003", lieu.sNumLib);
				Ecrire("S21.G00.85.004", lieu.sCodePostal);
				Ecrire("S21.G00.85.005", lieu.sVille);
				Ecrire("S21.G00.85.006", lieu.sPays);
				Ecrire("S21.G00.85.007", lieu.sCodeDistriEtranger);
				Ecrire("S21.G00.85.008", lieu.sCpltAdresse);
				Ecrire("S21.G00.85.009", lieu.sServiceDistri);
				Ecrire("S21.G00.85.010", lieu.sNatureJuridique);
				Ecrire("S21.G00.85.011", lieu.sCodeInsee);
			}

			// S21.G00.15 : adhésions prévoyance, les contrats des organismes complémentaires (types 09, 29 à 32)
			var adhesionsPrev = Contexte.TableDeclarationContratCaisse.enregistrements
				.Join(Contexte.TableDeclarationCaisse.enregistrements.Where(dc => dc.idDsn == dsn.Id && new[] { "09", "29", "30", "31", "32" }.Contains(dc.sType)),
					dcc => dcc.idDc, dc => dc.idId, (dcc, dc) => (dcc, dc)).OrderBy(a => a.dcc.idId).ToList();
			// Joins each contract-fund row to this DSN's funds of types 09 and 29 to 32, ordered
			// by the contract-fund id, and writes one S21.G00.15 per row. The same list is reused
			// later to select the S21.G00.70 affiliations.
			foreach (var (adhesion, caisse) in adhesionsPrev)
			{
				Ecrire("S21.G00.15.001", adhesion.sReference);
				Ecrire("S21.G00.15.002", caisse.sOpsId);
				Ecrire("S21.G00.15.003", caisse.sDelegataire);
				Ecrire("S21.G00.15.004", adhesion.sPersonnelCouvert);
				Ecrire("S21.G00.15.005", adhesion.sIdTech);
			}

			// S21.G00.20/22/23 : versements aux organismes, bordereaux et cotisations agrégées
			foreach (var caisse in Contexte.TableDeclarationCaisse.enregistrements.Where(c => c.idDsn == dsn.Id))
			{
				// Each fund gathers the bordereaux of all its contract-fund rows.
				var bordereaux = Contexte.TableDeclarationContratCaisse.enregistrements.Where(dcc => dcc.idDc == caisse.idId)
					.SelectMany(dcc => Contexte.TableBordereauCotisation.enregistrements.Where(b => b.idDcc == dcc.idId)).ToList();
				// ToDictionary needs distinct bordereau ids and throws on a duplicate.
				var cotisations = bordereaux.ToDictionary(b => b.idId, b => Contexte.TableCotisationAgregee.enregistrements.Where(c => c.idBc == b.idId).ToList());
				Ecrire("S21.G00.20.001", caisse.sOpsId);
				// The fund's payment is the sum of all its aggregated contributions: for
				// bordereaux totalling 100.5 and 20 it writes "120.50", and "0.00" when there are
				// none.
				Ecrire("S21.G00.20.005", cotisations.Values.SelectMany(c => c).Sum(c => c.rCotMontantCalc));
				Ecrire("S21.G00.20.010", "05");
				foreach (var bordereau in bordereaux)
				{
					Ecrire("S21.G00.22.001", caisse.sOpsId);
					Ecrire("S21.G00.22.003", DateNorme(bordereau.dDateDebRatt));
					Ecrire("S21.G00.22.004", DateNorme(bordereau.dDateFinRatt));
					// The same sums, one per bordereau.
					Ecrire("S21.G00.22.005", cotisations[bordereau.idId].Sum(c => c.rCotMontantCalc));
					foreach (var cotisation in cotisations[bordereau.idId])
					{
						Ecrire("S21.G00.23.001", cotisation.sCode);
						Ecrire("S21.G00.23.002", cotisation.sAssQual);
						// A zero rate is omitted, while the amounts below are always written.
						Ecrire("S21.G00.23.003", cotisation.rTauxDecl == 0 ? null : (object)cotisation.rTauxDecl);
						Ecrire("S21.G00.23.004", cotisation.rAssMontantCalc);
						Ecrire("S21.G00.23.005", cotisation.rCotMontantCalc);
						Ecrire("S21.G00.23.006", cotisation.sInsee);
					}
				}
			}

			// S21.G00.30 et suivants : individus, contrats, versements
			foreach (var salarie in Contexte.TableDeclarationSalarie.enregistrements.Where(s => s.idDsn == dsn.Id).OrderBy(s => s.idId))
			{
				// Individuals are ordered by id; all of an individual's blocks follow its
				// S21.G00.30 before the next individual starts.
				Ecrire("S21.G00.30.001", salarie.sNir);
				Ecrire("S21.G00.30.002", salarie.sNomFam);
				Ecrire("S21.G00.30.003", salarie.sNomUsage);
				Ecrire("S21.G00.30.004", salarie.sPrenom);
				Ecrire("S21.G00.30.005", salarie.sCivilite);
				Ecrire("S21.G00.30.006", DateNorme(salarie.dNaissance));
				Ecrire("S21.G00.30.007", salarie.sNaissanceLieu);
				Ecrire("S21.G00.30.008", salarie.sLibVoie);
				Ecrire("S21.G00.30.009", salarie.sCodePostal);
				Ecrire("S21.G00.30.010", salarie.sLocalite);
				Ecrire("S21.G00.30.011", salarie.sPays);
				Ecrire("S21.G00.30.014", salarie.sNaissanceDep);
				Ecrire("S21.G00.30.015", salarie.sNaissancePays);
				Ecrire("S21.G00.30.019", salarie.sCode);
				Ecrire("S21.G00.30.020", salarie.sNtt);
				// Identity changes are matched on the individual's idSal within this DSN.
				foreach (var modif in Contexte.TableDeclarationModifSalarie.enregistrements.Where(m => m.idDsn == dsn.Id && m.idSal == salarie.idSal).OrderBy(m => m.idId))
				{
					Ecrire("S21.G00.31.001", DateNorme(modif.dDateModif));
					Ecrire("S21.G00.31.008", modif.sNir);
					Ecrire("S21.G00.31.009", modif.sNomFam);
					Ecrire("S21.G00.31.010", modif.sPrenom);
					Ecrire("S21.G00.31.011", DateNorme(modif.dNaissance));
				}
				// Loaded once and reused by the pénibilité loop and the contract loop.
				var contratsSalarie = Contexte.TableDeclarationContrat.enregistrements.Where(c => c.idDsn == dsn.Id && c.idSal == salarie.idSal).OrderBy(c => c.idId).ToList();
				// S21.G00.34 : la pénibilité de chacun des contrats du salarié, sous l'individu (après les S21.G00.31, avant les S21.G00.40)
				foreach (var contrat in contratsSalarie)
					foreach (var penibilite in Contexte.TablePenibilite.enregistrements.Where(p => p.idDc == contrat.idId).OrderBy(p => p.idId))
					{
						Ecrire("S21.G00.34.001", penibilite.sFacteur);
						Ecrire("S21.G00.34.002", contrat.sNumero);
						// The year is an int, so it is always written.
						Ecrire("S21.G00.34.003", penibilite.iAnneeRatt.ToString(CultureInfo.InvariantCulture));
					}
				// Holds the ids of the stoppages already written for this individual. Add runs
				// inside the filter, so the first contract takes every stoppage of the individual
				// and later contracts find none; an individual without contracts writes none.
				var arretsEcrits = new HashSet<long>();
				foreach (var contrat in contratsSalarie)
				{
					Ecrire("S21.G00.40.001", DateNorme(contrat.dDateDeb));
					Ecrire("S21.G00.40.002", contrat.sStatutConv);
					Ecrire("S21.G00.40.003", contrat.sStatutAgirc);
					Ecrire("S21.G00.40.004", contrat.sPcs);
					Ecrire("S21.G00.40.005", contrat.sComplPcs);
					Ecrire("S21.G00.40.006", contrat.sEmploi);
					Ecrire("S21.G00.40.007", contrat.sNature);
					Ecrire("S21.G00.40.009", contrat.sNumero);
					Ecrire("S21.G00.40.011", contrat.sUniteTpsTvl);
					// Both working times are doubles, so they are written even when zero.
					Ecrire("S21.G00.40.012", contrat.rTpsTvlRef);
					Ecrire("S21.G00.40.013", contrat.rTpsTvl);
					Ecrire("S21.G00.40.014", contrat.sModalite);
					Ecrire("S21.G00.40.017", contrat.sConvColl);
					Ecrire("S21.G00.40.018", contrat.sRegMaladie);
					// The contract's work-place SIRET is looked up by idLt; with no matching
					// place, the rubric is omitted.
					Ecrire("S21.G00.40.019", Contexte.TableLieuTravail.enregistrements.FirstOrDefault(lt => lt.idId == contrat.idLt)?.sSiret);
					Ecrire("S21.G00.40.020", contrat.sRegVieillesse);
					Ecrire("S21.G00.40.021", contrat.sMotifRecours);
					Ecrire("S21.G00.40.040", contrat.sAtRisque);
					// A zero work-accident rate is omitted.
					Ecrire("S21.G00.40.043", contrat.rAtTaux == 0 ? null : (object)contrat.rAtTaux);
					// S21.G00.41 : les anciennes valeurs du contrat, par date de modification
					foreach (var modifs in Contexte.TableDeclarationModifContrat.enregistrements.Where(m => m.idDc == contrat.idId).GroupBy(m => m.dDateModif))
					{
						// Rows are grouped by modification date, with groups in order of first
						// appearance. Each group writes its date, then the old values under the
						// rubric stored on each row, sorted ordinally, so S21.G00.41.004 comes
						// before S21.G00.41.012.
						Ecrire("S21.G00.41.001", DateNorme(modifs.Key));
						foreach (var modif in modifs.OrderBy(m => m.sRubrique, StringComparer.Ordinal))
							Ecrire(modif.sRubrique, modif.sAncienneValeur);
					}
					// S21.G00.60 : les arrêts de travail du salarié, sous son premier contrat, avec leur temps partiel thérapeutique (S21.G00.61)
					foreach (var arret in Contexte.TableDeclarationArretTravail.enregistrements.Where(a => a.idDsn == dsn.Id && a.idSal == salarie.idSal && arretsEcrits.Add(a.idId)).OrderBy(a => a.idId))
					{
						// Without a matching bank record, the IBAN and BIC are omitted.
						var banque = Contexte.TableBanque.enregistrements.FirstOrDefault(b => b.idId == arret.idBqe);
						Ecrire("S21.G00.60.001", arret.sMotifDeb);
						Ecrire("S21.G00.60.002", DateNorme(arret.dDateDjtp));
						Ecrire("S21.G00.60.003", DateNorme(arret.dDateFinPrev));
						// "01" when subrogated; otherwise omitted.
						Ecrire("S21.G00.60.004", arret.bSubrogation ? "01" : null);
						Ecrire("S21.G00.60.005", DateNorme(arret.dDateDebSub));
						Ecrire("S21.G00.60.006", DateNorme(arret.dDateFinSub));
						Ecrire("S21.G00.60.007", banque?.sIban);
						Ecrire("S21.G00.60.008", banque?.sBic);
						Ecrire("S21.G00.60.010", DateNorme(arret.dDateFin));
						Ecrire("S21.G00.60.011", arret.sMotifFin);
						Ecrire("S21.G00.60.012", DateNorme(arret.dDateAccident));
						Ecrire("S21.G00.60.600", arret.sSiretCent);
						foreach (var tpt in Contexte.TableTempsPartielThera.enregistrements.Where(t => t.idDat == arret.idId).OrderBy(t => t.idId))
						{
							Ecrire("S21.G00.61.001", DateNorme(tpt.dDateDeb));
							Ecrire("S21.G00.61.002", DateNorme(tpt.dDateFin));
							// A keyed-in amount overrides the calculated one whenever it is not
							// null.
							Ecrire("S21.G00.61.003", tpt.rMontantSaisi ?? tpt.rMontantCalc);
						}
					}
					// The end-of-contract block is written only when a termination reason is set.
					if (!string.IsNullOrEmpty(contrat.sMotifRupture))
					{
						Ecrire("S21.G00.62.001", DateNorme(contrat.dDateFin));
						Ecrire("S21.G00.62.002", contrat.sMotifRupture);
						Ecrire("S21.G00.62.003", DateNorme(contrat.dDateNotifRupture));
						Ecrire("S21.G00.62.004", DateNorme(contrat.dDateSignRupture));
						Ecrire("S21.G00.62.005", DateNorme(contrat.dDateEngLicenc));
						Ecrire("S21.G00.62.006", DateNorme(contrat.dDateDjtp));
						Ecrire("S21.G00.62.008", contrat.bTransaction ? "01" : null);
						// Each zero figure in this block is omitted.
						Ecrire("S21.G00.62.010", contrat.rNbMoisCsp == 0 ? null : (object)contrat.rNbMoisCsp);
						Ecrire("S21.G00.62.011", contrat.rIndemnPreavis == 0 ? null : (object)contrat.rIndemnPreavis);
						Ecrire("S21.G00.62.014", contrat.sStatutPart);
						Ecrire("S21.G00.62.015", contrat.sMaintienAffiliation);
						Ecrire("S21.G00.62.016", contrat.sModaliteFinUsage);
						Ecrire("S21.G00.62.017", contrat.rNbMoisPreavis == 0 ? null : (object)contrat.rNbMoisPreavis);
						Ecrire("S21.G00.62.018", contrat.rSoldeCongesAcqNonPris == 0 ? null : (object)contrat.rSoldeCongesAcqNonPris);
						// A value shorter than 8 characters passes through DateNorme unchanged, so
						// "202405" stays "202405".
						Ecrire("S21.G00.62.019", DateNorme(contrat.sMoisDsnDerElemsDeclFctu));
						Ecrire("S21.G00.62.020", contrat.sRefusPropositionCdi);
					}
					// S21.G00.65 : les autres suspensions du contrat
					foreach (var suspension in Contexte.TableDeclarationSuspensionTravail.enregistrements.Where(s => s.idDsn == dsn.Id && s.idCt == contrat.idCt).OrderBy(s => s.idId))
					{
						// Suspensions are matched on the contract key idCt, not on the
						// declared-contract id.
						Ecrire("S21.G00.65.001", suspension.sMotif);
						Ecrire("S21.G00.65.002", DateNorme(suspension.dDateDeb));
						Ecrire("S21.G00.65.003", DateNorme(suspension.dDateFin));
						Ecrire("S21.G00.65.004", suspension.rNbJoususFrac == 0 ? null : (object)suspension.rNbJoususFrac);
					}
					// S21.G00.70 : affiliations prévoyance du contrat aux adhésions S21.G00.15 (pas les RUAA des caisses de retraite)
					foreach (var (affiliation, adhesion) in Contexte.TableAffiliationPrev.enregistrements.Where(a => a.idDc == contrat.idId).OrderBy(a => a.idId)
						.Join(adhesionsPrev, a => a.idDcc, a => a.dcc.idId, (a, adh) => (a, adh.dcc)))
					{
						// Only affiliations whose idDcc matches an S21.G00.15 adhesion are
						// written; rows joined to other funds are dropped. The counts are ints and
						// are written even when 0, and S21.G00.70.013 repeats the adhesion's
						// S21.G00.15.005 identifier.
						Ecrire("S21.G00.70.004", affiliation.sOption);
						Ecrire("S21.G00.70.005", affiliation.sPopulation);
						Ecrire("S21.G00.70.007", affiliation.iNbEnfant);
						Ecrire("S21.G00.70.008", affiliation.iNbAdAdulte);
						Ecrire("S21.G00.70.009", affiliation.iNbAd);
						Ecrire("S21.G00.70.010", affiliation.iNbAdAutre);
						Ecrire("S21.G00.70.011", affiliation.iNbAdEnfant);
						Ecrire("S21.G00.70.012", affiliation.sIdTech);
						Ecrire("S21.G00.70.013", adhesion.sIdTech);
						Ecrire("S21.G00.70.014", DateNorme(affiliation.dDateDeb));
						Ecrire("S21.G00.70.015", DateNorme(affiliation.dDateFin));
					}
					// Payments are matched on idCt and ordered by payment number; the local Ecrire
					// is passed as a delegate so their lines land in the same list.
					foreach (var versement in Contexte.TableVersement.enregistrements.Where(v => v.idDsn == dsn.Id && v.idCt == contrat.idCt).OrderBy(v => v.iNumero))
						EcrireVersement(versement, contrat, Ecrire);
					foreach (var anciennete in Contexte.TableAnciennete.enregistrements.Where(a => a.idDc == contrat.idId).OrderBy(a => a.idId))
					{
						Ecrire("S21.G00.86.001", anciennete.sType);
						Ecrire("S21.G00.86.002", anciennete.sUnite);
						// Always written, even when 0.
						Ecrire("S21.G00.86.003", anciennete.iValeur.ToString(CultureInfo.InvariantCulture));
						Ecrire("S21.G00.86.005", contrat.sNumero);
					}
				}
			}

			// S90 : totaux (les deux lignes S90 comptent)
			Ecrire("S90.G00.90.001", (lignes.Count + 2).ToString(CultureInfo.InvariantCulture));
			// The count on the line above includes both S90 lines: with 500 lines before it, it
			// writes "502".
			Ecrire("S90.G00.90.002", "1");

			// Built from SIREN, NIC, the first six characters of DateMois and the DSN id: SIREN
			// 123456789, NIC 00012, DateMois 20240501 and id 42 give
			// DSN_12345678900012_202405_42.dsn. A short month is padded with spaces, and a null
			// one becomes six spaces.
			string nomFichier = string.Format("DSN_{0}{1}_{2}_{3}.dsn", entreprise.sSiren, etab.sNic, (dsn.DateMois ?? "").PadRight(6).Substring(0, 6), dsn.Id);
			// Overwrites a file of the same name; only the name is returned, so callers combine it
			// with the folder.
			File.WriteAllLines(Path.Combine(repertoire, nomFichier), lignes, Encoding.Latin1);
			return nomFichier;
		}

		/// <summary>
		/// Writes one payment's S21.G00.50 block and its child blocks; the contract supplies the
		/// number repeated in S21.G00.51 and S21.G00.52.
		/// </summary>
		private void EcrireVersement(BRIDATOEnrVersement versement, BRIDATOEnrDeclaration_contrat contrat, Action<string, object> Ecrire)
		{
			Ecrire("S21.G00.50.001", DateNorme(versement.dDate));
			// The net amounts, rate and withholding amounts are doubles, so they are written even
			// when zero.
			Ecrire("S21.G00.50.002", versement.rNetFiscalCalc);
			Ecrire("S21.G00.50.003", versement.iNumero.ToString(CultureInfo.InvariantCulture));
			Ecrire("S21.G00.50.004", versement.rNetVerseCalc);
			Ecrire("S21.G00.50.006", versement.rTauxPas);
			Ecrire("S21.G00.50.007", versement.sTypeTauxPas);
			Ecrire("S21.G00.50.008", versement.sIdTauxPas);
			Ecrire("S21.G00.50.009", versement.rMttPas);
			Ecrire("S21.G00.50.013", versement.rMttSoumisPasCalc);
			// Each remuneration is followed by its S21.G00.53 activities; the bonus, gross income,
			// withholding adjustment, net income and base blocks then follow in loop order.
			foreach (var remuneration in Contexte.TableRemuneration.enregistrements.Where(r => r.idVer == versement.idId).OrderBy(r => r.idId))
			{
				Ecrire("S21.G00.51.001", DateNorme(remuneration.dDateDeb));
				Ecrire("S21.G00.51.002", DateNorme(remuneration.dDateFin));
				Ecrire("S21.G00.51.010", contrat.sNumero);
				Ecrire("S21.G00.51.011", remuneration.sType);
				// A zero overtime count is omitted.
				Ecrire("S21.G00.51.012", remuneration.rHSuppCalc == 0 ? null : (object)remuneration.rHSuppCalc);
				Ecrire("S21.G00.51.013", remuneration.rMontantCalc);
				foreach (var activite in Contexte.TableActivite.enregistrements.Where(a => a.idRem == remuneration.idId).OrderBy(a => a.idId))
				{
					Ecrire("S21.G00.53.001", activite.sType);
					Ecrire("S21.G00.53.002", activite.rMesureCalc);
					Ecrire("S21.G00.53.003", activite.sUnite);
				}
			}
			foreach (var prime in Contexte.TablePrime.enregistrements.Where(p => p.idVer == versement.idId).OrderBy(p => p.idId))
			{
				Ecrire("S21.G00.52.001", prime.sType);
				Ecrire("S21.G00.52.002", prime.rMontantCalc);
				Ecrire("S21.G00.52.003", DateNorme(prime.dDateDebRatt));
				Ecrire("S21.G00.52.004", DateNorme(prime.dDateFinRatt));
				Ecrire("S21.G00.52.006", contrat.sNumero);
			}
			foreach (var revenu in Contexte.TableRevenuBrut.enregistrements.Where(r => r.idVer == versement.idId).OrderBy(r => r.idId))
			{
				Ecrire("S21.G00.54.001", revenu.sType);
				Ecrire("S21.G00.54.002", revenu.rMontantCalc);
				Ecrire("S21.G00.54.003", DateNorme(revenu.dDateDebRatt));
				Ecrire("S21.G00.54.004", DateNorme(revenu.dDateFinRatt));
			}
			foreach (var regulPas in Contexte.TableRegularisationPas.enregistrements.Where(r => r.idVer == versement.idId).OrderBy(r => r.idId))
			{
				Ecrire("S21.G00.56.001", DateNorme(regulPas.sDateMois));
				Ecrire("S21.G00.56.002", regulPas.sType);
				Ecrire("S21.G00.56.003", regulPas.rNetFiscalEcart);
				// Each zero figure of the adjustment is omitted; the net fiscal gap and the amount
				// are always written.
				Ecrire("S21.G00.56.004", regulPas.rTauxEcart == 0 ? null : (object)regulPas.rTauxEcart);
				Ecrire("S21.G00.56.005", regulPas.rTauxErreur == 0 ? null : (object)regulPas.rTauxErreur);
				Ecrire("S21.G00.56.006", regulPas.rMtt);
				Ecrire("S21.G00.56.007", regulPas.rMttSoumisPas == 0 ? null : (object)regulPas.rMttSoumisPas);
				Ecrire("S21.G00.56.008", regulPas.rMttSoumisPasErr == 0 ? null : (object)regulPas.rMttSoumisPasErr);
			}
			foreach (var net in Contexte.TableEltRevenuNet.enregistrements.Where(n => n.idVer == versement.idId).OrderBy(n => n.idId))
			{
				Ecrire("S21.G00.58.001", DateNorme(net.dDateDeb));
				Ecrire("S21.G00.58.002", DateNorme(net.dDateFin));
				Ecrire("S21.G00.58.003", net.sType);
				Ecrire("S21.G00.58.004", net.rMttCalc);
			}
			foreach (var baseAssuj in Contexte.TableBaseAssujettie.enregistrements.Where(b => b.idVer == versement.idId).OrderBy(b => b.idId))
			{
				Ecrire("S21.G00.78.001", baseAssuj.sCode);
				Ecrire("S21.G00.78.002", DateNorme(baseAssuj.dDateDebRatt));
				Ecrire("S21.G00.78.003", DateNorme(baseAssuj.dDateFinRatt));
				// Here too, a keyed-in amount overrides the calculated one when set.
				Ecrire("S21.G00.78.004", baseAssuj.rMontantSaisi ?? baseAssuj.rMontantCalc);
				foreach (var composant in Contexte.TableCpltBaseAssujettie.enregistrements.Where(c => c.idBa == baseAssuj.idId).OrderBy(c => c.idId))
				{
					Ecrire("S21.G00.79.001", composant.sType);
					Ecrire("S21.G00.79.004", composant.rMontantSaisi ?? composant.rMontantCalc);
				}
				foreach (var cotisation in Contexte.TableCotisationProportionnelle.enregistrements.Where(c => c.idBa == baseAssuj.idId).OrderBy(c => c.idId))
				{
					// The fund is reached through the contract-fund row; if either is missing,
					// S21.G00.81.002 is omitted.
					var contratCaisse = Contexte.TableDeclarationContratCaisse.enregistrements.FirstOrDefault(dcc => dcc.idId == cotisation.idDcc);
					var caisse = contratCaisse == null ? null : Contexte.TableDeclarationCaisse.enregistrements.FirstOrDefault(dc => dc.idId == contratCaisse.idDc);
					Ecrire("S21.G00.81.001", cotisation.sCode);
					Ecrire("S21.G00.81.002", caisse?.sOpsId);
					Ecrire("S21.G00.81.003", cotisation.rAssMontantSaisi ?? cotisation.rAssMontantCalc);
					Ecrire("S21.G00.81.004", cotisation.rCotMontantSaisi ?? cotisation.rCotMontantCalc);
					Ecrire("S21.G00.81.005", cotisation.sInsee);
					// A zero calculated rate is omitted.
					Ecrire("S21.G00.81.007", cotisation.rTauxCalc == 0 ? null : (object)cotisation.rTauxCalc);
				}
			}
		}

		/// <summary>
		/// Date yyyyMMdd des tables vers la date de la norme (JJMMAAAA) ; vide reste vide.
		/// </summary>
		private static string DateNorme(string date)
		{
			// Null, empty or shorter values are returned as they are. Otherwise only the first 8
			// characters are used, so "20240531" becomes "31052024".
			if (string.IsNullOrEmpty(date) || date.Length < 8)
				return date;
			return date.Substring(6, 2) + date.Substring(4, 2) + date.Substring(0, 4);
		}
		#endregion

		#region contrôle
		/// <summary>
		/// Génère le fichier de la DSN dans le répertoire, le passe à l'outil de contrôle DSN et note chaque constat
		/// dans les résultats du contrôle de la DSN (ceux d'un contrôle précédent sont remplacés).
		/// </summary>
		/// <param name="bReel">envoi réel (sinon fichier d'essai)</param>
		public void ControlerDsn(long idDsn, string repertoire, bool bReel)
		{
			// When the record is not loaded, the whole table is reloaded; Single then throws if
			// the id is absent or repeated.
			var enrDsn = Contexte.TableDsn.enregistrements.FirstOrDefault(d => d.idId == idDsn);
			if (enrDsn == null)
			{
				Contexte.TableDsn.recupAll();
				enrDsn = Contexte.TableDsn.enregistrements.Single(d => d.idId == idDsn);
			}
			// Generation errors happen before the try, so there is no file to delete yet.
			string fichier = Path.Combine(repertoire, GenererDsn(BRIDATOTableDsn.EnrToEntite(enrDsn), repertoire, bReel));
			try
			{
				// Results are parsed before the table is touched, so a failing tool leaves the
				// previous results in place.
				var resultats = new List<BRIDATOEnrResultat_ctrl>();
				foreach (string ligne in ExecuterOutilControle(fichier))
				{
					// Splitting into at most 3 parts keeps semicolons inside the message:
					// "0;S21.G00.30.001;NIR; longueur" gives the message "NIR; longueur". Lines
					// with fewer parts or a non-numeric type are skipped.
					string[] parties = ligne.Split(';', 3);
					if (parties.Length < 3 || !int.TryParse(parties[0], out int typeMsg))
						continue;
					resultats.Add(new BRIDATOEnrResultat_ctrl { idDsn = idDsn, iTypeMsg = typeMsg, sRubrique = parties[1], sMessage = parties[2] });
				}
				var tableResultats = Contexte.TableResultatCtrl;
				// The old results of this DSN are deleted before the new ones are saved, and the
				// table is then reloaded.
				tableResultats.DeleteEnregistrements(tableResultats.enregistrements.Where(r => r.idDsn == idDsn).ToArray());
				tableResultats.SauvegardeEnregistrements(resultats.ToArray());
				tableResultats.recupAll();
			}
			finally
			{
				// The file is removed whether the control succeeds or throws.
				File.Delete(fichier);
			}
		}

		private static IEnumerable<string> ExecuterOutilControle(string fichier)
		{
			// The command is split at its first space: "dsnval -v" starts dsnval with the
			// arguments -v "path". A program path therefore cannot contain a space.
			string commande = OutilControle.Trim();
			int espace = commande.IndexOf(' ');
			var info = new ProcessStartInfo
			{
				FileName = espace < 0 ? commande : commande.Substring(0, espace),
				Arguments = (espace < 0 ? "" : commande.Substring(espace + 1) + " ") + "\"" + fichier + "\"",
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				UseShellExecute = false
			};
			using (var process = Process.Start(info))
			{
				// Both streams are read to the end before waiting for the process to exit.
				string sortie = process.StandardOutput.ReadToEnd();
				string erreur = process.StandardError.ReadToEnd();
				process.WaitForExit();
				// Exit codes 0 and 1 are accepted; a higher code throws with the tool's error
				// output.
				if (process.ExitCode > 1)
					throw new ErreurDsn("Échec de l'outil de contrôle DSN : " + erreur.Trim());
				// Trimming each entry removes a trailing carriage return, and blank lines are
				// dropped.
				return sortie.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			}
		}
		#endregion
	}
}
