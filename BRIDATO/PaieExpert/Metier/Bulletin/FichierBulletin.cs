/*
 * Builds an in-memory table of FichierBulletinLigne rows, either loaded from a CSV file or
 * assembled from database bulletins and their lines for a set of contracts over a closed Periode.
 * The public static factories differ in which bulletins they select for the period: everything
 * overlapping it, only those without a regularisation period, or a wider filter based on migration
 * flags and sPeriodeRegul. They then hand the list to the private constructor, which fetches the
 * lines and can restrict them by rubric id and by a predicate. When cumul is requested, it also
 * merges each contract's bulletins into one. Where, GroupBy, Count and Any run LINQ over
 * Table.Enregistrements, and Where and GroupBy wrap their results in new instances through the
 * private list constructor.
 */
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Bridato.UtilsDivers.Kbm;

namespace BRIDATO.PaieExpert.Metier.Bulletin
{
    /// <summary>
    /// Fonctions import/export pour le fichier de bulletins.
    /// </summary>
    public sealed class FichierBulletin
    {
        /// <summary>
        /// Contient toutes les lignes de la table.
        /// </summary>
        public KbmMemTable<FichierBulletinLigne> Table
        {
            // Assigned only by the constructors; callers change rows through
            // Table.Enregistrements, not by replacing the table.
            get; private set;
        }

        /// <summary>
        /// Constructeur à partir d'un fichier CSV.
        /// </summary>
        public FichierBulletin(string nomFichier)
        {
            // The existence check runs before Table is created, so a missing file leaves no
            // half-built instance.
            if (!File.Exists(nomFichier))
                throw new FileNotFoundException("Le fichier est introuvable", nomFichier);
            // The cast on the next line works only if the runtime type of KbmMemTableAuto is a
            // KbmMemTableCSV; otherwise it throws InvalidCastException.
            Table = new KbmMemTableAuto<FichierBulletinLigne>();

            ((KbmMemTableCSV<FichierBulletinLigne>)Table).ChargerDepuisFichierCsv(nomFichier, OptionChargement.ViderEnregistrement);
        }

