/*
 * Builds the URSSAF contribution slips (bordereaux) and their aggregated contribution lines for a
 * DSN, and loads employee, contract and penibilite declaration records into the DSN dossier
 * context. Each declaration record is found in the in-memory context by DSN id and employee or
 * contract id, or created with id 0. It is then filled from payroll data and saved, and the saved
 * copy, which carries the stored id, is what callers continue with. After an employee declaration
 * is saved, it is compared with that employee's previous declaration so identity changes can be
 * recorded. The penibilite and working-hours tables are read once and kept in fields for later
 * calls.
 */
using Bridato.UtilsDivers;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Calcul.Dossier.Bordereaux;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.SQL;
using BRIDATO.Util;
using BridatoDsn.Contexte.Commun;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Entites.Dossier;
using BridatoDsn.Metier;
using BridatoSqlExtension;
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
#pragma warning disable format
    public sealed partial class CalculDsn : TraitementDsn
    {
        private void AlimenterBordereauCotisations(BRIDATOEnrDsn dsn, IEnumerable<BRIDATOEnrContrat> listeContratsPaie, Periode periodeCalcul, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etab)
        {
            // Slips are only produced for the NatureDsn.CHAINE nature; any other nature writes
            // nothing.
            if (dsn.sNature != NatureDsn.CHAINE.EnChaine())
            {
                return;
            }

            // Contracts whose sRisqueRegimeMal is "300" are left out of every calculation below,
            // including the bulletin file and the extra 995 line.
            List<BRIDATOEnrContrat> listeContratsPaieNonMc = listeContratsPaie
                                                .Where(c => c.sRisqueRegimeMal != "300")
                                                .ToList();

            // With no remaining contracts, Regularisation_Re_calcul and Rectificative DSNs still
            // continue, so the period-wide slip at the end of the method is written for them.
            if (listeContratsPaieNonMc.Count == 0 && dsn.sType.ToTypeDsn() != TypeDsn.Regularisation_Re_calcul && dsn.sType.ToTypeDsn() != TypeDsn.Rectificative)
            {
                return;
            }
            try
            {
                // Only URSSAF caisse declarations of this DSN are kept, and their contract-caisse
                // rows are then loaded by those caisse ids.
                List<BRIDATOEnrDeclaration_caisse> listeEnrDeclsCaisse = (new BRIDATOTableDeclaration_caisse(cnxDsn).SelectEnrsParDsnId(dsn.idId))
                                                   .Where(c => c.sType == TypeCaisse.URSSAF.EnChaine())
                                                   .ToList();
                List<BRIDATOEnrDeclaration_contrat_caisse> lEnrsDeclCtCsApres = new BRIDATOTableDeclaration_contrat_caisse(cnxDsn)
                                                                    .SelectEnrsParDeclarationCaisseId(listeEnrDeclsCaisse.Select(c => c.idId))
                                                                    .ToList();

                // Without an URSSAF contract-caisse row there is nothing to attach a slip to, so
                // the method ends without writing.
                if (lEnrsDeclCtCsApres == null
                    || lEnrsDeclCtCsApres.Count == 0)
                {
                    return;
                }
                // More than one row is rejected. The exception is caught by the handler below,
                // traced and replaced by the generic bordereau error.
                if (lEnrsDeclCtCsApres.Count() > 1)
                {
                    throw new Exception("Plusieurs caisses URSSAF dans la même déclaration");
                }

                // Every slip written below is linked to this single row through idDcc.
                BRIDATOEnrDeclaration_contrat_caisse enrDeclCtUrssaf = lEnrsDeclCtCsApres.First();
                BRIDATOTableBordereau_cotisation tableBordereau = new BRIDATOTableBordereau_cotisation(cnxDsn);
                BRIDATOTableCotisation_agregee tableCotiesAgregees = new BRIDATOTableCotisation_agregee(cnxDsn);

                // Walks a copy of the pairs so entries can be reassigned during the loop. Each
                // association that points at the URSSAF row and is not yet flagged gets Item3 set
                // to true, and the updated value is written back under the same key.
                foreach (var paire in this.dicoIdsAdhPaieToDeclCntCaisse.ToList())
                {
                    var association = paire.Value;

                    if (association.Item1 != enrDeclCtUrssaf.idId || association.Item3)
                    {
                        continue;
                    }
                    association.Item3 = true;
                    this.dicoIdsAdhPaieToDeclCntCaisse[paire.Key] = association;
                }

                // The IABordereau instance is disposed when the block ends, after all groups and
                // the period-wide slip are processed.
                using (IABordereau iaBordereau = new IABordereau(cnxDia))
                {
                    FichierBulletin fichierCalcul = FichierBulletin.CreerFichierBulletinBordereaux(cnx, listeContratsPaieNonMc, periodeCalcul);
                    // The reference row is the annual headcount record returned for 0 whose
                    // sDateAnnee equals the year of the period start.
                    BRIDATOEnrEffectif_annuel? effectifRef = new BRIDATOTableEffectif_annuel(cnx)
                                                            .RecupererParEtablissement(0)
                                                            .Where(ea => ea.sDateAnnee == periodeCalcul.Debut.Value.Year.ToString())
                                                            .FirstOrDefault();
                    // The entered value wins when it is zero or more; otherwise the calculated
                    // value is used, and 0 if there is no row. Example: rValSsSaisie -1 and
                    // rValSsCalcul 12.5 give 12.5.
                    double valeurSsReference = (effectifRef != null && effectifRef.rValSsSaisie >= 0) ? effectifRef?.rValSsSaisie ?? 0 : (effectifRef?.rValSsCalcul ?? 0);
                    BRIDATOTableCtp_liee tableCtpLiee = new BRIDATOTableCtp_liee(cnxCommun);

                    // Bulletin lines are grouped by sPeriodeRegul; the empty key holds
                    // current-period lines and each other key holds one regularised period, and
                    // each group produces its own slip.
                    foreach (KeyValuePair<string, FichierBulletin> groupe in fichierCalcul.GroupBy(l => l.sPeriodeRegul))
                    {
                        string sPeriodeRegul = groupe.Key;
                        FichierBulletin fichier = groupe.Value;
                        // The slip date comes from the first record's dDateFin for the current
                        // period, or from the sPeriodeRegul string itself for a regularisation
                        // group. Only its month and year are passed on.
                        DateTime dateBordereau = BRIDATODate.DateChaineVersDateTime(string.IsNullOrEmpty(sPeriodeRegul) ? fichier.Table.Enregistrements.First().dDateFin : sPeriodeRegul);
                        List<LigneBordereau> listeBordereauxLignes = iaBordereau.Executer(listeContratsPaieNonMc, fichier, dateBordereau.Month, dateBordereau.Year, valeurSsReference);

                        // A group that yields no slip lines gets no slip record at all.
                        if (listeBordereauxLignes.Count == 0)
                        {
                            continue;
                        }

                        Bordereau bordereau = Bordereau.CreerBordereauEtablissement(listeBordereauxLignes, tableCtpLiee);
                        // The slip covers the first line's date up to one month later minus one
                        // day. A date on the 1st ends on the last day of that month, while a date
                        // on the 15th ends on the 14th of the next month.
                        BRIDATOEnrBordereau_cotisation enrBordereau = tableBordereau.SauvegardeEnregistrement(new BRIDATOEnrBordereau_cotisation()
                        {
                            dDateDebRatt = BRIDATODate.DateTimeVersDateChaine(bordereau.First().Date, BRIDATODate.Format.yyyyMMdd),
                            dDateFinRatt = BRIDATODate.DateTimeVersDateChaine(bordereau.First().Date.AddMonths(1).AddDays(-1), BRIDATODate.Format.yyyyMMdd),
                            idDcc = enrDeclCtUrssaf.idId
                        });

                        // The slip must be saved first because each aggregated line stores its
                        // idBc; one aggregated line is written per slip line.
                        tableCotiesAgregees.SauvegardeEnregistrements(bordereau.Select(lb => new BRIDATOEnrCotisation_agregee

                        {
                            idBc = enrBordereau.idId,
                            rAssMontantCalc = lb.AssietteDsn,
                            rCotMontantCalc = lb.MontantGlobalDsn,
                            rCotTauxCalc = lb.TauxDsn,
                            rTauxDecl = lb.TauxADeclarerDsn,
                            sAssQual = lb.Qualif,
                            sCode = lb.Ctp,
                            sInsee = lb.Insee
                        }).ToArray());

                        // Summed over every non-300 contract, and written only on the
                        // current-period bordereau (empty key), so the 995 line computed from all
                        // contracts is declared once.
                        double assietteExceptionelle = 0.0;

                        // les parts patronales taxées à 0,09 %
                        foreach (BRIDATOEnrContrat contrat in listeContratsPaieNonMc)
                        {
                            // CalculerTaxeApp's results are added up across contracts. The sum is
                            // rebuilt for every group but written only for the empty key.
                            assietteExceptionelle += this.CalculerTaxeApp(periodeCalcul, etab, contrat);
                        }
                        // Example: an accumulated base of 10000 gives a contribution of 10000 *
                        // 0.09 / 100 = 9, declared with a 0.09 rate and a declared rate of 0.
                        if (string.IsNullOrEmpty(sPeriodeRegul) && assietteExceptionelle > 0.0)
                        {
                            BRIDATOEnrCotisation_agregee cotiAgre = new BRIDATOEnrCotisation_agregee()

                            {
                                idBc = enrBordereau.idId,
                                rAssMontantCalc = assietteExceptionelle,
                                rCotMontantCalc = assietteExceptionelle * 0.09 / 100,
                                rCotTauxCalc = 0.09,
                                rTauxDecl = 0.0,
                                sAssQual = "920",
                                sCode = "995",
                                sInsee = ""
                            };
                            tableCotiesAgregees.SauvegardeEnregistrement(cotiAgre);
                        }
                    }

                    // These two DSN types get one more slip spanning the whole calculation period,
                    // with no aggregated lines. It is written even when no group produced lines.
                    if (dsn.sType.ToTypeDsn() == TypeDsn.Regularisation_Re_calcul || dsn.sType.ToTypeDsn() == TypeDsn.Rectificative)
                    {
                        tableBordereau.SauvegardeEnregistrement(new BRIDATOEnrBordereau_cotisation()
                        {
                            dDateDebRatt = BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.yyyyMMdd),
                            dDateFinRatt = BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Fin.Value, BRIDATODate.Format.yyyyMMdd),
                            idDcc = enrDeclCtUrssaf.idId
                        });
                    }
                }
            }
            catch (Exception e)
            {
                // The original message is only kept in the trace. Callers receive a new exception
                // with a fixed message and no inner exception.
                BridatoTraceDossier.TraceError($"Echec de calcul de bordereau : {e.Message}", cnxDia.adresseEnCours);
                throw new Exception("Erreur lors du calcul de bordereau");
            }
        }

        /// <summary>
        /// The new record is not saved here, and id 0 marks it as unsaved. Saving happens in
        /// ChargerDeclarationSalarie.
        /// </summary>
        private BRIDATOEnrDeclaration_salarie RecupererOuCreerDeclarationSalarie(BRIDATOEnrDsn dsn, long idSal)
        {
            BRIDATOEnrDeclaration_salarie? declSal = this.donneesDsn.ContexteDossier.TableDeclarationSalarie.enregistrements
                .FirstOrDefault(ds => ds.idDsn == dsn.idId && ds.idSal == idSal);
            if (declSal == null)
            {
                declSal = new BRIDATOEnrDeclaration_salarie()
                {
                    idId = 0,
                    idDsn = dsn.idId,
                    idSal = idSal
                };
            }
            return declSal;
        }
        private BRIDATOEnrDeclaration_salarie ChargerDeclarationSalarie(BRIDATOEnrDsn dsn, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etabPaie, BRIDATOEnrSalarie salPaie, string niveauDiplome, Periode periodeCalcul)
        {
            BRIDATOEnrDeclaration_salarie declSal = RecupererOuCreerDeclarationSalarie(dsn, salPaie.idId);

            // Without a NIR of at least 13 characters, the NTT is built instead. int.Parse drops
            // leading zeros from sTitre and throws if sTitre is not numeric. Example: sTitre "02"
            // and matricule "M7" give "2", then the SIREN, then "M7".
            if (string.IsNullOrEmpty(salPaie.sNir) || salPaie.sNir.Length < 13)
            {
                declSal.sNir = string.Empty;
                declSal.sNtt = int.Parse(salPaie.sTitre).ToString() + etabPaie.sSiren + salPaie.sMatricule;
            }
            else
            {
                declSal.sNir = salPaie.sNir;
                declSal.sNtt = string.Empty;
            }
            declSal.sNomFam = salPaie.sNomNaissance;
            declSal.sNomUsage = salPaie.sNomUsage;
            declSal.sPrenom = salPaie.sPrenom;
            declSal.sCivilite = salPaie.sTitre;
            declSal.dNaissance = salPaie.dDateNaissance;
            declSal.sNaissanceLieu = salPaie.sLieuNaissance;
            declSal.sLibVoie = salPaie.sNumLibVoie;
            declSal.sCodePostal = salPaie.sCodePostal;
            declSal.sLocalite = salPaie.sVille;
            declSal.sPays = salPaie.sPays;
            declSal.sCodeDistrib = salPaie.sCodeDistriEtranger;
            // Nationality falls back to ContactPourIJ when sPaysNatio is empty.
            declSal.sCodeUe = (!string.IsNullOrEmpty(salPaie.sPaysNatio)) ? salPaie.sPaysNatio : ContactPourIJ;
            declSal.sNaissanceDep = salPaie.sDepartNaissance;
            declSal.sNaissancePays = salPaie.sPaysNaissance;
            declSal.sCpltLoc = salPaie.sCpltAdresse;
            declSal.sServiceDistrib = salPaie.sServiceDistri;
            declSal.sMail = salPaie.sEmail;
            declSal.sCode = salPaie.sMatricule;
            declSal.iNbEnfants = salPaie.iNbEnfants;
            declSal.sStatutEtr = salPaie.sStatutFiscalEtranger;
            declSal.sEmbauche = salPaie.sCumulEmploiRetraite;
            // The training level is always cleared; only the diploma level passed in is kept.
            declSal.sNiveauFormation = "";
            declSal.sNivDiplome = niveauDiplome;

            // For birth department "99", the birth place label is looked up through rubrique
            // S21.G00.30.015 using PaysNaissance.
            if (salPaie.sDepartNaissance == "99")
            {
                declSal.sLibNaissance = GetLibelleValeurRubrique("S21.G00.30.015", salPaie.PaysNaissance);
            }
            // The saved record replaces declSal before the change check. The check excludes the
            // current declaration by its idId, so it needs the stored id rather than 0.
            declSal = donneesDsn.ContexteDossier.TableDeclarationSalarie.SauvegardeEnregistrement(declSal);
            ChargerChangementsIndividu(dsn, declSal, periodeCalcul);
            return declSal;
        }

        /// <summary>
        /// Chargement des changements d'individu pour le déclaration en contexte
        /// A charger en Mensuel et Sup01
        /// </summary>
        private void ChargerChangementsIndividu(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_salarie declSal, Periode periodeCalcul)
        {
            if (dsn.sNature != NatureDsn.CHAINE.EnChaine())
            {
                return;
            }
            // recupAll runs before the search. The previous declaration is the one for the same
            // employee with the highest id other than the current one, so ids decide which is
            // previous, not DSN dates.
            this.donneesDsn.ContexteDossier.TableDeclarationSalarie.recupAll();
            // Recherche de la déclaration précédente pour comparer
            BRIDATOEnrDeclaration_salarie? declSalPrecedente = this.donneesDsn.ContexteDossier.TableDeclarationSalarie.enregistrements
                .ToList()
                .Where(dc => dc.idSal == declSal.idSal && dc.idId != declSal.idId)
                .OrderByDescending(dc => dc.idId)
                .FirstOrDefault();

            if (declSalPrecedente == null)
            {
                return;
            }

            // A null result means none of the compared identity fields differ, and nothing is
            // saved.
            DeclarationModifSalarie? dmSal = this.ComparerDeclarationSalarie(dsn, declSalPrecedente, declSal, periodeCalcul);

            if (dmSal == null)
            {
                return;
            }
            donneesDsn.SauverDeclarationModifSalarie(dmSal);

        }

        private DeclarationModifSalarie? ComparerDeclarationSalarie(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_salarie salPrec, BRIDATOEnrDeclaration_salarie salActuel, Periode periodeCalcul)
        {
            bool hasChanged = false;
            DeclarationModifSalarie declarationModifSalarie = new DeclarationModifSalarie()
            {
                SalarieId = salActuel.idSal,
                DsnId = dsn.idId
            };
            // Only NIR, birth name, first name and birth date count as identity changes. Each
            // changed field's previous value is copied into the modification record.
            hasChanged |= SetterSiChangementEtPropagation(salPrec.sNir, salActuel.sNir, v => declarationModifSalarie.Nir = v);
            // The |= operator does not short-circuit, so all four comparisons run and every
            // changed field is recorded, not only the first.
            hasChanged |= SetterSiChangementEtPropagation(salPrec.sNomFam, salActuel.sNomFam, v => declarationModifSalarie.NomFam = v);
            hasChanged |= SetterSiChangementEtPropagation(salPrec.sPrenom, salActuel.sPrenom, v => declarationModifSalarie.Prenom = v);
            hasChanged |= SetterSiChangementEtPropagation(salPrec.dNaissance, salActuel.dNaissance, v => declarationModifSalarie.NaissanceDate = v);
            if (hasChanged)
            {
                // The change date is the start of the calculation period, written as yyyyMMdd.
                declarationModifSalarie.DateModif = BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.yyyyMMdd);
            }
            return (hasChanged) ? declarationModifSalarie : null;
        }

        private BridatoDsn.Contexte.Dossier.BRIDATOEnrPenibilite RecupererOuCreerPenibilite(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPenibilite penibPaie)
        {
            // The attachment year comes from the DSN month parsed as yyyyMMdd; .Value assumes the
            // parse succeeds.
            int anneeRatt = DateTimeExtension.Parse(dsn.dDateMois, "yyyyMMdd").Value.Year;

            // A record is matched on contract declaration, year and factor code, so each factor
            // appears once per contract declaration per year.
            BridatoDsn.Contexte.Dossier.BRIDATOEnrPenibilite? penib = donneesDsn.ContexteDossier.TablePenibilite.enregistrements
                                   .FirstOrDefault(p => p.idDc == declCnt.idId
                                   && p.iAnneeRatt == anneeRatt
                                   && p.sFacteur == penibPaie.sCode);
            if (penib == null)
            {
                penib = new BridatoDsn.Contexte.Dossier.BRIDATOEnrPenibilite()
                {
                    idId = 0,
                    idDc = declCnt.idId,
                    sFacteur = penibPaie.sCode,
                    iAnneeRatt = anneeRatt
                };
            }
            // Unlike the other lookup-or-create helpers, this one saves straight away, whether the
            // record was found or new.
            return donneesDsn.ContexteDossier.TablePenibilite.SauvegardeEnregistrement(penib);
        }

        private void ChargerPenibilites(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt)
        {
            //Uniquement en déclaration normale
            if (dsn.sNature != NatureDsn.CHAINE.EnChaine())
            {
                return;
            }

            // The payroll penibilite table is read on the first call and reused for every later
            // contract.
            if (this.enregPenibilite == null)
            {
                this.enregPenibilite = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTablePenibilite(cnx).enregistrements;
            }
            // Payroll records are matched to the declaration through its idCt contract id.
            List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPenibilite> penibilites = this.enregPenibilite
                                                .Where(p => p.idCtt == declCnt.idCt)
                                                .ToList();

            foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPenibilite enrPenib in penibilites)
            {
                RecupererOuCreerPenibilite(dsn, declCnt, enrPenib);
            }
        }

        /// <summary>
        /// Like the employee lookup, an unsaved record with id 0 is returned when none exists;
        /// ChargerDeclarationContrat fills and saves it.
        /// </summary>
        private BRIDATOEnrDeclaration_contrat RecupererOuCreerDeclarationContrat(BRIDATOEnrDsn dsn, long idCt)
        {
            BRIDATOEnrDeclaration_contrat? declCnt = this.donneesDsn.ContexteDossier.TableDeclarationContrat.enregistrements
                .FirstOrDefault(dc => dc.idDsn == dsn.idId && dc.idCt == idCt);
            if (declCnt == null)
            {
                declCnt = new BRIDATOEnrDeclaration_contrat()
                {
                    idId = 0,
                    idDsn = dsn.idId,
                    idCt = idCt
                };
            }
            return declCnt;
        }

        private double CalculerQuotiteTravailRefEntreprise(BRIDATOEnrContrat cntPaie, BRIDATOEnrHeures_theorique[] tableHeuresTheoriques)
        {
            // The working-hours table is read once and kept for later calls.
            if (this.enregHoraire == null)
            {
                this.enregHoraire = new BRIDATOTableHoraire(cnx).enregistrements;
            }
            double quotiteRef = 0;
            // Unit "20" gives a fixed 21.67. Any other unit takes the hours of the first default
            // schedule, or 0 when no schedule is marked default.
            if (cntPaie.sUniteMesure == "20")
            {
                quotiteRef = 21.67;
            }
            else
            {
                quotiteRef = this.enregHoraire.FirstOrDefault(hor => hor.bDefaut)?.rHeures ?? 0;
            }
            return quotiteRef;
        }

        private static double CalculerQuotiteTravailContrat(BRIDATOEnrVariable[] tableVariables, BRIDATOEnrContrat contratPaie, Periode periodeCalcul, IARegroupementDsn iaRegroupement, BRIDATOEnrHeures_theorique[] tableHeuresTheoriques, BRIDATOEnrDsn dsn)
        {
            double quotite = 0;
            // A variable with code 33 for this contract at the period start switches the source to
            // rubrique S21.G00.40.013 calculated by the grouping engine.
            bool existe = tableVariables.Any(v => v.idCtt == contratPaie.idId
                            && v.Periode == periodeCalcul.Debut
                            && v.iCode == 33);
            if (existe)
            {
                quotite = iaRegroupement.CalculerRubrique("S21.G00.40.013");
            }
            else
            {
                // Example for unit "20": rNbHeures 218 gives 260 * 218 / 2616 ≈ 21.67. Other units
                // keep rNbHeures unchanged.
                quotite = (contratPaie.sUniteMesure == "20") ? 260 * contratPaie.rNbHeures / 2616 : contratPaie.rNbHeures;
            }

            //Controle de la quotité de travail en année
            if (dsn.sNature.ToNatureDsn() == NatureDsn.INDEMNISATION && !existe && contratPaie.sUniteMesure != "20" && contratPaie.sUniteMesure != "21")
            {
                // Adds only the contract's own theoretical hours.
                double sommeHeuresTheoriques = tableHeuresTheoriques
                                            .Where(ht => ht.idCtt == contratPaie.idId)
                                            .Sum(ht => ht.rHeures);

                // Example: a sum of 39 gives (39 − 35) * 52 / 12 ≈ 17.33, which is added. A sum of
                // 35 or less adds nothing.
                double retour = (sommeHeuresTheoriques * 52 / 12) - (35.0 * 52 / 12);

                if (retour > 0)
                {
                    quotite += retour;
                }
            }
            return quotite;
        }

        private BRIDATOEnrDeclaration_contrat ChargerDeclarationContrat(BRIDATOEnrDsn dsn, BridatoDsn.Contexte.Dossier.BRIDATOEnrEtablissement etab,
           BRIDATOEnrContrat cntPaie, IARegroupementDsn iaRegroupement, BRIDATOEnrHeures_theorique[] tableHeuresTheoriques, DateTime dateEntree, BRIDATOEnrVariable[] tableVariable, Periode periodeCalcul)
        {
            // The record is found or created first, filled from payroll data by
            // AlimenterDeclarationContrat, then saved, and the saved copy is returned so callers
            // get its stored id.
            BRIDATOEnrDeclaration_contrat declCnt = RecupererOuCreerDeclarationContrat(dsn, cntPaie.idId);
            declCnt = AlimenterDeclarationContrat(declCnt, dsn, etab, cntPaie, iaRegroupement, tableHeuresTheoriques, dateEntree, tableVariable, periodeCalcul);
            declCnt = donneesDsn.ContexteDossier.TableDeclarationContrat.SauvegardeEnregistrement(declCnt);
            return declCnt;
        }
    }
}
#pragma warning restore format
