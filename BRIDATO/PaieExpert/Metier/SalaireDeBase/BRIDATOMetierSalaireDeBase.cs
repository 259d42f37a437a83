/*
 * Loads, checks, saves and carries forward a contract's base-salary settings, stored as
 * salary-table rows where a normal row may sit beside commission or remuneration detail rows for
 * the same period date. Retrieval picks the latest normal row on or before a period, adds the
 * detail rows of the most recent period, then fills SMIC values, the salary type and the director
 * controls from the contract. Saving validates each entry, recomputes its type, turns it into
 * records, reconciles detail rows against the stored ones, writes them and copies the values onto
 * later periods already stored. GenererSalaireDeBase copies a period's rows to the following
 * month. Every method works through the table object and contract object built in the constructor.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.CommunGestion;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.Util;
using System.Data;

namespace BRIDATO.PaieExpert.Metier.SalaireDeBase
{
    public class BRIDATOMetierSalaireDeBase : BRIDATOMetierPaieExpert
    {
        #region Variables
        /// <summary>
        /// Salary-table access; every read, write and delete in this class goes through it.
        /// </summary>
        private readonly BRIDATOTableSalaire_de_base tableSalaireDeBase;
        /// <summary>
        /// Supplies contract entities and the contract-kind checks (apprentice,
        /// professionalisation, intern, piecework, director) used to classify an entry.
        /// </summary>
        private readonly BRIDATOMetierContrat metierContrat;
        /// <summary>
        /// The three VRP codes are compared in AffecterTypeSDB: the first three characters of the
        /// PCS code against codePcsVRP, then the PCS complement against one of the two complement
        /// values.
        /// </summary>
        private const string complPcsVRPMulticarte = "07";
        private const string complPcsVRPExclusifs = "06";
        private const string codePcsVRP = "463";
        /// <summary>
        /// Unlike the VRP code, this PCS code is compared whole, together with the complement value
        /// below.
        /// </summary>
        private const string codePcsNegoImmoCadre = "376g";
        private const string sCompltPcsNegoImmoAgent = "38";
        /// <summary>
        /// These two codes, with the director nature of employment, select the director salary type
        /// in AffecterTypeSDB.
        /// </summary>
        private const string pasCotisationRetraite = "99";
        private const string natureContratAutre = "90";
        /// <summary>
        /// Serves both as the decimal count given to new or plain entries and as the upper bound
        /// checked in VerifierSalaireDeBase (0 to 4 inclusive).
        /// </summary>
        private const int DECIMAL_PAR_DEFAUT = 4;
        /// <summary>
        /// Forced onto every commission line during validation; RecupererListeLibelleCommissions
        /// filters on the same literal 2.
        /// </summary>
        private const int TYPE_SDB_COMMISSION = 2;
        private const string CODE_CONVENTION_VRP = "0804";
        private const string CODE_PCS_FORMATEUR = "423b";
        #endregion

        /// <summary>
        /// The table object is built on the base class's cnx and the contract object on its cnxDia.
        /// </summary>
        public BRIDATOMetierSalaireDeBase(BRIDATOBddDiaClientCnx cnxD) : base(cnxD)
        {
            tableSalaireDeBase = new BRIDATOTableSalaire_de_base(cnx);
            metierContrat = new BRIDATOMetierContrat(cnxDia);
        }

        /// <summary>
        /// Builds a new record from the header fields and the main detail line; idId is not
        /// assigned here, so the overload below must be used when the record has to target an
        /// existing row.
        /// </summary>
        internal BRIDATOEnrSalaire_de_base ConvertirEnEnr(SalaireDeBase sdb)
        {
            BRIDATOEnrSalaire_de_base enrSdb = new BRIDATOEnrSalaire_de_base()
            {
                dDatePeriode = sdb.dDatePeriode,
                idCtt = sdb.idCtt,
                iPeriodicite = sdb.iPeriodicite,
                bIndemCpInclus = sdb.bIndemCpInclus,
                bComFraisProInc = sdb.bComFraisProInc,
                bRemMinVrp = sdb.bRemMinVrp,
                bJoursReels = sdb.bJoursReels,
                sDateDeb = sdb.dDateDeb,
                sDateFin = sdb.dDateFin
            };
            AffecterSalaireDeBaseAEnr(sdb.detailsSDB, enrSdb);
            return enrSdb;
        }

        /// <summary>
        /// With affectationIdId true the main detail's idId is copied, so a later save targets that
        /// row; with false the record keeps the id the new record was created with.
        /// </summary>
        internal BRIDATOEnrSalaire_de_base ConvertirEnEnr(SalaireDeBase sdb, bool affectationIdId)
        {
            BRIDATOEnrSalaire_de_base enrSdb = ConvertirEnEnr(sdb);
            if(affectationIdId)
            {
                enrSdb.idId = sdb.detailsSDB.idId;
            }
            return enrSdb;
        }

        /// <summary>
        /// Fills a record already loaded by id in place rather than building a new one. For
        /// commission types the given detail first takes the main entry's bCtrlSmic, so each
        /// commission line follows the main SMIC control; when detailSdb is sdb.detailsSDB that
        /// assignment changes nothing.
        /// </summary>
        internal void ConvertirEnEnr(SalaireDeBase sdb, DetailSalaireDeBase detailSdb, BRIDATOEnrSalaire_de_base enrSdb)
        {
            enrSdb.dDatePeriode = sdb.dDatePeriode;
            enrSdb.idCtt = sdb.idCtt;
            enrSdb.iPeriodicite = sdb.iPeriodicite;
            enrSdb.bIndemCpInclus = sdb.bIndemCpInclus;
            enrSdb.bComFraisProInc = sdb.bComFraisProInc;
            enrSdb.bRemMinVrp = sdb.bRemMinVrp;
            enrSdb.bJoursReels = sdb.bJoursReels;
            enrSdb.sDateDeb = sdb.dDateDeb;
            enrSdb.sDateFin = sdb.dDateFin;

            if (EstUneCommission(sdb))
            {
                detailSdb.bCtrlSmic = sdb.detailsSDB.bCtrlSmic;
            }
            AffecterSalaireDeBaseAEnr(detailSdb, enrSdb);
        }

        /// <summary>
        /// Copies the per-line fields shared by main and detail rows; the contract id, dates and
        /// idId are not touched here. MontantSalFictif lands in rMontantSalFictif.
        /// </summary>
        private void AffecterSalaireDeBaseAEnr(DetailSalaireDeBase detailSdb, BRIDATOEnrSalaire_de_base enr)
        {
            enr.sLibelle = detailSdb.sLibelle;
            enr.rTxSal = detailSdb.rTxSal;
            enr.rMtSal = detailSdb.rMtSal;
            enr.bCtrlSmic = detailSdb.bCtrlSmic;
            enr.bCtrlMinConv = detailSdb.bCtrlMinConv;
            enr.iMtType = detailSdb.iMtType;
            enr.rBaseSal = detailSdb.rBaseSal;
            enr.bTxEnPct = detailSdb.bTxEnPct;
            enr.iType = detailSdb.iType;
            enr.sGriCode = detailSdb.sGriCode;
            enr.iOrdreSaisie = detailSdb.iOrdreSaisie;
            enr.iDecimal = detailSdb.iDecimal;
            enr.bAffCptAnnuel = detailSdb.bAffCptAnnuel;
            enr.bAffJourMois = detailSdb.bAffJourMois;
            enr.rMontantSalFictif = detailSdb.MontantSalFictif;
            enr.rMttSaisi = detailSdb.rMttSaisi;
            enr.bLongueDuree = detailSdb.bLongueDuree;
        }

        /// <summary>
        /// Order matters: the SMIC values come first, then the type (which may clear rTxSal and
        /// reset iDecimal), then the director flags, which are only ever switched on.
        /// </summary>
        private void AffecterValeursSalaireDeBase(SalaireDeBase sdb, string periode)
        {
            BRIDATOContrat ctt = metierContrat.RecupererContratEnEntite(sdb.idCtt);

            AffecterSmic(sdb, periode);
            AffecterTypeSDB(sdb, ctt);
            AffecterSdbDirigeant(sdb, ctt);
        }

        /// <summary>
        /// The conventional rate and value start equal to the hourly and monthly SMIC of the given
        /// period.
        /// </summary>
        private void AffecterSmic(SalaireDeBase sdb, string periode)
        {
            sdb.detailsSDB.Smic = metierCommon.ObtenirSmicMensuel(periode);
            sdb.detailsSDB.SmicHoraire = metierCommon.ObtenirSmicHoraire(periode);
            sdb.detailsSDB.rTauxConv = sdb.detailsSDB.SmicHoraire;
            sdb.detailsSDB.rValeurConv = sdb.detailsSDB.Smic;
        }

        /// <summary>
        /// Precedence is apprentice, professionalisation, intern, then piecework; each returns
        /// early, so iDecimal and rTxSal are left as they are for those types. Otherwise decimals
        /// are reset to 4 and the type follows sdb.sUniteMesure, while every other test reads the
        /// contract. A unit matching no branch leaves TypeSDB unchanged.
        /// </summary>
        private void AffecterTypeSDB(SalaireDeBase sdb, BRIDATOContrat ctt)
        {
            // A contract counts as apprentice only when the nature check passes and
            // ControlerApprenti returns no item; the same pattern applies to professionalisation
            // below.
            bool contratApprenti = metierContrat.VerifierApprenti(ctt.sNatureContrat, ctt.sDispositifPublic)
                && !metierContrat.ControlerApprenti(ctt, false).Any();

            bool contratPro = metierContrat.VerifierCtPro(ctt.sNatureContrat, ctt.sDispositifPublic)
                && !metierContrat.ControlerContratPro(ctt, false).Any();

            bool contratStagiaire = metierContrat.VerifierStagiaire(ctt.sNatureContrat, ctt.sUniteMesure, ctt.sStatutCategoriel, ctt.sDispositifPublic, ctt.sModaliteExercice);
            bool isContratALaTache = metierContrat.VerifierALaTache(ctt.sUniteMesure);

            if (contratApprenti)
            {
                sdb.TypeSDB = (int)Types_SDB.Contrat_apprenti;
                return;
            }

            if (contratPro)
            {
                sdb.TypeSDB = (int)Types_SDB.Contrat_professionnalisation;
                return;
            }

            if (contratStagiaire)
            {
                sdb.TypeSDB = (int)Types_SDB.Contrat_stagiaire;
                return;
            }

            if(isContratALaTache)
            {
                sdb.TypeSDB = (int)Types_SDB.Contrat_a_la_tache;
                return;
            }

            // Reached only for the non-special contracts, so any decimal count entered for them is
            // replaced by 4.
            sdb.detailsSDB.iDecimal = DECIMAL_PAR_DEFAUT;
            string uniteMesure = sdb.sUniteMesure;
            if (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Mensuelle).ToString())
            {
                sdb.TypeSDB = (int)Types_SDB.Temps_plein;
            }
            else if (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Horaire).ToString())
            {
                sdb.TypeSDB = (int)Types_SDB.Temps_partiel;

                // For hourly contracts the rate is cleared unless the contract is an occasional
                // trainer, in which case the rate is kept.
                if(!EstFormateurOccasionnel(ctt))
                {
                    sdb.detailsSDB.rTxSal = null;
                }
            }
            else if (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Journaliere).ToString())
            {
                // Daily contracts always lose their rate.
                sdb.TypeSDB = (int)Types_SDB.Temps_partiel_au_jour;
                sdb.detailsSDB.rTxSal = null;
            }
            else if (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.AutreMesure).ToString()
                && ctt.sModaliteExercice == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ModaliteExercice.AutreMesure).ToString())
            {
                // Expects sCodePcs to hold at least three characters; only its prefix is compared,
                // so any code starting with the VRP code enters this branch. A VRP code whose
                // complement matches neither value leaves TypeSDB unchanged.
                if (ctt.sCodePcs.Substring(0,3) == codePcsVRP)
                {
                    // The multi-card type needs both the complement and the VRP convention; the
                    // exclusive type needs the complement alone.
                    if(ctt.sCompltPcs == complPcsVRPMulticarte 
                        && ctt.sConvCol == CODE_CONVENTION_VRP)
                    {
                        sdb.TypeSDB = (int)Types_SDB.Commission_VRP_rémunération_directe_multicartes;
                    }
                    else if(ctt.sCompltPcs == complPcsVRPExclusifs)
                    {
                        sdb.TypeSDB = (int)Types_SDB.Commission_VRP_rémunération_directe_exclusifs_BTP;

                    }                           
                }
                else if (ctt.sCodePcs == codePcsNegoImmoCadre
                        && ctt.sCompltPcs == sCompltPcsNegoImmoAgent)
                {
                    sdb.TypeSDB = (int)Types_SDB.VRP_notaires_négociateurs_immobiliers_agents_mandataires;
                }

                // Checked after the VRP tests, so a contract matching all three director
                // conditions ends up with the director type even if a VRP type was set just above.
                if (ctt.sStatutCategoriel == pasCotisationRetraite
             && ctt.sNatureEmploi == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.NatureEmploiListe.AemploiDirigeant)
             && ctt.sNatureContrat == natureContratAutre)
                {
                    sdb.TypeSDB = (int)Types_SDB.Salaire_de_base_dirigeant;
                }
            }
        }

        /// <summary>
        /// Both controls are switched on for directors; with bCtrlSmic true, VerifierControleSmic
        /// skips its SMIC comparisons. Nothing here switches them off for other contracts.
        /// </summary>
        private void AffecterSdbDirigeant(SalaireDeBase sdb, BRIDATOContrat contrat)
        {
            if (metierContrat.VerifierDirigeant(contrat))
            {
                sdb.detailsSDB.bCtrlMinConv = true;
                sdb.detailsSDB.bCtrlSmic = true;
            }
        }


        #region Récupération
        /// <summary>
        /// Turns the date into the period string and delegates to the string overload.
        /// </summary>
        public SalaireDeBase RecupererSalaireDeBaseDunContratSurPeriode(int contratId, DateTime periode)
        {
            string chainePeriode = periode.DateTimeVersDateChaine();
            return RecupererSalaireDeBaseDunContratSurPeriode(contratId, chainePeriode);
        }
        /// <summary>
        /// datePerFin is the last day of the period's month. A row is kept when its start date
        /// (with no end date), its end date or its period date falls on or before that day, then
        /// rows are ordered by period date, newest first. For a March period, rows dated January
        /// and March both pass, the March row first.
        /// </summary>
        public SalaireDeBase RecupererSalaireDeBaseDunContratSurPeriode(int contratId, string periode)
        {
            DateTime datePerFin = periode.DateChaineVersDateTime().DernierJourDuMois();

            IOrderedEnumerable<BRIDATOEnrSalaire_de_base> enrsSalaireDeBase = tableSalaireDeBase.RecupererParContrat(contratId)
                .Where((enrSdb) =>
                (string.IsNullOrEmpty(enrSdb.sDateFin) && !string.IsNullOrEmpty(enrSdb.sDateDeb) && enrSdb.sDateDeb.DateChaineVersDateTimeNullable(BRIDATODate.Format.ALL) <= datePerFin)
                ||
                (!string.IsNullOrEmpty(enrSdb.sDateFin) && enrSdb.sDateFin.DateChaineVersDateTimeNullable(BRIDATODate.Format.ALL) <= datePerFin)
                ||
                (!string.IsNullOrEmpty(enrSdb.dDatePeriode) && enrSdb.dDatePeriode.DateChaineVersDateTimeNullable(BRIDATODate.Format.ALL) <= datePerFin))
                .OrderByDescending(e => e.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.ALL));

            // The first normal entry in descending period order is the most recent one on or
            // before the period. Commission and remuneration lines are taken from the most recent
            // period of the same filtered set.
            BRIDATOEnrSalaire_de_base enrSdb = enrsSalaireDeBase.FirstOrDefault(c => c.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbNormal);
            // Period date of the newest kept row whatever its type, or null when no row passed;
            // the detail lines below come only from that exact date, so they can belong to a later
            // period than the normal row found above.
            DateTime? dateDernierePeriode = enrsSalaireDeBase.Select(e => (DateTime?)e.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.ALL)).FirstOrDefault();

            // With no normal row, a blank entry is built for the contract: the period string with
            // "01" appended as its period date, 4 decimals and amount type 1.
            if (enrSdb == null)
            {
                enrSdb = new BRIDATOEnrSalaire_de_base();
                enrSdb.idCtt = contratId;
                enrSdb.dDatePeriode = periode + "01";
                enrSdb.iDecimal = DECIMAL_PAR_DEFAUT;
                enrSdb.iMtType = 1;
            }

            DetailSalaireDeBase[] detailSalaireDeBase = enrsSalaireDeBase.ToArray().Where(c => c.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbCommission
                && c.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.ALL) == dateDernierePeriode)
                .Select((enrCom) => new DetailSalaireDeBase(enrCom)).ToArray();

            DetailSalaireDeBase[] remunerationDetailSdb = enrsSalaireDeBase.ToArray().Where(c => c.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbRemuneration
                && c.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.ALL) == dateDernierePeriode)
                .Select((enrRemun) => new DetailSalaireDeBase(enrRemun)).ToArray();

            // The contract is read again here in its record form for the SalaireDeBase
            // constructor, before the computed values are filled in.
            SalaireDeBase sdb = new SalaireDeBase(enrSdb, metierContrat.RecupererContrat(contratId), detailSalaireDeBase.ToArray(), remunerationDetailSdb.ToArray());
            AffecterValeursSalaireDeBase(sdb, periode);
            return sdb;
        }

        /// <summary>
        /// Contracts of the establishment still running on the period date are collected first,
        /// then only their commission rows stored for that period are returned.
        /// </summary>
        public BRIDATOEnrSalaire_de_base[] RecupererCommissionsDeSdb(int etabId, string periode)
        {
            // On récupère la liste des contrats de l'établissement en cours en fonction de la date de périoce
            DateTime datePerPaie = periode.DateChaineVersDateTime(BRIDATODate.Format.AAAAMMJJ);
            int[] contratsId = metierContrat.RecupererContratsEnCoursEtablissements(new int[] { etabId }, datePerPaie).Select(c => c.idId).ToArray();

            // On charge une liste de commission de la période
            return tableSalaireDeBase.RecupererParContratsSurPeriode(contratsId, datePerPaie).Where(c => c.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbCommission).ToArray();
        }

        /// <summary>
        /// Returns each contract id once, even when the contract has several commission rows in the
        /// period.
        /// </summary>
        public List<int> RecupererContratsAvecCommissionsSurPeriode(int[] contratsId, string periode)
        {
            DateTime datePeriode = periode.DateChaineVersDateTime(BRIDATODate.Format.AAAAMMJJ);
            return tableSalaireDeBase.RecupererParContratsSurPeriode(contratsId, datePeriode)
                   .Where(s => s.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbCommission)
                   .Select(s => s.idCtt).Distinct().ToList();
        }

        #endregion

        #region Sauvegarde

        #region Creation
        /// <summary>
        /// Goes through the batch path, so the single entry gets the same validation, typing and
        /// propagation.
        /// </summary>
        public void SauvegarderSalaireDeBase(SalaireDeBase sdb)
        {
            SauvegarderSalairesDeBase(new SalaireDeBase[] { sdb });
        }

        /// <summary>
        /// Contracts for the whole batch are loaded in one call. Entries are processed in array
        /// order and the loop stops by throwing the first error message of the first invalid entry,
        /// so later entries are not processed.
        /// </summary>
        public void SauvegarderSalairesDeBase(SalaireDeBase[] sdbs)
        {
            int[] idsCtt = sdbs.Select(s => s.idCtt).ToArray();
            BRIDATOContrat[] ctts = metierContrat.RecupererContratsEnEntite(idsCtt);

            foreach (SalaireDeBase sdb in sdbs)
            {
                // Validation runs on the TypeSDB the entry arrives with; the type is recomputed
                // from the contract only afterwards, and that recomputed type decides the
                // commission or remuneration handling below.
                var erreurs = VerifierSalaireDeBase(sdb);
                // Expects every idCtt to match one of the loaded contracts; AffecterTypeSDB reads
                // the contract's fields directly.
                AffecterTypeSDB(sdb, ctts.Where(c => c.idId == sdb.idCtt).FirstOrDefault());

                if (erreurs.Count == 0)
                {
                    var enrSdbs = new List<BRIDATOEnrSalaire_de_base>();
                    // The main line always takes order 0; detail lines are numbered from 1 in
                    // GererDetailSalaireDeBase.
                    sdb.detailsSDB.iOrdreSaisie = 0;
                    // A non-zero id means the stored row is loaded and overwritten in place; id 0
                    // produces a fresh record.
                    if (sdb.detailsSDB.idId != 0)
                    {
                        enrSdbs.Add(tableSalaireDeBase.SelectUnEnregistrement(sdb.detailsSDB.idId));
                        ConvertirEnEnr(sdb, sdb.detailsSDB, enrSdbs.FirstOrDefault());
                    }
                    else
                    {
                        enrSdbs.Add(ConvertirEnEnr(sdb));
                    }

                    // Only commission types reconcile commission lines and only piecework
                    // contracts reconcile remuneration lines; for other types no detail row is
                    // added or deleted.
                    if (EstUneCommission(sdb))
                    {
                        var enrCommissions = GererDetailSalaireDeBase(sdb, sdb.commissions, BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbCommission);
                        enrSdbs.AddRange(enrCommissions);
                    }
                    else if (sdb.TypeSDB == (int)Types_SDB.Contrat_a_la_tache)
                    {
                        var enrRemunerations = GererDetailSalaireDeBase(sdb, sdb.remunerations, BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbRemuneration);
                        enrSdbs.AddRange(enrRemunerations);
                    }
                    BRIDATOEnrSalaire_de_base[] enrs = enrSdbs.ToArray();
                    tableSalaireDeBase.SauvegardeEnregistrements(enrs);
                    // The main record and every detail record just saved are then copied onto the
                    // matching rows of later stored periods.
                    DupliquerSalaireDeBaseSurPeriodeSuivanteExistante(enrs);
                }
                else
                {
                    throw new BRIDATOException(erreurs.FirstOrDefault().Message);
                }
            }
        }

        /// <summary>
        /// Every field of the saved entry is copied over each later entry of the same type (and
        /// label for detail lines), except its own period date, which is restored afterwards.
        /// </summary>
        private void DupliquerSalaireDeBaseSurPeriodeSuivanteExistante(BRIDATOEnrSalaire_de_base[] enrs)
        {
            // Each saved record is handled on its own, with the later-period rows of its contract
            // fetched again for every record.
            foreach (var enr in enrs)
            {
                DateTime datePeriode = enr.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.AAAAMMJJ);
                var enrSdbs = tableSalaireDeBase.RecupererParContratSurPeriodeSuivante(enr.idCtt, datePeriode);
                if (enrSdbs.Length > 0)
                {
                    foreach (var enrSdb in enrSdbs)
                    {
                        // Normal rows match on type alone; commission and remuneration rows must
                        // also carry the same label, so a renamed detail line reaches no later
                        // row.
                        if (enrSdb.iType != enr.iType
                            || (enr.iType != (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbNormal && enrSdb.sLibelle != enr.sLibelle))
                        {
                            continue;
                        }
                        var datePer = enrSdb.dDatePeriode;
                        enrSdb.CopierBRIDATOEnrSalaire_de_base(enr);
                        enrSdb.dDatePeriode = datePer;
                    }
                    // The whole fetched array is written back, skipped rows included.
                    tableSalaireDeBase.SauvegardeEnregistrements(enrSdbs);
                }
            }
        }

        /// <summary>
        /// Reconciles the submitted detail lines with the stored rows of the same type for the
        /// contract's period. Lines are numbered 1..n in input order; a line with an id overwrites
        /// its stored row, a line with id 0 becomes a new record under the header of sdb. Stored
        /// rows whose id was not submitted are deleted at once, before the caller saves. Example:
        /// stored ids 10 and 11, submitted 10 and 0: row 10 gets order 1, the new line order 2, row
        /// 11 is deleted.
        /// </summary>
        private List<BRIDATOEnrSalaire_de_base> GererDetailSalaireDeBase(SalaireDeBase sdb, DetailSalaireDeBase[] tabDetailSalaireDeBase, BRIDATOEnrSalaire_de_base.TypeSDBEnBase typeSDBEnBase)
        {
            List<BRIDATOEnrSalaire_de_base> enrs = new List<BRIDATOEnrSalaire_de_base>();
            var detailSdbServer = tableSalaireDeBase.RecupererParContratSurPeriode(sdb.idCtt, sdb.dDatePeriode).Where(c => c.iType == (int)typeSDBEnBase);
            List<int> listIdsParametrageCommission = new List<int>();
            bool estUneUpdate;

            // A null array adds no record, so the deletion pass below removes every stored row of
            // this type.
            if (tabDetailSalaireDeBase != null)
            {
                int ordre = 0;
                foreach (DetailSalaireDeBase detail in tabDetailSalaireDeBase)
                {
                    ordre++;
                    detail.iOrdreSaisie = ordre;


                    listIdsParametrageCommission.Add(detail.idId);
                    BRIDATOEnrSalaire_de_base enrDetailCom;
                    if (detail.idId != 0)
                    {
                        enrDetailCom = tableSalaireDeBase.SelectUnEnregistrement(detail.idId);
                        ConvertirEnEnr(sdb, detail, enrDetailCom);
                    }
                    else
                    {
                        // New lines are wrapped in a SalaireDeBase carrying the header of sdb so
                        // the plain ConvertirEnEnr can be reused, and they take the main SMIC
                        // control flag.
                        SalaireDeBase sdbCom = new SalaireDeBase(sdb, detail);
                        sdbCom.detailsSDB.bCtrlSmic = sdb.detailsSDB.bCtrlSmic;
                        enrDetailCom = ConvertirEnEnr(sdbCom);
                    }
                    enrs.Add(enrDetailCom);
                }
            }
            //Gestion des Suppressions
            estUneUpdate = false;

            foreach (BRIDATOEnrSalaire_de_base sdbServeur in detailSdbServer)
            {
                estUneUpdate = false;
                // A submitted id of 0 is collected too, but the deletion pass only compares it
                // with the ids of stored rows.
                foreach (int id in listIdsParametrageCommission)
                {
                    if (sdbServeur.idId == id)
                    {
                        estUneUpdate = true;
                    }
                }
                if (!estUneUpdate)
                {
                    tableSalaireDeBase.DeleteEnregistrement(sdbServeur);
                }
            }

            return enrs;
        }

        #endregion

        #region Modification
        /// <summary>
        /// Refuses a null record. When no row is stored under the id, the record is returned as it
        /// came; otherwise the listed fields are copied onto the stored row, and fields not listed
        /// here, such as start and end dates, keep their stored values.
        /// </summary>
        private BRIDATOEnrSalaire_de_base Sauver(BRIDATOEnrSalaire_de_base enr)
        {
            if (enr == null)
            {
                throw new BRIDATOException("Données invalides");
            }

            BRIDATOEnrSalaire_de_base enrServer = tableSalaireDeBase.SelectUnEnregistrement(enr.idId);
            if (enrServer == null)
            {
                return enr;
            }

            enrServer.idCtt = enr.idCtt;
            enrServer.idId = enr.idId;
            enrServer.dDatePeriode = enr.dDatePeriode;
            enrServer.sLibelle = enr.sLibelle;
            enrServer.rBaseSal = enr.rBaseSal;
            enrServer.rTxSal = enr.rTxSal;
            enrServer.rMtSal = enr.rMtSal;
            enrServer.bCtrlSmic = enr.bCtrlSmic;
            enrServer.bCtrlMinConv = enr.bCtrlMinConv;
            enrServer.bAffCptAnnuel = enr.bAffCptAnnuel;
            enrServer.bAffJourMois = enr.bAffJourMois;
            enrServer.sGriCode = enr.sGriCode;
            enrServer.bTxEnPct = enr.bTxEnPct;
            enrServer.iPeriodicite = enr.iPeriodicite;
            enrServer.iOrdreSaisie = enr.iOrdreSaisie;
            enrServer.iType = enr.iType;
            enrServer.iMtType = enr.iMtType;
            enrServer.bIndemCpInclus = enr.bIndemCpInclus;
            enrServer.iDecimal = enr.iDecimal;
            enrServer.rMontantSalFictif = enr.rMontantSalFictif;
            enrServer.bRemMinVrp = enr.bRemMinVrp;


            return enrServer;
        }

        /// <summary>
        /// Null entries are skipped; each remaining record is merged and saved on its own.
        /// </summary>
        public void SauvegarderSalaireDeBases(BRIDATOEnrSalaire_de_base[] enrs)
        {
            foreach (BRIDATOEnrSalaire_de_base enr in enrs)
            {
                if (enr != null)
                {
                    tableSalaireDeBase.SauvegardeEnregistrement(Sauver(enr));
                }
            }
        }


        /// <summary>
        /// Loads the entry for the current pay period, switches its SMIC control on and saves it
        /// through the full save path, so validation, typing and propagation all apply.
        /// </summary>
        public void ModifierCtrlSmicSalaireDeBase(int idCtt)
        {
            SalaireDeBase sdb = RecupererSalaireDeBaseDunContratSurPeriode(idCtt, RecupererPeriodePaie());
            sdb.detailsSDB.bCtrlSmic = true;
            SauvegarderSalaireDeBase(sdb);
        }

        #endregion

        #endregion

        #region Utilitaire
        /// <summary>
        /// The "0" key stands for adding a new commission. Commission rows (type 2) with a
        /// non-empty label from the establishment's contracts follow, keyed by their row id; when
        /// several rows share a label only the first one met is kept.
        /// </summary>
        public Dictionary<string, string> RecupererListeLibelleCommissions(int idEtab)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "0", "Ajouter une autre commission" }
            };

            BRIDATOEnrContrat[] contratsEnCours = metierContrat.RecupererContratsDunEtablissement(idEtab);

            foreach (BRIDATOEnrSalaire_de_base sdb in tableSalaireDeBase.RecupererParContrats(contratsEnCours.Select(c => c.idId))
                .Where(s => s.sLibelle != ""))
            {
                if (!dic.ContainsValue(sdb.sLibelle) && sdb.iType == 2)
                {
                    dic.Add(sdb.idId.ToString(), sdb.sLibelle);
                }
            }

            return dic;
        }

        /// <summary>
        /// Only monthly and quarterly are offered, keyed by the periodicity enum values.
        /// </summary>
        public Dictionary<int, string> RecupererListePeriodicite()
        {
            return new Dictionary<int, string>
            {
                { (int)BRIDATOContratCommon.Periodicite.Mensuelle, "Mensuelle" },
                { (int)BRIDATOContratCommon.Periodicite.Trimestrielle, "Trimestrielle" }
            };
        }

        /// <summary>
        /// For a period date of 1 March 2024, datePeriodeFin is 31 March and periodeSuivante is 1
        /// April. A contract is carried forward only when it has rows on the period date, started
        /// on or before datePeriodeFin and has no exit date or leaves on or after the period date.
        /// Only normal and remuneration rows are copied; commission rows are not.
        /// </summary>
        internal void GenererSalaireDeBase(string periode, BRIDATOEnrContrat[] contrats)
        {
            DateTime datePeriode = periode.DateChaineVersDateTime(BRIDATODate.Format.AAAAMMJJ);
            DateTime datePeriodeFin = datePeriode.AddMonths(1).AddDays(-1);
            string periodeSuivante = datePeriode.AddMonths(1).DateTimeVersDateChaine(BRIDATODate.Format.ALL);

            foreach (BRIDATOEnrContrat ctt in contrats)
            {
                BRIDATOEnrSalaire_de_base[] enrSdbs = tableSalaireDeBase.RecupererParContratSurPeriode(ctt.idId, datePeriode);
                if (enrSdbs.Any() && ctt.dDateEntree.DateChaineVersDateTime(BRIDATODate.Format.AAAAMMJJ) <= datePeriodeFin)
                {
                    if (string.IsNullOrEmpty(ctt.dDateSortie) || ctt.dDateSortie.DateChaineVersDateTime(BRIDATODate.Format.AAAAMMJJ) >= datePeriode)
                    {
                        BRIDATOEnrSalaire_de_base enr = enrSdbs.FirstOrDefault(c => c.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbNormal);
                        BRIDATOEnrSalaire_de_base[] verifEnrs = tableSalaireDeBase.RecupererParContratSurPeriode(ctt.idId, periodeSuivante);

                        BRIDATOEnrSalaire_de_base verifEnr = new BRIDATOEnrSalaire_de_base();

                        // When the next period already has rows, the first of them, whatever its
                        // type, takes the normal row's values; the next period's remuneration rows
                        // are deleted so the copies below do not add to them.
                        if (verifEnrs.Any())
                        {
                            verifEnr = verifEnrs.FirstOrDefault();
                            verifEnr.CopierBRIDATOEnrSalaire_de_base(enr);
                            var enrRemuns = verifEnrs.Where(c => c.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbRemuneration);
                            if (enrRemuns.Any())
                            {
                                tableSalaireDeBase.DeleteEnregistrements(enrRemuns.ToArray());
                            }
                        }
                        else
                        {
                            // Otherwise a new record is built from the normal row.
                            verifEnr = new BRIDATOEnrSalaire_de_base(enr);
                        }

                        // Cas Contrats à la tâche, on met le montant par défaut à 0,00€ afin que le pré-remplissage ne soit pas impacté 
                        if (metierContrat.VerifierALaTache(ctt.sUniteMesure))
                        {
                            verifEnr.rBaseSal = 0.00;
                        }

                        var enrsRemunerations = enrSdbs.Where((c => c.iType == (int)BRIDATOEnrSalaire_de_base.TypeSDBEnBase.SdbRemuneration));

                        //On copie les modéles sélectionnés d'une période à une autre
                        if (enrsRemunerations.Count() > 0)
                        {
                            var listeInsert = new List<BRIDATOEnrSalaire_de_base>();

                            foreach (var rem in enrsRemunerations)
                            {
                                var enrRem = new BRIDATOEnrSalaire_de_base();

                                // Copie des paramètres du modele de remuneration
                                enrRem.CopierBRIDATOEnrSalaire_de_base(rem);
                                enrRem.rBaseSal = 0.00;
                                // The id is cleared so the copy does not carry the current period
                                // row's id.
                                enrRem.idId = 0;
                                enrRem.dDatePeriode = periodeSuivante;

                                listeInsert.Add(enrRem);
                            }

                            tableSalaireDeBase.SauvegardeEnregistrements(listeInsert.ToArray());
                        }

                        // The period date is set last because the copy above brought over the
                        // current period's date.
                        verifEnr.dDatePeriode = periodeSuivante;
                        tableSalaireDeBase.SauvegardeEnregistrement(verifEnr);
                    }
                }
            }
        }

        #endregion

        #region Vérification

        /// <summary>
        /// Errors accumulate and the caller only reports the first one. Decimals must lie between 0
        /// and 4. Non-commission entries go through the convention, SMIC and fictitious-salary
        /// checks; commission entries only through the commission checks.
        /// </summary>
        private List<Erreur> VerifierSalaireDeBase(SalaireDeBase sdb)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if (sdb == null)
            {
                erreurs.Add(new Erreur("Salaire de Base invalide !"));
            }

            if (sdb.detailsSDB.iDecimal < 0 || sdb.detailsSDB.iDecimal > DECIMAL_PAR_DEFAUT)
            {
                erreurs.Add(new Erreur("Le nombre de décimales doit être compris entre 0 et 4 compris"));
            }
            if (!EstUneCommission(sdb))
            {
                erreurs.AddRange(VerifierControleConv(sdb));
                erreurs.AddRange(VerifierControleSmic(sdb));
                erreurs.AddRange(VerifierControleMttSalFictif(sdb));
            }
            else
            {
                erreurs.AddRange(VerifierCommission(sdb));
            }

            return erreurs;
        }

        /// <summary>
        /// Rate and amount together are refused except for apprentice, professionalisation and
        /// intern types, and interns skip the SMIC comparisons. The comparisons run only when
        /// neither bTxEnPct nor bCtrlSmic is set.
        /// </summary>
        private List<Erreur> VerifierControleSmic(SalaireDeBase sdb)
        {
            List<Erreur> erreurs = new List<Erreur>();
            double? rMtSal = sdb.detailsSDB.rMtSal;
            double? rTxSal = sdb.detailsSDB.rTxSal;
            bool contratSpecifique = sdb.TypeSDB == (int)Types_SDB.Contrat_apprenti
                || sdb.TypeSDB == (int)Types_SDB.Contrat_professionnalisation
                || sdb.TypeSDB == (int)Types_SDB.Contrat_stagiaire;

            if (rMtSal != null && rTxSal != null && !contratSpecifique)
            {
                erreurs.Add(new Erreur("Le taux et le montant ne peuvent être tous deux renseignés"));
            }

            if(sdb.TypeSDB == (int)Types_SDB.Contrat_stagiaire)
            {
                return erreurs;
            }
            // Contrôle sur le montant 
            if (rMtSal != null && rTxSal == null)
            {
                if (!sdb.detailsSDB.bTxEnPct && !sdb.detailsSDB.bCtrlSmic)
                {
                    // The amount divided by rCoeff is compared with the monthly Smic: with amount
                    // 1500, rCoeff 1 and Smic 1700, the error is added.
                    double? rMtSalHoraire = rMtSal * (1 / sdb.rCoeff);
                    if (rMtSalHoraire < sdb.detailsSDB.Smic && rMtSalHoraire != null)
                    {
                        erreurs.Add(new Erreur("La valeur contractuelle saisie est inférieure au SMIC"));
                    }

                }
            }
            // Contrôle sur le taux 
            else if (rMtSal == null && rTxSal != null)
            {
                if (!sdb.detailsSDB.bTxEnPct && !sdb.detailsSDB.bCtrlSmic)
                {
                    // A rate alone is compared with the hourly SMIC instead.
                    if (rTxSal < sdb.detailsSDB.SmicHoraire && rTxSal != null)
                    {
                        erreurs.Add(new Erreur("Le taux contractuel saisi est inférieur au SMIC"));
                    }

                }
            }
            return erreurs;
        }
        /// <summary>
        /// Only refuses a rate and an amount set together, with the same three contract types
        /// exempted.
        /// </summary>
        private List<Erreur> VerifierControleConv(SalaireDeBase sdb)
        {
            List<Erreur> erreurs = new List<Erreur>();
            double? rMtSal = sdb.detailsSDB.rMtSal;
            double? rTxSal = sdb.detailsSDB.rTxSal;
            bool IsContratCpApprenti = sdb.TypeSDB == (int)Types_SDB.Contrat_apprenti
                || sdb.TypeSDB == (int)Types_SDB.Contrat_professionnalisation 
                || sdb.TypeSDB == (int)Types_SDB.Contrat_stagiaire;

            if (rMtSal != null && rTxSal != null && !IsContratCpApprenti)
            {
                erreurs.Add(new Erreur("Le taux et le montant ne peuvent être tous deux renseignés"));
            }

            return erreurs;
        }

        /// <summary>
        /// Applies only when the contract's exercise modality code is "20" and sTpsPartielTxPlein
        /// is filled. The fictitious amount is then required and must be strictly greater: 1500
        /// against a 1500 salary fails. With rMtSal null, the lifted comparison is false and no
        /// error is added.
        /// </summary>
        private List<Erreur> VerifierControleMttSalFictif(SalaireDeBase sdb)
        {
            List<Erreur> erreurs = new List<Erreur>();
            BRIDATOEnrContrat ctt = metierContrat.RecupererContrat(sdb.idCtt);

            if (ctt.sModaliteExercice == "20" && !string.IsNullOrEmpty(ctt.sTpsPartielTxPlein))
            {
                if (sdb.detailsSDB.MontantSalFictif == null)
                {
                    erreurs.Add(new Erreur("Le montant du salaire mensuel fictif temps plein doit être renseigné"));
                }
                else
                {
                    if (sdb.detailsSDB.MontantSalFictif <= sdb.detailsSDB.rMtSal)
                    {
                        erreurs.Add(new Erreur("Le montant du salaire mensuel fictif temps plein doit être supérieur au salaire mensuel"));
                    }
                }
            }
            return erreurs;
        }

        /// <summary>
        /// On the main line, base and rate must both be set or both be empty, and an amount
        /// excludes either. Each commission line is forced to the commission type, needs a
        /// non-blank label unique within the period and needs an amount or a rate.
        /// </summary>
        private List<Erreur> VerifierCommission(SalaireDeBase sdb)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if ((sdb.detailsSDB.rBaseSal != null && sdb.detailsSDB.rTxSal == null) || (sdb.detailsSDB.rBaseSal == null && sdb.detailsSDB.rTxSal != null))
            {
                erreurs.Add(new Erreur("La base ET le taux doivent être renseignés"));
            }

            if (sdb.detailsSDB.rMtSal != null)
            {
                if (sdb.detailsSDB.rBaseSal != null || sdb.detailsSDB.rTxSal != null)
                {
                    erreurs.Add(new Erreur("Un salaire de base ne peut contenir qu'un Montant ou une Base et un Taux"));
                }
            }

            // Erreur Libellé et Montant
            if (sdb.commissions != null)
            {
                foreach (DetailSalaireDeBase com in sdb.commissions)
                {
                    if (com.iType != TYPE_SDB_COMMISSION) { com.iType = TYPE_SDB_COMMISSION; }

                    // IsNullOrWhiteSpace alone already covers the IsNullOrEmpty case; a label of
                    // spaces counts as missing.
                    if (string.IsNullOrEmpty(com.sLibelle) || string.IsNullOrWhiteSpace(com.sLibelle))
                    {
                        erreurs.Add(new Erreur("Libellé manquant sur la commission"));
                    }
                    if(VerifierLibelleCommisionExistant(sdb, com))
                    {
                        erreurs.Add(new Erreur("Libellé de commission déjà existant"));
                    }
                    if (!com.rMtSal.HasValue)
                    {
                        if (!com.rTxSal.HasValue)
                        {
                            erreurs.Add(new Erreur("Une commission doit contenir un montant OU un taux"));
                        }
                    }
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Compares against every stored row of the contract's period, the normal row included; a
        /// new line (id 0) clashes with any stored row carrying the same label.
        /// </summary>
        private bool VerifierLibelleCommisionExistant(SalaireDeBase sdb, DetailSalaireDeBase commission)
        {
            var sdbs = tableSalaireDeBase.RecupererParContratSurPeriode(sdb.idCtt, sdb.dDatePeriode.DateChaineVersDateTime(BRIDATODate.Format.ALL));
            bool libelleExistant = false;
            
            foreach(var s in sdbs)
            {
                if(s.sLibelle == commission.sLibelle && s.idId != commission.idId)
                {
                    libelleExistant = true;
                }
            }

            return libelleExistant;
        }

        /// <summary>
        /// True for the four commission types; the result chooses between the commission and the
        /// non-commission validation and detail handling.
        /// </summary>
        private bool EstUneCommission(SalaireDeBase sdb)
        {
            return (sdb.TypeSDB == (int)Types_SDB.Commission_VRP_Salarié_droit_commun
                || sdb.TypeSDB == (int)Types_SDB.Commission_agent_immobilier
                || sdb.TypeSDB == (int)Types_SDB.Commission_VRP_rémunération_directe_exclusifs_BTP
                || sdb.TypeSDB == (int)Types_SDB.Commission_VRP_rémunération_directe_multicartes);
        }
        #endregion

        #region Utilitaire
        /// <summary>
        /// The activity modality is parsed only when the PCS code matches, because &amp;&amp; stops
        /// first; in that case sModaliteActivite must hold an integer.
        /// </summary>
        private bool EstFormateurOccasionnel(BRIDATOContrat ctt)
        {
            return ctt.sCodePcs == CODE_PCS_FORMATEUR 
                && int.Parse(ctt.sModaliteActivite) == (int)BRIDATOEnrContrat.ModaliteActivite.modaliteOccasionnel;
        }
        #endregion
    }
}
