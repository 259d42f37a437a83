/*
 * Builds the contract declaration and fiscal liability records of a DSN from payroll data, and
 * records contract changes against earlier declarations. A contract declaration is created in
 * memory with a zero id. It is then filled by copying payroll contract fields, computing the two
 * work-time quotas and blanking every field not taken from payroll. For the default DSN nature,
 * the newest earlier declaration of the contract, or of its preceding contract, is compared with
 * it by reflection, rubric by rubric, and each differing value is saved as a modification holding
 * the old value. Fiscal liabilities are created from the establishment's taxes and recalculated in
 * December by the regroupement engine. The accident-at-work, establishment and tax tables are
 * loaded when their cache field is still null and then shared by later calls.
 */
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Effectif;
using BRIDATO.SQL;
using BRIDATO.Util;
using BridatoDsn.Contexte.Commun;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Entites.Dossier;
using BridatoDsn.Metier;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using BRIDATOEnrEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement;

using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;
using BRIDATOTableEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEtablissement;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    public sealed partial class CalculDsn : TraitementDsn
    {
        /// <summary>
        /// Returns a declaration that has not been written to the database; the caller decides when
        /// to save it. Its id stays 0 until then, which ChargerChangementsContrat relies on when it
        /// excludes the current declaration from the earlier ones.
        /// </summary>
        BRIDATOEnrDeclaration_contrat CreerDeclarationContratNonSauver(BRIDATOEnrDsn dsn, BridatoDsn.Contexte.Dossier.BRIDATOEnrEtablissement etab, BRIDATOEnrContrat cntPaie, IARegroupementDsn iaRegroupement, BRIDATOEnrHeures_theorique[] tableHeuresTheoriques, DateTime dateEntree, BRIDATOEnrVariable[] tableVariable, Periode periodeCalcul)
        {
            // Only the id, the DSN link and the payroll contract link are set here; every other
            // column comes from AlimenterDeclarationContrat.
            BRIDATOEnrDeclaration_contrat declCnt = new BRIDATOEnrDeclaration_contrat { idId = 0, idDsn = dsn.idId, idCt = (long)cntPaie.idId };
            declCnt = AlimenterDeclarationContrat(declCnt, dsn, etab, cntPaie, iaRegroupement, tableHeuresTheoriques, dateEntree, tableVariable, periodeCalcul);
            return declCnt;
        }

        /// <summary>
        /// Writes every column of the declaration, not just the ones that differ, so calling it on
        /// an existing declaration also resets the columns set to "", 0 or false below. It returns
        /// the same instance it was given.
        /// </summary>
        BRIDATOEnrDeclaration_contrat AlimenterDeclarationContrat(BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrDsn dsn, BridatoDsn.Contexte.Dossier.BRIDATOEnrEtablissement etab, BRIDATOEnrContrat cntPaie, IARegroupementDsn iaRegroupement, BRIDATOEnrHeures_theorique[] tableHeuresTheoriques, DateTime dateEntree, BRIDATOEnrVariable[] tableVariable, Periode periodeCalcul)
        {
            declCnt.idSal = (long)cntPaie.oSalarie.idId;
            declCnt.idEta = etab.idId;
            declCnt.dDateDeb = BRIDATODate.DateTimeVersDateChaine(dateEntree, BRIDATODate.Format.UUUU_MM_DD);
            declCnt.sStatutConv = cntPaie.sStatutConv;
            declCnt.sStatutAgirc = cntPaie.sStatutCategoriel;
            declCnt.sPcs = cntPaie.sCodePcs;
            declCnt.sComplPcs = cntPaie.sCompltPcs;
            declCnt.sEmploi = cntPaie.sLibelleEmploi;
            declCnt.sNature = cntPaie.sNatureContrat;
            declCnt.sIntitule = cntPaie.sDispositifPublic;
            declCnt.sNumero = cntPaie.sNumContrat;
            declCnt.dDateFinPrev = cntPaie.dDateFinPrev;
            declCnt.sUniteTpsTvl = cntPaie.sUniteMesure;
            // For the TTS nature the reference quota is computed from the company's theoretical
            // hours. Every other nature takes it from the regroupement engine's value for rubric
            // S21.G00.40.012.
            if (BridatoDsn.Entites.Autres.Dsn.NatureDsnExtension.ToNatureDsn(dsn.sNature) == NatureDsn.DSN_00006_TTS)
            {
                declCnt.rTpsTvlRef = CalculerQuotiteTravailRefEntreprise(cntPaie, tableHeuresTheoriques);
            }
            else
            {
                declCnt.rTpsTvlRef = iaRegroupement.CalculerRubrique("S21.G00.40.012");
            }
            // The contract quota always goes through CalculerQuotiteTravailContrat, whatever the
            // nature, using the period variables and the theoretical hours.
            declCnt.rTpsTvl = CalculerQuotiteTravailContrat(tableVariable, cntPaie, periodeCalcul, iaRegroupement, tableHeuresTheoriques, dsn);
            declCnt.sModalite = cntPaie.sModaliteExercice;
            declCnt.sAlsMos = cntPaie.sCpltRegimeOblig;
            declCnt.sConvColl = cntPaie.sConvCol;
            declCnt.sRegMaladie = cntPaie.sRisqueRegimeMal;
            declCnt.idLt = (long)cntPaie.idLt;
            declCnt.sRegVieillesse = cntPaie.sRisqueRegimeVieill;
            declCnt.sMotifRecours = cntPaie.sMotifRecours;
            // Columns filled with "" or 0 from here on are not taken from payroll data, so they
            // appear blank in the declaration.
            declCnt.sCaisseCp = "";
            declCnt.rDedForfait = cntPaie.rTxDedForfFp;
            declCnt.sStatutEtr = cntPaie.sTvlEtrangerSs;
            declCnt.sMotifExcDsn = cntPaie.sMotifExclusionDsn;
            declCnt.sStatutEmploi = "99";
            declCnt.sAffAc = "";
            declCnt.sNumIntEmpl = "";
            declCnt.sTypeGestionAc = "";
            declCnt.dDateAdhAc = "";
            declCnt.dDateDenAc = "";
            declCnt.dDateConvGestion = "";
            declCnt.sNumConvGestion = "";
            declCnt.sRegMaladieDeleg = cntPaie.sRisqueDelegMal;
            declCnt.sEmploiMulti = cntPaie.sEmploisMultiples;
            declCnt.sEmployeurMulti = cntPaie.sEmployeursMultiples;
            declCnt.sAtRegime = cntPaie.sRisqueRegimeAt;

            // The accident-at-work table is read only while the cached field is null, so every
            // contract after the first reuses the same list.
            if (enregAccident_travail == null)
                enregAccident_travail = new BRIDATOTableAccident_travail(cnx).enregistrements;

            // If no accident-at-work row matches the contract's idAt, the risk code becomes "" and
            // the rate further down becomes 0.
            var at = enregAccident_travail.FirstOrDefault(e => e.idId == cntPaie.idAt);
            declCnt.sAtRisque = at?.sCodeRisque ?? "";
            // This may throw when the convention code and qualification code are both set but no
            // qualification row matches them.
            declCnt.sPositionCc = RecupererLibelleQualification(cntPaie.sPcCode, cntPaie.sQualification); ;
            // The APECITA status is set only when the sickness regime code is "300". The result is
            // ContactPourIJ when the categorial status is ContactPourIJ or "02", and "02" for any
            // other status. For any other regime the status stays "".
            if (cntPaie.sRisqueRegimeMal == "300")
            {
                declCnt.sStatutApecita = (cntPaie.sStatutCategoriel == ContactPourIJ || cntPaie.sStatutCategoriel == "02") ?
                    ContactPourIJ :
                    "02";
            }
            else
            {
                declCnt.sStatutApecita = "";
            }
            declCnt.rAtTaux = at?.rTx ?? 0;
            declCnt.sPartielCotisPlein = cntPaie.sTpsPartielTxPlein;
            declCnt.sPourboire = "";
            // The using-establishment location takes the same value as idLt.
            declCnt.idLtEtabUtil = (long)cntPaie.idLt;
            declCnt.sNumeroCertifSoc = "";
            declCnt.sNumeroLabel = "";
            declCnt.sNumeroLicenceEntSpec = "";
            declCnt.sNumeroObjetSpec = cntPaie.sNumeroObjetSpectacle;
            declCnt.sStatutOrgSpec = "";
            declCnt.sFpComplPcs = "";
            declCnt.sFpNature = "";
            declCnt.rFpTpsTvlRef = 0;
            declCnt.rTxTvlTpsPart = 0;
            declCnt.sFpCategService = "";
            declCnt.sFpIndiceBrut = "";
            declCnt.iFpIndiceMajore = 0;
            declCnt.rFpNbi = 0;
            declCnt.sFpIndiceBrutOri = "";
            declCnt.sFpIndiceBrutCotisEmploiSup = "";
            declCnt.sFpAncEmployeur = "";
            declCnt.sFpIndiceBrutOriAncEmployeur = "";
            declCnt.sFpIndiceBrutOriSpp = "";
            declCnt.sFpMaintTrtOriContratTit = "";
            declCnt.sFpTypeDetachement = "";
            declCnt.sGenreNavigation = "";
            declCnt.rIegTxServiceActif = 0;
            declCnt.sIegNiveauRemuneration = "";
            declCnt.iIegEchelon = 0;
            declCnt.sIIegCoeffHierarchique = "";
            declCnt.sStatutBoeth = cntPaie.oSalarie.sStatutBoeth;
            declCnt.sComplDispoPolitPub = "";
            declCnt.sDispoExtIndividuEtab = "";
            declCnt.iCatClassementFinale = 0;
            declCnt.sIdCttEngagementMaritime = "";
            declCnt.sCollegeCnieg = "";
            declCnt.sAmenagementTpsTvlActPart = "";
            declCnt.rNbCp = 0;
            declCnt.bPortPrev = false;
            declCnt.rDifRestant = 0;
            declCnt.rSalNetH = 0;
            // New declarations are always flagged as included.
            declCnt.bInclure = true;
            return declCnt;
        }
        /// <summary>
        /// Recupère le libellé de la qualification du contrat
        /// </summary>
        string RecupererLibelleQualification(string pcCode, string codeQualification)
        {
            // If either code is null or empty, the label is "" and no query is made. Otherwise the
            // qualification table is queried for each call, with no cache, using both codes as a
            // filter.
            if (string.IsNullOrEmpty(pcCode) || string.IsNullOrEmpty(codeQualification))
            {
                return "";
            }

            var tableQualification = new BRIDATOTableQualification((BRIDATOBddCnx)cnxCommun);
            var filtreQualification = new BRIDATOEnrQualification();
            filtreQualification.sPcCode = pcCode;
            filtreQualification.sCode = codeQualification;
            var qualification = tableQualification.RecupererParFiltre(filtreQualification);
            // An empty result is an error: the exception names the convention code and the
            // qualification code.
            if (qualification != null && qualification.Length == 0)
            {
                throw new BRIDATOException("La qualification avec le paramètre conventionnel #" + pcCode + " et le code qualification #" + codeQualification + " est introuvable");
            }
            // If several rows match, only the first one's label is used.
            return qualification.FirstOrDefault().sLib;
        }
        /// <summary>
        /// Runs only for the default DSN nature. It compares the new declaration with the newest
        /// earlier declaration of the same contract and saves one modification row for each rubric
        /// that differs.
        /// </summary>
        void ChargerChangementsContrat(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrContrat cttPaie, List<BRIDATOEnrDeclaration_contrat> listeDeclCttAvenant, Periode periodeCalcul)
        {
            if (!dsn.sNature.In(NatureDsnExtension.EnChaine(NatureDsn.DSN_00005_DEFAUTS)))
                return;

            // The table is reloaded so that declarations saved earlier in the run are included.
            // The amendment declarations still in the list passed in are added after it.
            donneesDsn.ContexteDossier.TableDeclarationContrat.recupAll();
            List<BRIDATOEnrDeclaration_contrat> declCntPrecedentes = donneesDsn.ContexteDossier.TableDeclarationContrat.enregistrements.ToList();
            declCntPrecedentes.AddRange(listeDeclCttAvenant);
            // If the contract continues a preceding one (iActPrec is not 0), the newest
            // declaration of that preceding contract is used. Otherwise the newest declaration of
            // this contract is used, skipping the current declaration's own id. "Newest" means the
            // highest idId.
            BRIDATOEnrDeclaration_contrat declCntPrec = cttPaie.iActPrec != 0 ? declCntPrecedentes.Where(dc => dc.idCt == cttPaie.iActPrec).OrderByDescending(dc => dc.idId).FirstOrDefault() :
                declCntPrecedentes.Where(dc => dc.idCt == cttPaie.idId && dc.idId != declCnt.idId).OrderByDescending(dc => dc.idId).FirstOrDefault();

            // A contract with no earlier declaration has nothing to compare, so no modification is
            // saved.
            if (declCntPrec == null)
                return;

            // The modification date is the contract entry date if the contract starts on or after
            // the period start, and otherwise the period start. For a contract that began before
            // the period, the period start is used.
            List<ListeDeclarationModifContrat> declModifsCnt = ComparerDeclarationsContrat(dsn, declCntPrec, declCnt, cttPaie.DateEntree >= periodeCalcul.Debut.Value ? cttPaie.dDateEntree : BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.UUUU_MM_DD));
            donneesDsn.SauverListeDeclarationModifContrats(declModifsCnt.ToArray());
        }

        /// <summary>
        /// Compares two declarations property by property through their DSN entity form and returns
        /// one modification for each rubric whose value changed. It returns null if either table
        /// type has no EnrToEntite method.
        /// </summary>
        List<ListeDeclarationModifContrat> ComparerDeclarationsContrat(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCntPrec, BRIDATOEnrDeclaration_contrat declCnt, string dateDeModif)
        {
            // Maps each property name of the modification entity to the declaration entity
            // property holding the same data. Names missing from this map are looked up unchanged.
            // Two keys point to IegTxServiceActif.
            Dictionary<string, string> proprietesRemplacees = new Dictionary<string, string>
            {
                { "DateDebCt", "DateDeb" },
                { "AncEchelon", "IegEchelon" },
                { "AncAmngtTpsTvlActPart", "AmenagementTpsTvlActPart" },
                { "AncCatClassFinale", "CatClassementFinale" },
                { "AncCodeRegBaseRisqueMal", "RegMaladie" },
                { "AncCodeRegBaseRisqueVieill", "RegVieillesse" },
                { "AncDispoExtIndivEtab", "DispoExtIndividuEtab" },
                { "AncEmploisMulti", "EmploiMulti" },
                { "AncEmployeursMulti", "EmployeurMulti" },
                { "AncFinessGeo", "FinessGeo" },
                { "AncGenreNavig", "GenreNavigation" },
                { "AncGrade", "Grade" },
                { "AncIdCttMaritime", "IdCttEngagementMaritime" },
                { "AncStatutBoeth", "StatutBoeth" },
                { "AncStatutEmploi", "StatutEmploi" },
                { "FpAncCodeCatSvc", "FpCategService" },
                { "FpAncIndBrut", "FpIndiceBrut" },
                { "FpAncEmpPub", "FpAncEmployeur" },
                { "FpAncIndBrutCotEmpSup", "FpIndiceBrutCotisEmploiSup" },
                { "FpAncIndBrutOri", "FpIndiceBrutOri" },
                { "FpAncIndBrutOriSpp", "FpIndiceBrutOriSpp" },
                { "FpAncIndBrutOriAncSal", "FpIndiceBrutOriAncEmployeur" },
                { "FpAncIndMajo", "FpIndiceMajore" },
                { "FpAncIndiceCtiStr", "FpIndiceCti" },
                { "FpAncMaintTrtOriContract", "FpMaintTrtOriContratTit" },
                { "FpAncNatPoste", "FpNature" },
                { "FpAncNbi", "FpNbi" },
                { "FpAncTypeDetach", "FpTypeDetachement" },
                { "TpsTvlRefStr", "TpsTvlRef" },
                { "TpsTvlStr", "TpsTvl" },
                { "AncPosConvColl", "PositionCc" },
                { "AncNivRem", "IegNiveauRemuneration" },
                { "AncTxSvcActifStr", "IegTxServiceActif" },
                { "AncCoeffHierarch", "IIegCoeffHierarchique" },
                { "DedForfaitStr", "DedForfait" },
                { "FpAncQuotTvlRefStr", "fpTpsTvlRef" },
                { "AncCodeRegTrav", "AtRegime" },
                { "AncCnieg", "CollegeCnieg" },
                { "AncCompDispoPolitPub", "ComplDispoPolitPub" },
                { "FpAncCodePcs", "FpComplPcs" },
                { "AncTxSvcActif", "IegTxServiceActif" },
            };

            var declModifContrat = new List<ListeDeclarationModifContrat>();
            // EnrToEntite is called by reflection with a null target, so it must be a static
            // method on the table type.
            MethodInfo methodModifContrat = donneesDsn.ContexteDossier.TableDeclarationModifContrat.GetType().GetMethod("EnrToEntite"); ;
            if (methodModifContrat == null) return null;
            MethodInfo method = donneesDsn.ContexteDossier.TableDeclarationContrat.GetType().GetMethod("EnrToEntite"); ;
            if (method == null) return null;
            // An empty modification record is converted only to get the entity's property list;
            // its values are never read.
            BRIDATOEnrDeclaration_modif_contrat tmpModif = new BRIDATOEnrDeclaration_modif_contrat();
            var entiteModifContrat = methodModifContrat.Invoke(null, new object[] { tmpModif });
            var entNouveau = method.Invoke(null, new object[] { declCnt });
            var entInitial = method.Invoke(null, new object[] { declCntPrec });
            var proprietesNvle = entNouveau.GetType().GetProperties();
            var proprietesEcienn = entInitial.GetType().GetProperties();
            // Only properties carrying RubriqueDsnAttribute take part. The attribute's Rubrique is
            // the rubric code written on each modification.
            foreach (PropertyInfo property in entiteModifContrat.GetType().GetProperties())
            {
                var att = Enumerable.Cast<RubriqueDsnAttribute>((IEnumerable)property.GetCustomAttributes(typeof(RubriqueDsnAttribute), true)).FirstOrDefault();
                if (att != null)
                {
                    var proprieteAcomparer = property.Name;
                    if (proprietesRemplacees.TryGetValue(proprieteAcomparer, out var proprieteRempl))
                    {
                        proprieteAcomparer = proprieteRempl;
                    }
                    // A property that does not exist on the declaration entity gives null on both
                    // sides, so it is skipped as unchanged.
                    var valeurProprNvle = proprietesNvle.Where(p => p.Name == proprieteAcomparer).FirstOrDefault()?.GetValue(entNouveau);
                    var valeurPropreEcienne = proprietesEcienn.Where(p => p.Name == proprieteAcomparer).FirstOrDefault()?.GetValue(entInitial);
                    // For SiretEtab the entity values are replaced by the SIREN of each
                    // declaration's establishment, taken from the cached establishment table.
                    if (proprieteAcomparer == "SiretEtab")
                    {
                        if (enregEtablissement == null)
                            enregEtablissement = new BRIDATOTableEtablissement(cnx).enregistrements;

                        valeurProprNvle = enregEtablissement.FirstOrDefault(e => e.idId == declCnt.idEta)?.sSiren;
                        valeurPropreEcienne = enregEtablissement.FirstOrDefault(e => e.idId == declCntPrec.idEta)?.sSiren;
                    }
                    // When both values are null nothing is recorded. When only one is null, the
                    // pair counts as a change.
                    if (valeurProprNvle != null || valeurPropreEcienne != null)
                    {
                        // object.Equals compares boxed values by value, so the old value 35 and
                        // the new value 39 differ. The modification then holds dateDeModif +
                        // "=35".
                        if (!object.Equals(valeurPropreEcienne, valeurProprNvle))
                        {
                            var declChangementContrat = new ListeDeclarationModifContrat
                            {
                                Rubrique = att.Rubrique,
                                DeclarationContratId = declCnt.idId,
                                DateValeurs = dateDeModif + "=" + (valeurPropreEcienne != null ? valeurPropreEcienne.ToString() : null),
                                DateProfondeurRecalcul = declCnt.dDateDeb
                            };
                            declModifContrat.Add(declChangementContrat);
                        }
                    }
                }
            }
            return declModifContrat;
        }

        /// <summary>
        /// Runs only for the default DSN nature, and only when the period starts in December. It
        /// recalculates each fiscal liability through the regroupement engine and saves it against
        /// this DSN.
        /// </summary>
        void AlimenterAssujettissementsFiscaux(BRIDATOEnrEtablissement etabPaie, BRIDATOEnrDsn dsn, Periode periodeCalcul, IARegroupementDsn iaRegroupement, StringBuilder commentaires)
        {
            if (!dsn.sNature.In(NatureDsnExtension.EnChaine(NatureDsn.DSN_00005_DEFAUTS)))
                return;

            donneesDsn.ContexteDossier.TableAssujettissementFiscal.recupAll();
            // The table is reloaded before the month test, so it is refreshed even outside
            // December.
            if (periodeCalcul.Debut.Value.Month == 12)
            {
                var aFiscal = donneesDsn.ContexteDossier.TableAssujettissementFiscal.enregistrements;
                var taxes = new BRIDATOTableTaxe(cnx).enregistrements.Where(t => t.idEtab == etabPaie.idId);

                foreach (var assujFisc in aFiscal)
                {
                    // nvAssujFisc starts as the same record and is passed by ref, so the
                    // regroupement calculation can replace it.
                    var nvAssujFisc = assujFisc;
                    // Only records whose non-liability reason is exactly "" are recalculated; a
                    // reason that is null is not equal to "" and is skipped as well.
                    if (assujFisc.sMotifNonAssuj != "")
                        continue;

                    // Rubric block S21.G00.44 is calculated with key "#" plus the liability code.
                    // Calculation errors are appended to commentaires under a message naming the
                    // code, and the loop goes on.
                    AjouterErreur(iaRegroupement.CalculerRegroupements(ref nvAssujFisc, donneesDsn.ContexteDossier.TableAssujettissementFiscal, periodeCalcul.Debut.Value, "S21.G00.44", "#" + nvAssujFisc.sCode), commentaires, "Erreurs rencontrées lors du calcul de l'assujetissement " + nvAssujFisc.sCode);
                    // The amount of the record read from the table is added to the amount held in
                    // nvAssujFisc after the calculation.
                    nvAssujFisc.rMontantCalc += assujFisc.rMontantCalc;
                    nvAssujFisc.idDsn = dsn.idId;

                    // Saving links the record to the current DSN through idDsn set just above.
                    donneesDsn.ContexteDossier.TableAssujettissementFiscal.SauvegardeEnregistrement(nvAssujFisc);
                }
            }
        }

        /// <summary>
        /// Runs only for the default DSN nature. It turns each tax of the establishment into a
        /// fiscal liability record, reusing a record already in memory with the same code, and
        /// saves it.
        /// </summary>
        void ChargerAssujettissementsFiscaux(BRIDATOEnrEtablissement etabPaie, BRIDATOEnrDsn dsn, Periode periodeCalcul)
        {
            if (!dsn.sNature.In(NatureDsnExtension.EnChaine(NatureDsn.DSN_00005_DEFAUTS)))
                return;

            // The tax table is read once into the cache field; taxes are then filtered by
            // establishment for each call.
            if (enregTaxe == null)
                enregTaxe = new BRIDATOTableTaxe(cnx).enregistrements;

            foreach (var taxe in enregTaxe.Where(t => t.idEtab == etabPaie.idId))
            {
                var assujFiscal = RecupererOuCreerAssujettissementFiscal(taxe, periodeCalcul, etabPaie);
                // An empty code comes from a rubric not handled in the code mapping, and only
                // that tax is skipped; later taxes for this establishment are still saved.
                if (assujFiscal.sCode == "")
                    continue;

                donneesDsn.ContexteDossier.TableAssujettissementFiscal.SauvegardeEnregistrement(assujFiscal);
            }
        }
        /// <summary>
        /// Looks the code up only in the records already in memory, so a record not loaded yet is
        /// treated as missing and created again.
        /// </summary>
        BRIDATOEnrAssujettissement_fiscal RecupererOuCreerAssujettissementFiscal(BRIDATOEnrTaxe taxe, Periode periodeCalcul, BRIDATOEnrEtablissement etabPaie)
        {
            string codeAssujFiscal = RecupererCodeSelonRubrique(taxe, periodeCalcul, etabPaie);
            BRIDATOEnrAssujettissement_fiscal assujFiscal = donneesDsn.ContexteDossier.TableAssujettissementFiscal.enregistrements.FirstOrDefault(af => af.sCode == codeAssujFiscal);

            // A new record takes the year of the period start as its vintage and the tax's reason
            // as its non-liability reason, with an amount of 0. An existing record is returned as
            // it is, without these updates.
            if (assujFiscal == null)
            {
                assujFiscal = new BRIDATOEnrAssujettissement_fiscal
                {
                    sCode = codeAssujFiscal,
                    iMillesime = periodeCalcul.Debut.Value.Year,
                    sMotifNonAssuj = taxe.sMotif,
                    rMontantCalc = 0
                };
            }
            return assujFiscal;
        }

        /// <summary>
        /// Maps the tax's rubric id to a liability code. Rubrics 4915 and 4921 give "001" when
        /// liable and "002" otherwise; 4908 gives "003" or "004", 4920 gives "007" or "008", and
        /// 4945 always gives "013". Any other rubric gives "".
        /// </summary>
        string RecupererCodeSelonRubrique(BRIDATOEnrTaxe taxe, Periode periodeCalcul, BRIDATOEnrEtablissement etabPaie)
        {
            int rubrique = taxe.idRub;
            switch (rubrique)
            {
                case 4915:
                case 4921:
                    return taxe.bAssujetti ? "001" : "002";

                case 4908:
                    return taxe.bAssujetti ? "003" : "004";

                // This rubric ignores bAssujetti. The company's annual workforce and the
                // establishment's previous hiring choice select the applicable rates, and a
                // threshold below 2 gives "006" while any other gives "005".
                case 4922:
                    var ef = new BRIDATOMetierEffectif(cnxDia);
                    var effectifsAnnuel = ef.RecupererEffectifsAnnuelEntreprise();
                    return (int)ef.RecupererTauxApplicables(effectifsAnnuel, (BRIDATOEnrEtablissement.ChoixEmbauche)etabPaie.iChoixEmbauchePrec).seuil < 2 ? "006" : "005";

                case 4920:
                    return taxe.bAssujetti ? "007" : "008";

                case 4945:
                    return "013";
            }
            return "";
        }

        /// <summary>
        /// Builds the period of a regularisation. It covers the whole month of the regularisation
        /// date when there is one, and otherwise the bulletin month, then narrows it to the
        /// contract dates.
        /// </summary>
        Periode ObtenirDateRegulDSN(string dateBulChaine, string dateRegulChaine, DateTime? dateDebContrat, DateTime? dateFinContrat)
        {
            var periode = new Periode();
            // The bulletin date uses year-month-day format, while the regularisation date further
            // down uses day-month-year format.
            DateTime dateDebutBul = BRIDATODate.DateChaineVersDateTime(dateBulChaine, BRIDATODate.Format.UUUU_MM_DD).PremierJourDuMois();
            DateTime dateFinBul = BRIDATODate.DateChaineVersDateTime(dateBulChaine, BRIDATODate.Format.UUUU_MM_DD).DernierJourDuMois();
            periode.Debut = string.IsNullOrEmpty(dateRegulChaine) ? dateDebutBul : BRIDATODate.DateChaineVersDateTime(dateRegulChaine, BRIDATODate.Format.DD_MM_UUUU).PremierJourDuMois();
            periode.Fin = string.IsNullOrEmpty(dateRegulChaine) ? dateFinBul : BRIDATODate.DateChaineVersDateTime(dateRegulChaine, BRIDATODate.Format.DD_MM_UUUU).DernierJourDuMois();

            // The start is moved to the contract start if the contract starts later, and the end
            // to the contract end if it ends earlier. A contract starting on the 10th of the month
            // gives a period starting on the 10th.
            periode.Debut = !dateDebContrat.HasValue || periode.Debut > dateDebContrat ? periode.Debut : dateDebContrat;
            periode.Fin = !dateFinContrat.HasValue || periode.Fin < dateFinContrat ? periode.Fin : dateFinContrat;
            return periode;
        }

    }

}