        /// <summary>
        /// constructeur privé
        /// </summary>
        /// <param name="cnxDossier"> Connexion</param>
        /// <param name="contrats"> contrat à utiliser</param>
        /// <param name="p"> Période</param>
        /// <param name="listeBulletins"> Liste des bulletins</param>
        /// <param name="cumul">Si true, cumule les bulletins par contrat</param>
        private FichierBulletin(BRIDATOBddCnx cnxDossier, IEnumerable<BRIDATOEnrContrat> contrats, Periode p, List<BRIDATOEnrBulletin> listeBulletins, bool cumul = false, IEnumerable<int> idRubInclus = null, Predicate<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin> inclureLigne = null)
        {
            try
            {
                // Both bounds are required, because the cumul branch writes p.Debut and p.Fin into
                // the synthetic bulletin's date strings.
                if (!p.Debut.HasValue || !p.Fin.HasValue)
                    throw new Exception("impossible de créer un FichierBulletin sur une période ouverte");
                // Table is created before the early returns below, so an empty contract or
                // bulletin list still gives a non-null, empty Table.
                Table = new KbmMemTableAuto<FichierBulletinLigne>();

                // FirstOrDefault() == null is true for a null sequence, an empty one, or one whose
                // first element is null, and each of these returns an empty result.
                if (contrats?.FirstOrDefault() == null)
                    return;
                if (listeBulletins?.FirstOrDefault() == null)
                    return;

                var query = new BRIDATOTableLigne_bulletin(cnxDossier);
                List<BRIDATOEnrLigne_bulletin> ligneBulletinResult;
                IEnumerable<BRIDATOEnrLigne_bulletin> lesLignes;
                // idRubInclus?.FirstOrDefault() is an int? that is null only when idRubInclus
                // itself is null. An empty non-null list gives 0, which still matches "is int" and
                // so takes the rubric-filtered query with no ids. Only this branch falls back to
                // an empty array when the query returns null.
                if (idRubInclus?.FirstOrDefault() is int idRubiInclusPremiere)
                    lesLignes = query.RecupererParBulletinsEtRubriques(listeBulletins.Select(b => b.idId), idRubInclus) ?? new BRIDATOEnrLigne_bulletin[0];
                else
                    lesLignes = query.RecupererParBulletins(listeBulletins.Select(b => b.idId));

                // The predicate runs in memory after the database query. ToList materialises the
                // result so the repeated Where calls in the cumul branch do not re-run it.
                if (inclureLigne != null)
                    lesLignes = lesLignes.Where(l => inclureLigne(l)).ToList();

                List<BRIDATOEnrBulletin> bulletins;
                // Without cumul, or with a single bulletin, lines and bulletins pass through
                // unchanged and are linked by their own idBul.
                if (!cumul || listeBulletins.Count < 2)
                {
                    bulletins = listeBulletins;
                    ligneBulletinResult = lesLignes.ToList();
                }
                else
                {
                    ligneBulletinResult = new List<BRIDATOEnrLigne_bulletin>();
                    bulletins = new List<BRIDATOEnrBulletin>();

                    // One synthetic bulletin is built for each idCtt. It takes idId from the
                    // latest bulletin of that contract, so merged lines that carry that idBul
                    // resolve to it in the join below.
                    foreach (var lesBull in listeBulletins.GroupBy(b => b.idCtt))
                    {
                        // Ordering is on the dDateDeb string, so the "latest" bulletin is the one
                        // with the greatest string value; address and name fields are copied from
                        // it.
                        var dernierBulletin = lesBull.OrderBy(b => b.dDateDeb).Last();
                        bulletins.Add(new BRIDATOEnrBulletin
                        {
                            dDateDeb = p.Debut.EnChaine("yyyyMMdd"),
                            dDateFin = p.Fin.EnChaine("yyyyMMdd"),
                            idCtt = lesBull.Key,
                            sAdr1Sal = dernierBulletin.sAdr1Sal,
                            sAdr2Sal = dernierBulletin.sAdr2Sal,
                            sAdr3Sal = dernierBulletin.sAdr3Sal,
                            sNomPrenomSal = dernierBulletin.sNomPrenomSal,
                            sSalPays = dernierBulletin.sSalPays,
                            idId = dernierBulletin.idId,
                        });

                        // Rubrics at or above 9951 (Constantes.RubriqueMinCumul) are not summed.
                        // Only the lines of the latest bulletin are kept, with their values
                        // unchanged.
                        ligneBulletinResult.AddRange(lesLignes.Where(l => l.idBul == dernierBulletin.idId && l.idRub >= 9951));
                        // Rubrics below 9951 from all the contract's bulletins become one line per
                        // idRub. Amounts are summed, and rMt2 is recomputed as ΣrMt3/ΣrMt1 rounded
                        // to 4 decimals, except for rubrics 9950 and 7560 where it is summed. For
                        // example, (rMt1 1000, rMt3 50) plus (3000, 90) gives 140/4000 = 0.035,
                        // and it gives 0 when ΣrMt2 or ΣrMt1 is 0. rMt5 follows the same rule from
                        // rMt6/rMt4, except for 9950. Flags and labels come from the group's last
                        // line, and idId is 0.
                        ligneBulletinResult.AddRange(lesLignes.Where(l => lesBull.Any(b => b.idId == l.idBul) && l.idRub < 9951)
                                                            .GroupBy(l => l.idRub, (rub, lignes) => new BRIDATOEnrLigne_bulletin
                                                            {
                                                                bCrds = lignes.Last().bCrds,
                                                                bForfSoc = lignes.Last().bForfSoc,
                                                                idBul = dernierBulletin.idId,
                                                                idId = 0,
                                                                idRub = rub,
                                                                rMt1 = lignes.Sum(l => l.rMt1),
                                                                rMt2 = (!rub.In(9950, 7560)) ?
                                                                  ((lignes.Sum(l => l.rMt2) == 0) ? 0 :
                                                                     ((lignes.Sum(l => l.rMt1) == 0) ? 0 : Math.Round(lignes.Sum(l => l.rMt3) / lignes.Sum(l => l.rMt1), 4))) :
                                                                     lignes.Sum(l => l.rMt2),
                                                                rMt3 = lignes.Sum(l => l.rMt3),
                                                                rMt4 = lignes.Sum(l => l.rMt4),
                                                                rMt5 = (rub != 9950) ?
                                                                  ((lignes.Sum(l => l.rMt5) == 0) ? 0 :
                                                                     ((lignes.Sum(l => l.rMt4) == 0) ? 0 : Math.Round(lignes.Sum(l => l.rMt6) / lignes.Sum(l => l.rMt4), 4))) :
                                                                     lignes.Sum(l => l.rMt5),
                                                                rMt6 = lignes.Sum(l => l.rMt6),
                                                                rMt7 = lignes.Sum(l => l.rMt7),
                                                                rMt8 = lignes.Sum(l => l.rMt8),
                                                                rMt9 = lignes.Sum(l => l.rMt9),
                                                                rMt10 = lignes.Sum(l => l.rMt10),
                                                                sExpl = string.Empty,
                                                                sLib = lignes.Last().sLib,
                                                                sLibelle = lignes.Last().sLibelle,
                                                            }));
                    }
                }

                // Each line joins its bulletin through idBul and its contract through the
                // bulletin's idCtt. First throws InvalidOperationException if either is missing,
                // for example a bulletin whose contract is not in contrats.
                Table.Enregistrements.AddRange(ligneBulletinResult.Select(l =>
                {
                    var bul = bulletins.First(b => b.idId == l.idBul);

                    return new FichierBulletinLigne(contrats.First(c => c.idId == bul.idCtt), bul, l);
                }));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Fait un update des données du fichier en file d'attente pour un contrat donné.
        /// 
        /// Plus lent mais donne un état complet des bulletins y compris tous les bulletins normaux et en rappel
        /// avec deux fois le même montant
        /// 
        /// voir CreerFichierBulletinStrict pour un processus sans double montant
        /// </summary>
        /// <param name="contrat"> Un contrat. </param>
        /// <param name="datePeriode">Période unique</param>
        /// <param name="cumul">Si true, cumule les bulletins par contrat</param>
        public static FichierBulletin CreerFichierBulletinReel(BRIDATOBddCnx cnxDossier, BRIDATOEnrContrat contrat, Bridato.UtilsDivers.Periode datePeriode,
                                                                  bool cumul = false, IEnumerable<int> idRubInclus = null,
                                                                  Predicate<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin> inclureLigne = null)
        {
            // Wraps the single contract in an array and delegates to the multi-contract overload
            // with the same options.
            return CreerFichierBulletinReel(cnxDossier, new BRIDATOEnrContrat[] { contrat }, datePeriode, cumul, idRubInclus, inclureLigne);
        }

        /// <summary>
        /// Fait un update des données du fichier en file d'attente pour un contrat donné.
        /// </summary>
        /// <param name="contrat"> Un contrat. </param>
        /// <param name="datePeriode">Période unique</param>
        /// <param name="cumul">Si true, cumule les bulletins par contrat</param>
        public static FichierBulletin CreerFichierBulletinReel(BRIDATOBddCnx cnxDossier, IEnumerable<BRIDATOEnrContrat> contrats, Bridato.UtilsDivers.Periode datePeriode,
                                                                 bool cumul = false, IEnumerable<int> idRubInclus = null,
                                                                 Predicate<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin> inclureLigne = null)
        {
            // datePeriode.Debut.Value is read here, so an open start throws before the
            // constructor's own period check. Migration bulletins are kept only if the period
            // starts in January, starts in December with cumul ("&" binds tighter than "||"), or
            // the bulletin starts in a later year. In the second Where, "&&" also binds first. A
            // bulletin is kept if it overlaps the period and has no sPeriodeRegul, if its
            // sPeriodeRegul parsed as yyyyMM lies in the period, or if it has both date strings
            // and overlaps.
            var listeBulletins = new BRIDATOTableBulletin(cnxDossier).RecupererParContrats(contrats.Select(c => c.idId)).Where(b => !b.bMigration || datePeriode.Debut.Value.Month == 1 ||
                                                                                                                                                          datePeriode.Debut.Value.Month == 12 & cumul ||
                                                                                                                                                          b.DateDebut.Year > datePeriode.Debut.Value.Year)
                                                                                       .Where(b => datePeriode.Chevaucher(b.PeriodeCalcul) && string.IsNullOrEmpty(b.sPeriodeRegul) ||
                                                                                                     datePeriode.Contenir(b.sPeriodeRegul.Parse("yyyyMM")) ||
                                                                                                     (!string.IsNullOrEmpty(b.dDateDeb) && !string.IsNullOrEmpty(b.dDateFin) && datePeriode.Chevaucher(b.PeriodeCalcul)))
                                                                                       .ToList();

            // The selected bulletins, along with cumul, idRubInclus and inclureLigne, go through
            // the shared constructor.
            return new FichierBulletin(cnxDossier, contrats, datePeriode, listeBulletins, cumul, idRubInclus, inclureLigne);
        }

        /// <summary>
        /// Fait un update des données du fichier en file d'attente pour un contrat donné.
        /// </summary>
        /// <param name="contrat"> Un contrat. </param>
        /// <param name="datePeriode">Période unique</param>
        /// <param name="cumul">Si true, cumule les bulletins par contrat</param>
        public static FichierBulletin CreerFichierBulletinComplet(BRIDATOBddCnx cnxDossier, BRIDATOEnrContrat contrat, Bridato.UtilsDivers.Periode datePeriode,
                                                                      bool cumul = false, IEnumerable<int> idRubInclus = null,
                                                                      Predicate<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin> inclureLigne = null)
        {
            // Single-contract convenience overload of the multi-contract
            // CreerFichierBulletinComplet.
            return CreerFichierBulletinComplet(cnxDossier, new BRIDATOEnrContrat[] { contrat }, datePeriode, cumul, idRubInclus, inclureLigne);
        }

        /**
         * Fait un update des données du fichier en file d'attente pour un contrat donné.
         */
        public static FichierBulletin CreerFichierBulletinComplet(BRIDATOBddCnx cnxDossier, IEnumerable<BRIDATOEnrContrat> contrats, Bridato.UtilsDivers.Periode datePeriode,
                                                                     bool cumul = false, IEnumerable<int> idRubInclus = null,
                                                                     Predicate<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin> inclureLigne = null)
        {
            // This selection has no migration or regularisation filter, only overlap with the
            // period.
            IEnumerable<BRIDATOEnrBulletin> listeBulletins = new BRIDATOTableBulletin(cnxDossier).RecupererParContrats(contrats.Select(c => c.idId));
            // The filter is deferred and runs at the ToList call in the constructor argument.
            listeBulletins = listeBulletins.Where(b => datePeriode.Chevaucher(b.PeriodeCalcul));

            return new FichierBulletin(cnxDossier, contrats, datePeriode, listeBulletins.ToList(), cumul, idRubInclus, inclureLigne);
        }

        /// <summary>
        /// Fait un update des données du fichier en file d'attente pour un contrat donné.
        /// </summary>
        /// <param name="contrat"> Un contrat. </param>
        /// <param name="datePeriode">Période unique</param>
        /// <param name="cumul">Si true, cumule les bulletins par contrat</param>
        /// <returns>Renvoie un fichier contennant l'ensemble des données de bulletins actuellement en base pour sur la période complète. Utilisé par les bordereaux</returns>
        public static FichierBulletin CreerFichierBulletinBordereaux(BRIDATOBddCnx cnxDossier, IEnumerable<BRIDATOEnrContrat> contrats, Bridato.UtilsDivers.Periode datePeriode,
                                                                                                bool cumul = false, IEnumerable<int> idRubInclus = null)
        {
            // Same selection as CreerFichierBulletinComplet, but no line predicate can be passed.
            var listeBulletins = new BRIDATOTableBulletin(cnxDossier).RecupererParContrats(contrats.Select(c => c.idId)).Where(b => datePeriode.Chevaucher(b.PeriodeCalcul)).ToList();
            var result = new FichierBulletin(cnxDossier, contrats, datePeriode, listeBulletins, cumul, idRubInclus);

            // The filtered instance holds the same FichierBulletinLigne objects as result in a
            // separate table. A null dDateVersOrigine also counts as different from "".
            var regul = result.Where(lb => lb.dDateVersOrigine != "");
            if (regul.Count() > 0)
            {
                // The loop walks the filtered table's list, so removing from and adding to
                // result's list during iteration does not disturb the enumerator.
                foreach (var r in regul.Table.Enregistrements)
                {
                    // Removing and then re-adding moves each changed line to the end of result's
                    // list. Its sPeriodeRegul becomes the first six characters of
                    // dDateVersOrigine, and Substring throws if the value is shorter than six
                    // characters.
                    result.Table.Enregistrements.Remove(r);
                    r.sPeriodeRegul = r.dDateVersOrigine.Substring(0, 6);
                    result.Table.Enregistrements.Add(r);
                }
            }
            return result;
        }

        /// <summary>
        /// Fait un update des données du fichier en file d'attente pour un contrat donné.
        ///
        /// Plus rapide mais exclu tous les bulletins en rappels
        /// </summary>
        /// <param name="contrat"> Un contrat. </param>
        /// <param name="datePeriode">Période unique</param>
        /// <param name="cumul">Si true, cumule les bulletins par contrat</param>
        public static FichierBulletin CreerFichierBulletinStrict(BRIDATOBddCnx cnxDossier, BRIDATOEnrContrat contrat, Bridato.UtilsDivers.Periode datePeriode,
                                                                 bool cumul = false, IEnumerable<int> idRubInclus = null,
                                                                 Predicate<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin> inclureLigne = null)
        {
            // Single-contract convenience overload of the multi-contract
            // CreerFichierBulletinStrict.
            return CreerFichierBulletinStrict(cnxDossier, new BRIDATOEnrContrat[] { contrat }, datePeriode, cumul, idRubInclus, inclureLigne);
        }

        /// <summary>
        /// Fait un update des données du fichier en file d'attente pour un contrat donné.
        /// </summary>
        /// <param name="contrat"> Un contrat. </param>
        /// <param name="datePeriode">Période unique</param>
        /// <param name="cumul">Si true, cumule les bulletins par contrat</param>
        public static FichierBulletin CreerFichierBulletinStrict(BRIDATOBddCnx cnxDossier, IEnumerable<BRIDATOEnrContrat> contrats, Bridato.UtilsDivers.Periode datePeriode,
                                                                     bool cumul = false, IEnumerable<int> idRubInclus = null,
                                                                     Predicate<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin> inclureLigne = null)
        {
            // Only bulletins that overlap the period and have a null or empty sPeriodeRegul are
            // kept.
            var listeBulletins = new BRIDATOTableBulletin(cnxDossier).RecupererParContrats(contrats.Select(c => c.idId))
                                                                    .Where(b => datePeriode.Chevaucher(b.PeriodeCalcul) &&
                                                                             string.IsNullOrEmpty(b.sPeriodeRegul)).ToList();

            return new FichierBulletin(cnxDossier, contrats, datePeriode, listeBulletins, cumul, idRubInclus, inclureLigne);
        }

        /// <summary>
        /// Single-contract convenience overload of the multi-contract CreerCumulAnterieur.
        /// </summary>
        public static FichierBulletin CreerCumulAnterieur(BRIDATOBddCnx cnxDossier, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat act, DateTime datePeriode)
        {
            return CreerCumulAnterieur(cnxDossier, new BRIDATOEnrContrat[] { act }, datePeriode);
        }

        /// <summary>
        /// Builds the totals for the time before datePeriode, ending at dAvant, the day before it.
        /// For day 15 of a month after January, the period runs from the year's first day to day 14
        /// with no merging. In January, the period covers the previous month up to dAvant, with
        /// cumul on and only rubrics at or above 9951. Because that period starts in December with
        /// cumul, CreerFichierBulletinReel also keeps migration bulletins.
        /// </summary>
        public static FichierBulletin CreerCumulAnterieur(BRIDATOBddCnx cnxDossier, IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat> acts, DateTime datePeriode)
        {
            var dAvant = (datePeriode.Day == 1) ? datePeriode.AddMonths(-1).DernierJourDuMois() : datePeriode.AddDays(-1);
            if (datePeriode.Month > 1)
                return CreerFichierBulletinReel(cnxDossier, acts, new Bridato.UtilsDivers.Periode(datePeriode.PremierJourDeLAnnee(), dAvant));
            else
                return CreerFichierBulletinReel(cnxDossier, acts, new Bridato.UtilsDivers.Periode(datePeriode.AddMonths(-1).PremierJourDuMois(), dAvant), true, null, lb => lb.idRub >= 9951);
        }

        /// <summary>
        /// Returns a new instance over the matching lines; the line objects are shared, not copied.
        /// </summary>
        public FichierBulletin Where(Func<FichierBulletinLigne, bool> p)
        {
            return new FichierBulletin(Table.Enregistrements.Where(p));
        }

        /// <summary>
        /// RubriqueMinCumul equals the 9951 threshold written as a literal in the constructor and
        /// in CreerCumulAnterieur.
        /// </summary>
        public static class Constantes
        {
            public const int RubriqueMin = 1;
            public const int RubriqueMinCumul = 9951;
            public const int RubriqueMax = 100000;
        }

        /// <summary>
        /// Count and Any evaluate directly over Table.Enregistrements without building a new
        /// instance.
        /// </summary>
        public int Count(Func<FichierBulletinLigne, bool> p)
        {
            return Table.Enregistrements.Count(p);
        }

        public int Count()
        {
            return Table.Enregistrements.Count();
        }

        public bool Any()
        {
            return Table.Enregistrements.Any();
        }

        public bool Any(Func<FichierBulletinLigne, bool> p)
        {
            return Table.Enregistrements.Any(p);
        }

        /// <summary>
        /// Each key's lines are wrapped in their own FichierBulletin, and groups follow the order
        /// in which keys first appear.
        /// </summary>
        public IEnumerable<KeyValuePair<K, FichierBulletin>> GroupBy<K>(Func<FichierBulletinLigne, K> keySelector)
        {
            return Table.Enregistrements.GroupBy(keySelector, (k, l) => new KeyValuePair<K, FichierBulletin>(k, new FichierBulletin(l)));
        }

        /// <summary>
        /// Shared by Where and GroupBy; a null sequence yields an empty table instead of throwing.
        /// </summary>
        private FichierBulletin(IEnumerable<FichierBulletinLigne> lignes)
        {
            Table = new KbmMemTableAuto<FichierBulletinLigne>();
            if (lignes!=null)
                Table.Enregistrements.AddRange(lignes);
        }
    }
}
