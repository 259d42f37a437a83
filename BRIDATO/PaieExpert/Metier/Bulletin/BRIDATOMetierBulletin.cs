/*
 * Reads paid-leave and similar counters for employment contracts from stored payslips and their
 * lines. Payslips are chosen when their date range covers a requested month. Their lines are then
 * narrowed to a fixed set of counter rubric ids. RecupererCompteursDuContratSelonType builds
 * acquired, taken and balance figures for the current, N and N-1 periods, starting from those
 * lines. Values entered by hand for earlier periods then override the line values.
 * VerifierCompteursAcquisPourDecompteJoursChomesSelonContrat uses those figures to decide whether
 * a paid-leave day may be counted.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.Bulletin
{
    public class BRIDATOMetierBulletin : BRIDATOMetierPaieExpert
    {
        #region Champs

        /// <summary>
        /// Table accessors are created once per instance on the connection passed to the
        /// constructor, and every query below goes through them.
        /// </summary>
        private readonly BRIDATOTableLigne_bulletin tableLigneBulletin = null;
        private readonly BRIDATOTableBulletin tableBulletin = null;

        #endregion

        #region Constructeurs

        public BRIDATOMetierBulletin(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableLigneBulletin = new BRIDATOTableLigne_bulletin(cnx);
            tableBulletin = new BRIDATOTableBulletin(cnx);
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Returns raw payslip line records for one contract, but only those whose rubric id is in
        /// the counter list. The lines can come from several payslips when more than one covers the
        /// period.
        /// </summary>
        internal BRIDATOEnrLigne_bulletin[] RecupererCompteursCP(int idCtt, string periode)
        {
            BRIDATOEnrBulletin[] bulletins = RecupererBulletinsDesCttsSurPeriode(new int[] { idCtt }, periode);
            if (bulletins == null)
                return null;

            return tableLigneBulletin.RecupererParBulletins(bulletins.Select(b => b.idId)).Where(lb => VerifierIdRubEstCompteur(lb.idRub)).ToArray();
        }

        public bool CompteurCpDuCttVientDeMigration(int idCtt, string periode)
        {
            // Only the first payslip matching the period is checked; if none covers it, the
            // counter is reported as not migrated.
            BRIDATOEnrBulletin bulletin = RecupererBulletinsDesCttsSurPeriode(new int[] { idCtt }, periode).FirstOrDefault();
            if (bulletin == null)
                return false;

            return bulletin.bMigration;
        }

        public BRIDATOLigne_bulletin[] RecupererCompteursCPEnEntite(int idCtt, string periode)
        {
            // Same selection as RecupererCompteursCP, with each record wrapped in a
            // BRIDATOLigne_bulletin entity.
            return RecupererCompteursCP(idCtt, periode).Select(enr => new BRIDATOLigne_bulletin(enr)).ToArray();
        }

        /// <summary>
        /// Membership test against a fixed list of rubric ids; the array is rebuilt on every call.
        /// Lines whose rubric is not listed are dropped by every counter query in this class.
        /// </summary>
        private bool VerifierIdRubEstCompteur(int idRub)
        {
            // Compteurs CP : Acquis, pris, acquis n-1, pris n-1, FH.
            int[] idsRubCompteur = new int[] {  300,
                                                9007,
                                                9012,
                                                9013,
                                                9953,
                                                9963,
                                                9964,
                                                9965,
                                                9971,
                                                9972,
                                                9973,
                                                9974,
                                                9976,
                                                9983,
                                                9984,
                                                9987 };

            return idsRubCompteur.Contains(idRub);
        }

        private BRIDATOLigne_bulletin[] RecupererLigneBulletinCompteursDesBulletins(int[] idsBulletins)
        {
            // Loads the lines of all given payslips in one call, keeps counter rubrics only and
            // converts them to entities.
            return tableLigneBulletin.RecupererParBulletins(idsBulletins)
                   .Where(lb => VerifierIdRubEstCompteur(lb.idRub))
                   .Select(enr => new BRIDATOLigne_bulletin(enr)).ToArray();
        }

        private BRIDATOEnrBulletin[] RecupererBulletinsDesCttsSurPeriode(int[] idsCtts, string periode)
        {
            // Loads every payslip of the given contracts and keeps those whose start and end
            // dates, both parsed as AAAAMMJJ, form a Periode for which Contenir returns true for
            // the requested period parsed as AAAAMM.
            return tableBulletin.RecupererParContrats(idsCtts).Where(b => new Periode( BRIDATODate.DateChaineVersDateTime( b.dDateDeb, BRIDATODate.Format.AAAAMMJJ) , BRIDATODate.DateChaineVersDateTime( b.dDateFin, BRIDATODate.Format.AAAAMMJJ) ).Contenir(BRIDATODate.DateChaineVersDateTime(periode, BRIDATODate.Format.AAAAMM))).ToArray();
        }

        /// <summary>
        /// Reads payslips and counter lines for all contracts in two queries, then splits the lines
        /// per contract in memory instead of querying once per contract.
        /// </summary>
        public Dictionary<int, BRIDATOLigne_bulletin[]> RecupererCompteursCpDesCttsEnEntiteSurPeriode(int[] idsCtts, string periode)
        {
            BRIDATOEnrBulletin[] bulletins = RecupererBulletinsDesCttsSurPeriode(idsCtts, periode);
            int[] idsBulletins = bulletins.Select(b => b.idId).ToArray();
            BRIDATOLigne_bulletin[] lignesBulletinCompteurs = RecupererLigneBulletinCompteursDesBulletins(idsBulletins);

            Dictionary<int, BRIDATOLigne_bulletin[]> retour = new Dictionary<int, BRIDATOLigne_bulletin[]>();
            // Every requested contract gets a key, even with no payslip, in which case its value
            // is an empty array. A contract id repeated in idsCtts makes Dictionary.Add throw.
            foreach (int idCtt in idsCtts)
            {
                int[] idsBulletinsDuCtt = bulletins.Where(bulletin => bulletin.idCtt == idCtt).Select(bulletin => bulletin.idId).ToArray();
                // A line belongs to a contract through its payslip id (idBul), matched against
                // that contract's payslip ids.
                BRIDATOLigne_bulletin[] lignesBulletinCompteursDuCtt = lignesBulletinCompteurs.Where(ligne => idsBulletinsDuCtt.Contains(ligne.idBul)).ToArray();

                retour.Add(idCtt, lignesBulletinCompteursDuCtt);
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de vérifier si le contrat a droit a un jour de congés payés sur le bulletin courant.
        /// </summary>
        public bool VerifierCompteursAcquisPourDecompteJoursChomesSelonContrat(int idCtt)
        {
            DateTime periodePaie = RecupererPeriodePaie();
            // Only the legal paid-leave counters are considered, for the current payroll period.
            BRIDATOValeursCompteurs[] compteurs = RecupererCompteursDuContratSelonType(idCtt, BRIDATOValeursCompteurs.TypeCPCompteur.Legaux, periodePaie);

            if (compteurs.Length == 0)
                return false;

            // RecupererCompteursDuContratSelonType returns one entry per period type (EnCours,
            // AnneeN, AnneeN1), so each First finds its entry.
            BRIDATOValeursCompteurs enCours = compteurs.First(v => v.TypeCPPeriode == BRIDATOValeursCompteurs.TypeCPCompteurPeriode.EnCours);
            BRIDATOValeursCompteurs N0 = compteurs.First(v => v.TypeCPPeriode == BRIDATOValeursCompteurs.TypeCPCompteurPeriode.AnneeN);
            BRIDATOValeursCompteurs N1 = compteurs.First(v => v.TypeCPPeriode == BRIDATOValeursCompteurs.TypeCPCompteurPeriode.AnneeN1);

            // Tant que les acquis n'ont pas atteint 5 on n'est a pas autorisé a générer le congés payés
            if (N1.Solde > 0)
            {
                // Only the oldest period that still has a positive balance is tested: N-1 first,
                // then N, then the current period. For example, N-1 acquired 10 and taken 10 gives
                // a balance of 0, so N is tested. If N has 3 acquired and 1 taken, its balance is
                // 2 but 3 is below 5, so the result is false even if the current period has 6
                // acquired.
                if (N1.Acquis >= 5)
                    return true;
            }
            else if (N0.Solde > 0)
            {
                if (N0.Acquis >= 5)
                    return true;
            }
            else if (enCours.Solde > 0)
            {
                if (enCours.Acquis >= 5)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Builds the three counter periods for one contract and counter type from the previous
        /// month's data. Values start from the payslip lines, and any earlier values entered by
        /// hand for that period override them.
        /// </summary>
        public BRIDATOValeursCompteurs[] RecupererCompteursDuContratSelonType(int idCtt, BRIDATOValeursCompteurs.TypeCPCompteur typeCp, DateTime? periodeDemandee = null)
        {
            // Reference month is the requested period, or the payroll period when none is given,
            // moved back one month. A March payroll period reads February data, formatted as
            // AAAAMMJJ.
            string periode = BRIDATODate.DateTimeVersDateChaine((periodeDemandee ?? RecupererPeriodePaie()).AddMonths(-1), BRIDATODate.Format.AAAAMMJJ);

            // Variables temporaires
            double tmpEnCoursAcquis = 0, tmpEnCoursPris = 0,
                   tmpN0Acquis = 0, tmpN0Pris = 0,
                   tmpN1Acquis = 0, tmpN1Pris = 0,
                   tmpTauxJournN0 = 0, tmpTauxJournN1 = 0;
            int typeValeurAnterieures = 0;
            List<int> lstIdRub = new List<int>();

            // Each counter type picks the rubric of its entered earlier values and the payslip
            // rubrics to read. If typeCp matches no case, lstIdRub stays empty and
            // typeValeurAnterieures stays 0, so no payslip line is used.
            switch (typeCp)
            {
                case BRIDATOValeursCompteurs.TypeCPCompteur.Legaux:
                    typeValeurAnterieures = BRIDATOEnrMois_travail.BRIDATORubValeursAnterieuresCalcules.ACQUIS_CP;
                    lstIdRub.AddRange(new int[] { BRIDATOConstantes.IDRUB.CP.ACQ, BRIDATOConstantes.IDRUB.CP.ACQ_MODIF, BRIDATOConstantes.IDRUB.CP.N1 });
                    break;

                case BRIDATOValeursCompteurs.TypeCPCompteur.Conventionnels:
                    typeValeurAnterieures = BRIDATOEnrMois_travail.BRIDATORubValeursAnterieuresCalcules.ACQUIS_CN;
                    lstIdRub.AddRange(new int[] { BRIDATOConstantes.IDRUB.CN.ACQ, BRIDATOConstantes.IDRUB.CN.ACQ_MODIF, BRIDATOConstantes.IDRUB.CN.N1, BRIDATOConstantes.IDRUB.CNO.DEBIT });
                    break;

                case BRIDATOValeursCompteurs.TypeCPCompteur.RTT:
                    typeValeurAnterieures = BRIDATOEnrMois_travail.BRIDATORubValeursAnterieuresCalcules.ACQ_RTT;
                    lstIdRub.Add(BRIDATOConstantes.IDRUB.RTT.PRIS);
                    break;

                case BRIDATOValeursCompteurs.TypeCPCompteur.RC:
                    typeValeurAnterieures = BRIDATOEnrMois_travail.BRIDATORubValeursAnterieuresCalcules.ACQ_RC;
                    lstIdRub.Add(BRIDATOConstantes.IDRUB.RC.PRIS);
                    break;

                case BRIDATOValeursCompteurs.TypeCPCompteur.FH:
                    typeValeurAnterieures = BRIDATOEnrMois_travail.BRIDATORubValeursAnterieuresCalcules.ACQ_FH;
                    lstIdRub.Add(BRIDATOConstantes.IDRUB.FH.PRIS);
                    break;
            }

            // Valeurs récupérées sur les lignes bulletins
            BRIDATOEnrLigne_bulletin[] t = RecupererCompteursCP(idCtt, periode)?.Where(lb => lstIdRub.Contains(lb.idRub)).ToArray();
            if (t != null)
            {
                foreach (var val in t)
                {
                    // Each recognised rubric overwrites the figures it maps to. When several lines
                    // share a rubric, the last one read wins.
                    switch (val.idRub)
                    {
                        // The base acquisition rubric feeds the current period, with rMt1 as
                        // acquired and rMt2 as taken.
                        case BRIDATOConstantes.IDRUB.CN.ACQ:
                        case BRIDATOConstantes.IDRUB.CP.ACQ:
                            tmpEnCoursAcquis = val.rMt1;
                            tmpEnCoursPris = val.rMt2;
                            break;

                        case BRIDATOConstantes.IDRUB.CP.N1:
                        case BRIDATOConstantes.IDRUB.CN.N1:
                            tmpN1Acquis = val.rMt1;
                            tmpN1Pris = val.rMt2;
                            break;

                        // The modified-acquisition rubric feeds the N period, not the current one.
                        case BRIDATOConstantes.IDRUB.CP.ACQ_MODIF:
                        case BRIDATOConstantes.IDRUB.CN.ACQ_MODIF:
                            tmpN0Acquis = val.rMt1;
                            tmpN0Pris = val.rMt2;
                            break;

                        // For RC and RTT, acquired is the sum of rMt1 and rMt2, and taken is rMt3.
                        // With rMt1 4, rMt2 1 and rMt3 2 this gives 5 acquired and 2 taken.
                        case BRIDATOConstantes.IDRUB.RC.PRIS:
                            tmpEnCoursAcquis = val.rMt1 + val.rMt2;
                            tmpEnCoursPris = val.rMt3;
                            break;

                        case BRIDATOConstantes.IDRUB.RTT.PRIS:
                            tmpEnCoursAcquis = val.rMt1 + val.rMt2;
                            tmpEnCoursPris = val.rMt3;
                            break;

                        // These two rubrics carry only a daily rate in rMt2, one for N and one for
                        // N-1. They count only if they also passed the lstIdRub filter.
                        case 9983:
                            tmpTauxJournN0 = val.rMt2;
                            break;

                        case 9984:
                            tmpTauxJournN1 = val.rMt2;
                            break;

                        // This rubric sets both daily rates: rMt5 for N and rMt2 for N-1.
                        case BRIDATOConstantes.IDRUB.CNO.DEBIT:
                            tmpTauxJournN0 = val.rMt5;
                            tmpTauxJournN1 = val.rMt2;
                            break;

                        case BRIDATOConstantes.IDRUB.FH.PRIS:
                            tmpEnCoursAcquis = val.rMt1;
                            tmpEnCoursPris = val.rMt3;
                            break;
                    }
                }
            }

            // Valeurs récupérées sur les valeurs antérieures
            BRIDATOValeurAnterieureSaisie[] valeursAnterieures = new BRIDATOMetierValeurAnterieureSaisie(cnxDia).RecupererValeursAnterieuresDuContratSelonPeriode(idCtt, periode).Where(v => v.idRub == typeValeurAnterieures).ToArray();
            foreach (var val in valeursAnterieures)
            {
                // iElementRub is cast to the element enum; numbers outside the listed cases are
                // ignored.
                switch ((BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs)val.iElementRub)
                {
                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.EnCoursAcquis:
                        tmpEnCoursAcquis = val.rValeur;
                        break;

                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.EnCoursPris:
                        tmpEnCoursPris = val.rValeur;
                        break;

                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.N0Acquis:
                        tmpN0Acquis = val.rValeur;
                        break;

                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.N0Pris:
                        tmpN0Pris = val.rValeur;
                        break;

                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.N1Acquis:
                        tmpN1Acquis = val.rValeur;
                        break;

                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.N1Pris:
                        tmpN1Pris = val.rValeur;
                        break;   
                    
                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.N1TauxJourn:
                        tmpTauxJournN1 = val.rValeur;
                        break;   
                    
                    case BRIDATOEnrValeur_anterieure_saisie.ListeElementValeursAnterieurs.N0TauxJourn:
                        tmpTauxJournN0 = val.rValeur;
                        break;
                }
            }

            // Balance is acquired minus taken, so 25 acquired and 12 taken gives 13; it can be
            // negative. The current period's daily rate is always 0.
            return new List<BRIDATOValeursCompteurs>
            {
                new BRIDATOValeursCompteurs
                {
                    TypeCPPeriode = BRIDATOValeursCompteurs.TypeCPCompteurPeriode.EnCours,
                    Acquis = tmpEnCoursAcquis,
                    Pris = tmpEnCoursPris,
                    Solde = tmpEnCoursAcquis - tmpEnCoursPris,
                    TauxJournalier = 0
                },

                new BRIDATOValeursCompteurs
                {
                    TypeCPPeriode = BRIDATOValeursCompteurs.TypeCPCompteurPeriode.AnneeN,
                    Acquis = tmpN0Acquis,
                    Pris = tmpN0Pris,
                    Solde = tmpN0Acquis - tmpN0Pris,
                    TauxJournalier = tmpTauxJournN0
                },

                new BRIDATOValeursCompteurs
                {
                    TypeCPPeriode = BRIDATOValeursCompteurs.TypeCPCompteurPeriode.AnneeN1,
                    Acquis = tmpN1Acquis,
                    Pris = tmpN1Pris,
                    Solde = tmpN1Acquis - tmpN1Pris,
                    TauxJournalier = tmpTauxJournN1
                }
            }.ToArray();
        }

        /// <summary>
        /// Methode permettant de vérifier si mois moins dans le contrat permet de savoir si le client a commencé la paie
        /// </summary>
        public bool VerifierBulletinsSurPeriodePrec()
        {
            // Checks whether any payslip, for any contract, covers the month before the payroll
            // period.
            DateTime periodePaie = RecupererPeriodePaie();
            string PeriodePrec =BRIDATODate.DateTimeVersDateChaine(periodePaie.AddMonths(-1), BRIDATODate.Format.AAAAMMJJ);
            // Loads every payslip in the table and applies the same date-range test as
            // RecupererBulletinsDesCttsSurPeriode.
            return tableBulletin.RecupererTous().Where(b => new Periode(BRIDATODate.DateChaineVersDateTime(b.dDateDeb, BRIDATODate.Format.AAAAMMJJ), BRIDATODate.DateChaineVersDateTime(b.dDateFin, BRIDATODate.Format.AAAAMMJJ)).Contenir(BRIDATODate.DateChaineVersDateTime(PeriodePrec, BRIDATODate.Format.AAAAMM))).ToArray().Any();
            
        }

        #endregion
    }
}
