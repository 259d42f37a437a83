/*
 * Keeps process-wide, per-server in-memory caches of reference tables read over the paie-commun
 * MySQL connection. Each table has its own static dictionary keyed by that connection's host and
 * port, guarded by its own ReaderWriterLock. A public GetX method reads the table on first use, or
 * after the entry has been flagged obsolete, and returns the shared cache object. A private
 * InvaliderX method only sets that flag, so the reload happens lazily on the next GetX call.
 * Invalider flags every cache for one server and clears the per-server preload flag in
 * prechargementEffectue, and Precharger loads a fixed subset once per server. A few helpers filter
 * the cached Variable and Regle rows by pay period.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.DiaClient.Metier;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Calcul.Cache
{
    /// <summary>
    /// All state is static, so every thread and every caller in the process shares the same caches.
    /// Dictionary entries are never removed, only flagged obsolete and replaced on the next read.
    /// Each table pairs a plain Dictionary with its own ReaderWriterLock, so reloading one table
    /// never blocks readers of a different table. The class is neither partial nor instantiable, so
    /// every private InvaliderX method is reached only through the calls made in this class.
    /// </summary>
    public static class CacheCPaieBRIDATO
    {
        #region Table ligne_grille

        /// <summary>
        /// Maps a server key to the loaded ligne_grille cache. The key is the paie-commun host, a
        /// colon, then the port. Two connections that reach the same host and port share one entry,
        /// whatever else differs between them, such as the user or the schema they were opened
        /// with.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLigne_grille>> _LigneGrille = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLigne_grille>>();

        /// <summary>
        /// Guards _LigneGrille. Many threads may look up entries at once under the reader lock,
        /// while storing, disposing or flagging an entry needs the writer lock. The same lock
        /// serves every server key, so a reload for one server briefly blocks ligne_grille readers
        /// for all servers.
        /// </summary>
        private static readonly ReaderWriterLock verrouLigneGrille = new ReaderWriterLock();

        /// <summary>
        /// Returns the ligne_grille cache for the connection's server, loading it when it is absent
        /// or has been flagged obsolete. Rows come from RecupererTous and are sorted before caching
        /// by grille code, then date, then sValE1, then sValE2. Null fields are treated as empty
        /// strings, so rows with a missing field sort before all others. The returned object is
        /// shared with every other caller for the same server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrLigne_grille> GetLigneGrille(BRIDATOBddDiaClientCnx cnxDia)
        {
            // Timeout.Infinite means the call waits as long as it takes for a writer to finish; it
            // never gives up with a timeout exception. The reader lock taken here is held across
            // the whole method, including the upgrade path. The outer finally releases it on every
            // exit, including the early return inside the writer section and an exception thrown
            // by the load.
            verrouLigneGrille.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                // Example key: a host named srvpaie on port 3306 gives "srvpaie:3306". The port is
                // concatenated as text, so the same host reached on another port gets a separate
                // cache entry.
                string serveur = paieCommun.host + ":" + paieCommun.port;
                // Fast path: a present, non-obsolete entry is returned under the shared reader
                // lock without any write or database access. This is the only path taken once a
                // server's table has been loaded and not invalidated.
                if (!_LigneGrille.ContainsKey(serveur) || _LigneGrille[serveur].Obsolete)
                {
                    // UpgradeToWriterLock may release the reader lock while it waits, so another
                    // thread can take the writer lock first and reload the entry in the meantime.
                    // The cookie records this thread's reader state so that
                    // DowngradeFromWriterLock can restore it exactly afterwards.
                    LockCookie cookie = verrouLigneGrille.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        // Second check after the upgrade, needed because the first check was made
                        // before the lock could be released. If another thread already reloaded
                        // the entry, it is no longer obsolete and is returned as is, which avoids
                        // a second database read. If it is still obsolete, it is disposed before
                        // being replaced.
                        if (_LigneGrille.ContainsKey(serveur))
                        {
                            if (_LigneGrille[serveur].Obsolete)
                                _LigneGrille[serveur].Dispose();
                            else
                                return _LigneGrille[serveur];
                        }

                        // The table object reads through the paie-commun connection, not through
                        // the caller's client connection, which is why every cache is keyed by
                        // that connection's host and port.
                        BRIDATOTableLigne_grille tableLgGrille = new BRIDATOTableLigne_grille(paieCommun);
                        // Sort keys: sGriCode, sValE1 and sValE2 use ordinal comparison, which
                        // compares character codes, so it is case-sensitive and ignores culture.
                        // dDate uses the default string comparer. Example: codes "B", "a" and null
                        // sort as null (treated as ""), then "B", then "a", because "B" has a
                        // lower character code than "a". "CLEUNIQUE" is passed to the cache
                        // constructor as its second argument. The store replaces any entry
                        // disposed just above, and it happens under the writer lock.
                        _LigneGrille[serveur] = new CacheBRIDATOEnr<BRIDATOEnrLigne_grille>(tableLgGrille.RecupererTous().OrderBy(lg => lg.sGriCode ?? "", StringComparer.Ordinal).ThenBy(lg => lg.dDate ?? "").ThenBy(lg => lg.sValE1 ?? "", StringComparer.Ordinal).ThenBy(lg => lg.sValE2 ?? "", StringComparer.Ordinal), "CLEUNIQUE");
                    }
                    finally
                    {
                        // Downgrading with the cookie returns this thread to holding the reader
                        // lock. This keeps the outer ReleaseReaderLock balanced whether the load
                        // succeeded, threw, or returned early from the second check.
                        verrouLigneGrille.DowngradeFromWriterLock(ref cookie);
                    }
                }
                // Still under the reader lock, so no writer can replace or flag the entry between
                // the store above and this read.
                return _LigneGrille[serveur];
            }
            finally
            {
                verrouLigneGrille.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags the server's ligne_grille entry as obsolete without reloading it. The next
        /// GetLigneGrille call disposes the entry and rebuilds it. Until then, readers keep
        /// receiving the old rows. A server that was never loaded is left alone, so no entry is
        /// created. Only Invalider calls this method.
        /// </summary>
        private static void InvaliderLigneGrille(string serveur)
        {
            if (!_LigneGrille.ContainsKey(serveur))
                return;

            // The writer lock waits until current readers have finished, including a thread that
            // is in the middle of a reload. The flag therefore lands on whichever entry is current
            // once they are done.
            verrouLigneGrille.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _LigneGrille[serveur].Obsolete = true;
            }
            finally
            {
                verrouLigneGrille.ReleaseWriterLock();
            }
        }

        #endregion
        /// <summary>
        /// Retourne la variable qui a le code égal à codeVar, avec la date de variable la plus récente par rapport à périod
        /// </summary>
        /// <param name="cnxDia"></param>
        /// <param name="codeVar"></param>
        /// <param name="periode"></param>
        /// <returns></returns>
        public static BRIDATOEnrVariable GetVariable(BRIDATOBddDiaClientCnx cnxDia, int codeVar, DateTime periode)
        {
            // Returns the most recent row for codeVar whose month starts on or before periode.
            // Each row's year and month are turned into the first day of that month, rows are
            // sorted newest first, filtered, and the first survivor is returned. Example: with
            // rows for code 5 in months 3 and 8 of one year and periode in month 6 of that year,
            // month 8 starts after periode and is dropped, so month 3 is returned. If nothing
            // matches, the result is the default value. A month outside 1–12 makes the DateTime
            // constructor throw. Rows with the same code and month keep their Items order, and the
            // earlier one wins.
            return GetVariable(cnxDia).Items.OrderByDescending(v => new DateTime(v.iAnnee, v.iMois, 1)).Where(v => new DateTime(v.iAnnee, v.iMois, 1) <= periode && v.iCode == codeVar).FirstOrDefault();
        }

        /// <summary>
        /// Retourne les règles applicables sur cette période
        /// </summary>
        /// <param name="cnxDia"></param>
        /// <param name="periode"></param>
        /// <returns></returns>
        public static List<BRIDATOEnrRegle> GetRegle(BRIDATOBddDiaClientCnx cnxDia, DateTime periode)
        {
            // Keeps only the rules whose optional DateDebut–DateFin range contains periode. Both
            // bounds are inclusive, and a missing bound leaves that side open. Example: DateDebut
            // null and DateFin equal to periode is kept; DateDebut one day after periode is
            // dropped. The comparisons include the time of day, so a DateFin at midnight excludes
            // a periode later that same day.
            return GetRegle(cnxDia).Items.Where(r => {
                // The HasValue tests come first because a lifted comparison against a null bound
                // is false, which would otherwise reject rules whose range is open on that side.
                if ((!r.DateDebut.HasValue || r.DateDebut <= periode) && (!r.DateFin.HasValue || r.DateFin >= periode))
                    return true;
                return false;
            }).ToList();
        }

        /// <summary>
        /// Wraps each rule applicable on periode in a KbmEnrRegleCommun and sets its Ordre from the
        /// rule's code, family and type. The list keeps GetRegle's order and is not sorted here.
        /// With n rules: a rule with iCode &gt; 0 gets n; otherwise family 6 with a type other than
        /// 57 gets n - 1; family 6 with type 57 gets n - 2; every other rule gets 0. Example with
        /// 10 rules: Ordre is 10, 9, 8 or 0.
        /// </summary>
        public static List<KbmEnrRegleCommun> GetRegleOrdre(BRIDATOBddDiaClientCnx cnxDia, DateTime periode)
        {
            var lstReglesPeriod = GetRegle(cnxDia, periode);
            // Counted once, before the loop, so every rule's Ordre is relative to the same total.
            // With a single rule of family 6 and type 57, n - 2 gives an Ordre of -1.
            int nbRegles = lstReglesPeriod.Count;
            var lstReg = new List<KbmEnrRegleCommun>();
            foreach (var regle in lstReglesPeriod)
            {
                int ordre = 0;
                // The code test comes first, so a family 6 rule with a positive iCode still gets n
                // rather than n - 1 or n - 2.
                if (regle.iCode > 0)
                    ordre = nbRegles;
                else if (regle.iFamille == 6 && regle.iType != 57)
                    ordre = nbRegles - 1;
                else if(regle.iFamille == 6 && regle.iType == 57)
                    ordre = nbRegles - 2;

                // Each wrapper is a new object, while the rule it wraps is the row shared from the
                // Regle cache.
                lstReg.Add(new KbmEnrRegleCommun(regle) { Ordre = ordre });
            }

            return lstReg;
        }

        /// <summary>
        /// Préchargement de certains caches
        /// </summary>
        /// <param name="cnxDia"></param>
        public static void Precharger(BRIDATOBddDiaClientCnx cnxDia)
        {
            // PrechargerCachesAuto returns false when this server's preload has already run since
            // the last invalidation. In that case nothing else is loaded either, not even
            // ligne_grille.
            if (PrechargerCachesAuto(cnxDia))
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;

                // ligne_grille is loaded only on a preload that actually ran, after the thirteen
                // tables loaded by PrechargerCachesAuto. The returned cache is not kept here; the
                // call only fills _LigneGrille.
                GetLigneGrille(cnxDia);
            }
        }

        /// <summary>
        /// Invalidation de certains caches
        /// </summary>
        /// <param name="cnxDia"></param>
        public static void Invalider(BRIDATOBddDiaClientCnx cnxDia)
        {
            BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
            // Built exactly as in the GetX methods, so invalidation reaches the entries loaded
            // through any connection to the same host and port.
            string serveur = paieCommun.host + ":" + paieCommun.port;

            // ligne_grille is flagged here because InvaliderCachesAuto does not cover it. Nothing
            // is reloaded until the next GetX or Precharger call for this server.
            InvaliderLigneGrille(serveur);
            // Besides flagging the 53 other tables, this also sets the preload flag back to false,
            // so the next Precharger for this server runs the full preload again.
            InvaliderCachesAuto(serveur);
        }

        /// <summary>
        /// Per-server preload flag, keyed like the caches. It becomes true when
        /// PrechargerCachesAuto starts for that key and goes back to false in InvaliderCachesAuto.
        /// It is a ConcurrentDictionary because it is read and written without holding any of the
        /// table locks.
        /// </summary>
        private static readonly ConcurrentDictionary<string, bool> prechargementEffectue = new ConcurrentDictionary<string, bool>();

        #region Table Bloc_dsn

        /// <summary>
        /// Bloc_dsn rows per server key. The table is not in the preload set, so the first
        /// GetBlocDsn call for a server pays for the database read.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrBloc_dsn>> _BlocDsn = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrBloc_dsn>>();

        private static readonly ReaderWriterLock verrouBlocDsn = new ReaderWriterLock();

        /// <summary>
        /// Uses the same load-on-demand scheme as GetLigneGrille: a reader lock for the fast path,
        /// an upgrade and a second check before reloading, then a downgrade so the final read and
        /// the release stay balanced. Unlike ligne_grille, rows are cached in the order the table
        /// object holds them, with no sort and no key argument.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrBloc_dsn> GetBlocDsn(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouBlocDsn.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_BlocDsn.ContainsKey(serveur) || _BlocDsn[serveur].Obsolete)
                {
                    LockCookie cookie = verrouBlocDsn.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_BlocDsn.ContainsKey(serveur))
                        {
                            if (_BlocDsn[serveur].Obsolete)
                                _BlocDsn[serveur].Dispose();
                            else
                                return _BlocDsn[serveur];
                        }

                        BRIDATOTableBloc_dsn tableBloc_dsn = new BRIDATOTableBloc_dsn(paieCommun);
                        // The table object's enregistrements collection is handed to the cache as
                        // it is. What the Bloc_dsn table instance holds after construction is what
                        // every caller for this server sees until the next invalidation.
                        _BlocDsn[serveur] = new CacheBRIDATOEnr<BRIDATOEnrBloc_dsn>(tableBloc_dsn.enregistrements);
                    }
                    finally
                    {
                        verrouBlocDsn.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _BlocDsn[serveur];
            }
            finally
            {
                verrouBlocDsn.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Called only from InvaliderCachesAuto. It sets the flag and nothing more; the rows stay
        /// in memory until the next GetBlocDsn call rebuilds them.
        /// </summary>
        private static void InvaliderBlocDsn(string serveur)
        {
            if (!_BlocDsn.ContainsKey(serveur))
                return;

            verrouBlocDsn.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _BlocDsn[serveur].Obsolete = true;
            }
            finally
            {
                verrouBlocDsn.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Code_type_pers

        /// <summary>
        /// Code_type_pers cache per server. Entries are replaced but never removed, so the
        /// dictionary grows by at most one entry for each distinct host and port seen.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCode_type_pers>> _CodeTypePers = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCode_type_pers>>();

        private static readonly ReaderWriterLock verrouCodeTypePers = new ReaderWriterLock();

        /// <summary>
        /// Returns the shared Code_type_pers cache for the connection's server. The table is read
        /// only when no entry exists or when InvaliderCodeTypePers has flagged the entry; otherwise
        /// no database call is made.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrCode_type_pers> GetCodeTypePers(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouCodeTypePers.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_CodeTypePers.ContainsKey(serveur) || _CodeTypePers[serveur].Obsolete)
                {
                    LockCookie cookie = verrouCodeTypePers.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_CodeTypePers.ContainsKey(serveur))
                        {
                            // A stale entry is disposed here, under the writer lock, before the
                            // new one is stored under the same key. Readers that come later all
                            // receive the new object.
                            if (_CodeTypePers[serveur].Obsolete)
                                _CodeTypePers[serveur].Dispose();
                            else
                                return _CodeTypePers[serveur];
                        }

                        BRIDATOTableCode_type_pers tableCode_type_pers = new BRIDATOTableCode_type_pers(paieCommun);
                        _CodeTypePers[serveur] = new CacheBRIDATOEnr<BRIDATOEnrCode_type_pers>(tableCode_type_pers.enregistrements);
                    }
                    finally
                    {
                        verrouCodeTypePers.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _CodeTypePers[serveur];
            }
            finally
            {
                verrouCodeTypePers.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Only sets Obsolete, under the writer lock. Readers keep receiving the old rows until the
        /// next GetCodeTypePers call notices the flag and rebuilds the entry.
        /// </summary>
        private static void InvaliderCodeTypePers(string serveur)
        {
            if (!_CodeTypePers.ContainsKey(serveur))
                return;

            verrouCodeTypePers.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _CodeTypePers[serveur].Obsolete = true;
            }
            finally
            {
                verrouCodeTypePers.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Condition_critere

        /// <summary>
        /// Condition_critere cache per server. It is one of the thirteen tables that
        /// PrechargerCachesAuto loads up front.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCondition_critere>> _ConditionCritere = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCondition_critere>>();

        private static readonly ReaderWriterLock verrouConditionCritere = new ReaderWriterLock();

        /// <summary>
        /// During Precharger for a server that has not been preloaded, this call does the first
        /// load. After that, the fast path under the reader lock answers without touching the
        /// database until InvaliderCachesAuto flags the entry.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrCondition_critere> GetConditionCritere(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouConditionCritere.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ConditionCritere.ContainsKey(serveur) || _ConditionCritere[serveur].Obsolete)
                {
                    // If the upgrade has to wait, a thread that got the writer lock first may
                    // already have rebuilt this entry. The check just below then returns that
                    // fresh entry instead of reading the table again.
                    LockCookie cookie = verrouConditionCritere.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ConditionCritere.ContainsKey(serveur))
                        {
                            if (_ConditionCritere[serveur].Obsolete)
                                _ConditionCritere[serveur].Dispose();
                            else
                                return _ConditionCritere[serveur];
                        }

                        BRIDATOTableCondition_critere tableCondition_critere = new BRIDATOTableCondition_critere(paieCommun);
                        _ConditionCritere[serveur] = new CacheBRIDATOEnr<BRIDATOEnrCondition_critere>(tableCondition_critere.enregistrements);
                    }
                    finally
                    {
                        verrouConditionCritere.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ConditionCritere[serveur];
            }
            finally
            {
                verrouConditionCritere.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Once this flag is set, the next Precharger for this server reloads Condition_critere as
        /// part of the preload, because InvaliderCachesAuto also clears the preload flag.
        /// </summary>
        private static void InvaliderConditionCritere(string serveur)
        {
            if (!_ConditionCritere.ContainsKey(serveur))
                return;

            verrouConditionCritere.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ConditionCritere[serveur].Obsolete = true;
            }
            finally
            {
                verrouConditionCritere.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Condition_regle

        /// <summary>
        /// Condition_regle cache per server, filled by PrechargerCachesAuto or by the first
        /// GetConditionRegle call, whichever comes first.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCondition_regle>> _ConditionRegle = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCondition_regle>>();

        private static readonly ReaderWriterLock verrouConditionRegle = new ReaderWriterLock();

        /// <summary>
        /// Loads the Condition_regle cache on demand and returns it. Callers receive the cache
        /// object itself. A later reload stores a new object under the key, and code that kept the
        /// earlier reference does not see the new rows.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrCondition_regle> GetConditionRegle(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouConditionRegle.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ConditionRegle.ContainsKey(serveur) || _ConditionRegle[serveur].Obsolete)
                {
                    LockCookie cookie = verrouConditionRegle.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ConditionRegle.ContainsKey(serveur))
                        {
                            if (_ConditionRegle[serveur].Obsolete)
                                _ConditionRegle[serveur].Dispose();
                            else
                                return _ConditionRegle[serveur];
                        }

                        BRIDATOTableCondition_regle tableCondition_regle = new BRIDATOTableCondition_regle(paieCommun);
                        // Uses the one-argument cache constructor, so no key name is given, unlike
                        // ligne_grille with "CLEUNIQUE" and ligne_plan_paie with "PP_RUB".
                        _ConditionRegle[serveur] = new CacheBRIDATOEnr<BRIDATOEnrCondition_regle>(tableCondition_regle.enregistrements);
                    }
                    finally
                    {
                        verrouConditionRegle.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ConditionRegle[serveur];
            }
            finally
            {
                verrouConditionRegle.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Returns at once for a server that has no entry yet, so invalidating before any load
        /// creates nothing and takes no lock.
        /// </summary>
        private static void InvaliderConditionRegle(string serveur)
        {
            if (!_ConditionRegle.ContainsKey(serveur))
                return;

            verrouConditionRegle.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ConditionRegle[serveur].Obsolete = true;
            }
            finally
            {
                verrouConditionRegle.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Conv_col

        /// <summary>
        /// Conv_col cache per server, part of the preload set.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrConv_col>> _ConvCol = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrConv_col>>();

        /// <summary>
        /// One lock per table, shared across all servers. While one server's Conv_col entry is
        /// being rebuilt, readers for every other server's Conv_col entry wait too.
        /// </summary>
        private static readonly ReaderWriterLock verrouConvCol = new ReaderWriterLock();

        /// <summary>
        /// Returns the Conv_col cache. The outer try/finally makes sure that ReleaseReaderLock runs
        /// once for the single AcquireReaderLock, whichever of the three return statements is taken
        /// and also if the table load throws.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrConv_col> GetConvCol(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouConvCol.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ConvCol.ContainsKey(serveur) || _ConvCol[serveur].Obsolete)
                {
                    LockCookie cookie = verrouConvCol.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ConvCol.ContainsKey(serveur))
                        {
                            if (_ConvCol[serveur].Obsolete)
                                _ConvCol[serveur].Dispose();
                            else
                                return _ConvCol[serveur];
                        }

                        BRIDATOTableConv_col tableConv_col = new BRIDATOTableConv_col(paieCommun);
                        _ConvCol[serveur] = new CacheBRIDATOEnr<BRIDATOEnrConv_col>(tableConv_col.enregistrements);
                    }
                    finally
                    {
                        // If the Conv_col table constructor throws, this finally still restores
                        // the reader lock before the exception leaves the method. The existing
                        // entry, if there is one, stays flagged obsolete, so the next call tries
                        // the load again.
                        verrouConvCol.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ConvCol[serveur];
            }
            finally
            {
                verrouConvCol.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Called for every server key passed to Invalider. The early return means servers that
        /// never loaded Conv_col cost one dictionary lookup and no locking.
        /// </summary>
        private static void InvaliderConvCol(string serveur)
        {
            if (!_ConvCol.ContainsKey(serveur))
                return;

            verrouConvCol.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ConvCol[serveur].Obsolete = true;
            }
            finally
            {
                verrouConvCol.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Conv_col_regle

        /// <summary>
        /// Conv_col_regle cache per server, preloaded together with Conv_col.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrConv_col_regle>> _ConvColRegle = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrConv_col_regle>>();

        private static readonly ReaderWriterLock verrouConvColRegle = new ReaderWriterLock();

        /// <summary>
        /// Returns the Conv_col_regle cache. Nested GetX calls on different tables take different
        /// locks, so loading this table never waits on a reader of Conv_col.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrConv_col_regle> GetConvColRegle(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouConvColRegle.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ConvColRegle.ContainsKey(serveur) || _ConvColRegle[serveur].Obsolete)
                {
                    LockCookie cookie = verrouConvColRegle.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ConvColRegle.ContainsKey(serveur))
                        {
                            // Dispose runs only on an entry that is still flagged after the
                            // upgrade. A fresh entry stored by another thread during the wait is
                            // returned instead.
                            if (_ConvColRegle[serveur].Obsolete)
                                _ConvColRegle[serveur].Dispose();
                            else
                                return _ConvColRegle[serveur];
                        }

                        BRIDATOTableConv_col_regle tableConv_col_regle = new BRIDATOTableConv_col_regle(paieCommun);
                        _ConvColRegle[serveur] = new CacheBRIDATOEnr<BRIDATOEnrConv_col_regle>(tableConv_col_regle.enregistrements);
                    }
                    finally
                    {
                        verrouConvColRegle.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ConvColRegle[serveur];
            }
            finally
            {
                verrouConvColRegle.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Only marks the entry. Conv_col_regle is read again from the database only when
        /// GetConvColRegle is next called for this server.
        /// </summary>
        private static void InvaliderConvColRegle(string serveur)
        {
            if (!_ConvColRegle.ContainsKey(serveur))
                return;

            verrouConvColRegle.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ConvColRegle[serveur].Obsolete = true;
            }
            finally
            {
                verrouConvColRegle.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Critere_valeurs

        /// <summary>
        /// Critere_valeurs cache per server. It is in the preload set, so after a successful
        /// Precharger the first caller already finds it loaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCritere_valeurs>> _CritereValeurs = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrCritere_valeurs>>();

        private static readonly ReaderWriterLock verrouCritereValeurs = new ReaderWriterLock();

        /// <summary>
        /// Loads the Critere_valeurs cache on demand. Concurrent first calls for the same server
        /// end with a single database read: the first writer loads the table, and the others see a
        /// non-obsolete entry at the second check and return it.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrCritere_valeurs> GetCritereValeurs(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouCritereValeurs.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_CritereValeurs.ContainsKey(serveur) || _CritereValeurs[serveur].Obsolete)
                {
                    LockCookie cookie = verrouCritereValeurs.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_CritereValeurs.ContainsKey(serveur))
                        {
                            if (_CritereValeurs[serveur].Obsolete)
                                _CritereValeurs[serveur].Dispose();
                            else
                                return _CritereValeurs[serveur];
                        }

                        BRIDATOTableCritere_valeurs tableCritere_valeurs = new BRIDATOTableCritere_valeurs(paieCommun);
                        // The new cache wraps the freshly constructed table's enregistrements and
                        // replaces the disposed entry, if there was one, under the same server
                        // key.
                        _CritereValeurs[serveur] = new CacheBRIDATOEnr<BRIDATOEnrCritere_valeurs>(tableCritere_valeurs.enregistrements);
                    }
                    finally
                    {
                        verrouCritereValeurs.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _CritereValeurs[serveur];
            }
            finally
            {
                verrouCritereValeurs.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flagging does not release the rows. The memory held by the old cache is released only
        /// when the next GetCritereValeurs call disposes it.
        /// </summary>
        private static void InvaliderCritereValeurs(string serveur)
        {
            if (!_CritereValeurs.ContainsKey(serveur))
                return;

            verrouCritereValeurs.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _CritereValeurs[serveur].Obsolete = true;
            }
            finally
            {
                verrouCritereValeurs.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Dsn_controle

        /// <summary>
        /// Dsn_controle cache per server. It is not preloaded and is read on the first
        /// GetDsnControle call.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrDsn_controle>> _DsnControle = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrDsn_controle>>();

        private static readonly ReaderWriterLock verrouDsnControle = new ReaderWriterLock();

        /// <summary>
        /// Returns the Dsn_controle cache for the connection's server, with the same upgrade,
        /// second check, dispose and downgrade sequence as the other tables.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrDsn_controle> GetDsnControle(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouDsnControle.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_DsnControle.ContainsKey(serveur) || _DsnControle[serveur].Obsolete)
                {
                    // Upgrading rather than releasing and reacquiring keeps this thread registered
                    // with the lock. The cookie lets the downgrade restore the reader lock that
                    // the outer finally expects to release.
                    LockCookie cookie = verrouDsnControle.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_DsnControle.ContainsKey(serveur))
                        {
                            if (_DsnControle[serveur].Obsolete)
                                _DsnControle[serveur].Dispose();
                            else
                                return _DsnControle[serveur];
                        }

                        BRIDATOTableDsn_controle tableDsn_controle = new BRIDATOTableDsn_controle(paieCommun);
                        _DsnControle[serveur] = new CacheBRIDATOEnr<BRIDATOEnrDsn_controle>(tableDsn_controle.enregistrements);
                    }
                    finally
                    {
                        verrouDsnControle.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _DsnControle[serveur];
            }
            finally
            {
                verrouDsnControle.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Called from InvaliderCachesAuto for each Invalider call. The writer lock waits for all
        /// Dsn_controle readers, of any server, to leave.
        /// </summary>
        private static void InvaliderDsnControle(string serveur)
        {
            if (!_DsnControle.ContainsKey(serveur))
                return;

            verrouDsnControle.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _DsnControle[serveur].Obsolete = true;
            }
            finally
            {
                verrouDsnControle.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Elt_composant

        /// <summary>
        /// Elt_composant cache per server, loaded during Precharger.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_composant>> _EltComposant = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_composant>>();

        private static readonly ReaderWriterLock verrouEltComposant = new ReaderWriterLock();

        /// <summary>
        /// Returns the Elt_composant cache. The connection passed in is used only to find the
        /// paie-commun connection and its key; any client connection to the same paie-commun server
        /// receives the same cache.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrElt_composant> GetEltComposant(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEltComposant.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EltComposant.ContainsKey(serveur) || _EltComposant[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEltComposant.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EltComposant.ContainsKey(serveur))
                        {
                            if (_EltComposant[serveur].Obsolete)
                                _EltComposant[serveur].Dispose();
                            else
                                return _EltComposant[serveur];
                        }

                        BRIDATOTableElt_composant tableElt_composant = new BRIDATOTableElt_composant(paieCommun);
                        // The table object is built on the paie-commun connection, and its
                        // enregistrements are wrapped without a key name.
                        _EltComposant[serveur] = new CacheBRIDATOEnr<BRIDATOEnrElt_composant>(tableElt_composant.enregistrements);
                    }
                    finally
                    {
                        verrouEltComposant.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EltComposant[serveur];
            }
            finally
            {
                verrouEltComposant.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Sets Obsolete for this server only. Other servers' Elt_composant entries are untouched,
        /// even though they share this lock.
        /// </summary>
        private static void InvaliderEltComposant(string serveur)
        {
            if (!_EltComposant.ContainsKey(serveur))
                return;

            verrouEltComposant.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EltComposant[serveur].Obsolete = true;
            }
            finally
            {
                verrouEltComposant.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Elt_limite_prorata_abs

        /// <summary>
        /// Elt_limite_prorata_abs cache per server. It is not in the preload set.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_limite_prorata_abs>> _EltLimiteProrataAbs = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_limite_prorata_abs>>();

        private static readonly ReaderWriterLock verrouEltLimiteProrataAbs = new ReaderWriterLock();

        /// <summary>
        /// Returns the Elt_limite_prorata_abs cache, reading the table on the first call for a
        /// server or after an invalidation, and otherwise serving the stored entry under the reader
        /// lock.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrElt_limite_prorata_abs> GetEltLimiteProrataAbs(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEltLimiteProrataAbs.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EltLimiteProrataAbs.ContainsKey(serveur) || _EltLimiteProrataAbs[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEltLimiteProrataAbs.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EltLimiteProrataAbs.ContainsKey(serveur))
                        {
                            // Rechecks Obsolete after the upgrade. If a concurrent caller has
                            // already replaced the entry, the fresh entry is returned without
                            // touching the database.
                            if (_EltLimiteProrataAbs[serveur].Obsolete)
                                _EltLimiteProrataAbs[serveur].Dispose();
                            else
                                return _EltLimiteProrataAbs[serveur];
                        }

                        BRIDATOTableElt_limite_prorata_abs tableElt_limite_prorata_abs = new BRIDATOTableElt_limite_prorata_abs(paieCommun);
                        _EltLimiteProrataAbs[serveur] = new CacheBRIDATOEnr<BRIDATOEnrElt_limite_prorata_abs>(tableElt_limite_prorata_abs.enregistrements);
                    }
                    finally
                    {
                        verrouEltLimiteProrataAbs.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EltLimiteProrataAbs[serveur];
            }
            finally
            {
                verrouEltLimiteProrataAbs.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Invoked only through InvaliderCachesAuto. The flag is consumed by the next
        /// GetEltLimiteProrataAbs call, which disposes the entry and reloads it.
        /// </summary>
        private static void InvaliderEltLimiteProrataAbs(string serveur)
        {
            if (!_EltLimiteProrataAbs.ContainsKey(serveur))
                return;

            verrouEltLimiteProrataAbs.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EltLimiteProrataAbs[serveur].Obsolete = true;
            }
            finally
            {
                verrouEltLimiteProrataAbs.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Elt_prorata_abs

        /// <summary>
        /// Elt_prorata_abs cache per server, loaded lazily on the first GetEltProrataAbs call.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_prorata_abs>> _EltProrataAbs = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_prorata_abs>>();

        private static readonly ReaderWriterLock verrouEltProrataAbs = new ReaderWriterLock();

        /// <summary>
        /// Returns the Elt_prorata_abs cache. Holding the reader lock across the whole method means
        /// an invalidation that arrives during a read waits for that read to finish before setting
        /// the flag.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrElt_prorata_abs> GetEltProrataAbs(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEltProrataAbs.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EltProrataAbs.ContainsKey(serveur) || _EltProrataAbs[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEltProrataAbs.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EltProrataAbs.ContainsKey(serveur))
                        {
                            if (_EltProrataAbs[serveur].Obsolete)
                                _EltProrataAbs[serveur].Dispose();
                            else
                                return _EltProrataAbs[serveur];
                        }

                        BRIDATOTableElt_prorata_abs tableElt_prorata_abs = new BRIDATOTableElt_prorata_abs(paieCommun);
                        // Replaces the entry under the writer lock. The new object is visible to
                        // the next reader once this thread has downgraded and released its lock.
                        _EltProrataAbs[serveur] = new CacheBRIDATOEnr<BRIDATOEnrElt_prorata_abs>(tableElt_prorata_abs.enregistrements);
                    }
                    finally
                    {
                        verrouEltProrataAbs.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EltProrataAbs[serveur];
            }
            finally
            {
                verrouEltProrataAbs.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks the entry obsolete. A server never loaded has no entry and is skipped without
        /// locking.
        /// </summary>
        private static void InvaliderEltProrataAbs(string serveur)
        {
            if (!_EltProrataAbs.ContainsKey(serveur))
                return;

            verrouEltProrataAbs.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EltProrataAbs[serveur].Obsolete = true;
            }
            finally
            {
                verrouEltProrataAbs.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Elt_regle_calcul

        /// <summary>
        /// Elt_regle_calcul cache per server, in the preload set.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_regle_calcul>> _EltRegleCalcul = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_regle_calcul>>();

        private static readonly ReaderWriterLock verrouEltRegleCalcul = new ReaderWriterLock();

        /// <summary>
        /// Returns the Elt_regle_calcul cache. After a preload, this call normally takes only the
        /// fast path until Invalider flags the entry.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrElt_regle_calcul> GetEltRegleCalcul(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEltRegleCalcul.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EltRegleCalcul.ContainsKey(serveur) || _EltRegleCalcul[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEltRegleCalcul.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EltRegleCalcul.ContainsKey(serveur))
                        {
                            if (_EltRegleCalcul[serveur].Obsolete)
                                _EltRegleCalcul[serveur].Dispose();
                            else
                                return _EltRegleCalcul[serveur];
                        }

                        BRIDATOTableElt_regle_calcul tableElt_regle_calcul = new BRIDATOTableElt_regle_calcul(paieCommun);
                        // The whole table is wrapped; no filtering by period or client happens
                        // here, so callers filter the cached rows themselves.
                        _EltRegleCalcul[serveur] = new CacheBRIDATOEnr<BRIDATOEnrElt_regle_calcul>(tableElt_regle_calcul.enregistrements);
                    }
                    finally
                    {
                        verrouEltRegleCalcul.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EltRegleCalcul[serveur];
            }
            finally
            {
                verrouEltRegleCalcul.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// One of the 53 calls in InvaliderCachesAuto. The flag persists until GetEltRegleCalcul
        /// rebuilds the entry, and a reload clears it because the new cache object takes the old
        /// one's place.
        /// </summary>
        private static void InvaliderEltRegleCalcul(string serveur)
        {
            if (!_EltRegleCalcul.ContainsKey(serveur))
                return;

            verrouEltRegleCalcul.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EltRegleCalcul[serveur].Obsolete = true;
            }
            finally
            {
                verrouEltRegleCalcul.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Elt_regle_param

        /// <summary>
        /// Elt_regle_param cache per server, loaded up front by PrechargerCachesAuto.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_regle_param>> _EltRegleParam = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrElt_regle_param>>();

        private static readonly ReaderWriterLock verrouEltRegleParam = new ReaderWriterLock();

        /// <summary>
        /// Returns the Elt_regle_param cache for the connection's server. The dictionary is read
        /// only while this table's lock is held, in reader or writer mode.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrElt_regle_param> GetEltRegleParam(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEltRegleParam.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EltRegleParam.ContainsKey(serveur) || _EltRegleParam[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEltRegleParam.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EltRegleParam.ContainsKey(serveur))
                        {
                            // An entry flagged by InvaliderEltRegleParam is disposed and then
                            // rebuilt below. An unflagged entry found after the upgrade goes back
                            // to the caller as it is.
                            if (_EltRegleParam[serveur].Obsolete)
                                _EltRegleParam[serveur].Dispose();
                            else
                                return _EltRegleParam[serveur];
                        }

                        BRIDATOTableElt_regle_param tableElt_regle_param = new BRIDATOTableElt_regle_param(paieCommun);
                        _EltRegleParam[serveur] = new CacheBRIDATOEnr<BRIDATOEnrElt_regle_param>(tableElt_regle_param.enregistrements);
                    }
                    finally
                    {
                        verrouEltRegleParam.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EltRegleParam[serveur];
            }
            finally
            {
                verrouEltRegleParam.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Elt_regle_param as obsolete. The rebuild happens on the next Precharger or
        /// GetEltRegleParam call.
        /// </summary>
        private static void InvaliderEltRegleParam(string serveur)
        {
            if (!_EltRegleParam.ContainsKey(serveur))
                return;

            verrouEltRegleParam.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EltRegleParam[serveur].Obsolete = true;
            }
            finally
            {
                verrouEltRegleParam.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Evt_acquisition_cp

        /// <summary>
        /// Evt_acquisition_cp cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrEvt_acquisition_cp>> _EvtAcquisitionCp = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrEvt_acquisition_cp>>();

        private static readonly ReaderWriterLock verrouEvtAcquisitionCp = new ReaderWriterLock();

        /// <summary>
        /// Returns the Evt_acquisition_cp cache, loading it the first time a server asks for it and
        /// after each invalidation of that server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrEvt_acquisition_cp> GetEvtAcquisitionCp(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEvtAcquisitionCp.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EvtAcquisitionCp.ContainsKey(serveur) || _EvtAcquisitionCp[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEvtAcquisitionCp.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EvtAcquisitionCp.ContainsKey(serveur))
                        {
                            if (_EvtAcquisitionCp[serveur].Obsolete)
                                _EvtAcquisitionCp[serveur].Dispose();
                            else
                                return _EvtAcquisitionCp[serveur];
                        }

                        BRIDATOTableEvt_acquisition_cp tableEvt_acquisition_cp = new BRIDATOTableEvt_acquisition_cp(paieCommun);
                        _EvtAcquisitionCp[serveur] = new CacheBRIDATOEnr<BRIDATOEnrEvt_acquisition_cp>(tableEvt_acquisition_cp.enregistrements);
                    }
                    finally
                    {
                        // This downgrade also runs when the second check returns early, which
                        // keeps the lock state consistent for the outer ReleaseReaderLock.
                        verrouEvtAcquisitionCp.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EvtAcquisitionCp[serveur];
            }
            finally
            {
                verrouEvtAcquisitionCp.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Sets Obsolete under the writer lock. A reader that already obtained the cache object
        /// keeps using it after this returns.
        /// </summary>
        private static void InvaliderEvtAcquisitionCp(string serveur)
        {
            if (!_EvtAcquisitionCp.ContainsKey(serveur))
                return;

            verrouEvtAcquisitionCp.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EvtAcquisitionCp[serveur].Obsolete = true;
            }
            finally
            {
                verrouEvtAcquisitionCp.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Evt_famille

        /// <summary>
        /// Evt_famille cache per server, read on its first GetEvtFamille call.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrEvt_famille>> _EvtFamille = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrEvt_famille>>();

        private static readonly ReaderWriterLock verrouEvtFamille = new ReaderWriterLock();

        /// <summary>
        /// Returns the Evt_famille cache. The second check under the writer lock prevents two
        /// threads that both saw a missing entry from both reading the table.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrEvt_famille> GetEvtFamille(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEvtFamille.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EvtFamille.ContainsKey(serveur) || _EvtFamille[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEvtFamille.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EvtFamille.ContainsKey(serveur))
                        {
                            if (_EvtFamille[serveur].Obsolete)
                                _EvtFamille[serveur].Dispose();
                            else
                                return _EvtFamille[serveur];
                        }

                        BRIDATOTableEvt_famille tableEvt_famille = new BRIDATOTableEvt_famille(paieCommun);
                        // Stores the new cache for this server key. Any previous entry was
                        // disposed above.
                        _EvtFamille[serveur] = new CacheBRIDATOEnr<BRIDATOEnrEvt_famille>(tableEvt_famille.enregistrements);
                    }
                    finally
                    {
                        verrouEvtFamille.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EvtFamille[serveur];
            }
            finally
            {
                verrouEvtFamille.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Only InvaliderCachesAuto calls this method. The early exit skips servers that never
        /// loaded Evt_famille.
        /// </summary>
        private static void InvaliderEvtFamille(string serveur)
        {
            if (!_EvtFamille.ContainsKey(serveur))
                return;

            verrouEvtFamille.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EvtFamille[serveur].Obsolete = true;
            }
            finally
            {
                verrouEvtFamille.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Evt_type

        /// <summary>
        /// Evt_type cache per server, not part of the preload.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrEvt_type>> _EvtType = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrEvt_type>>();

        private static readonly ReaderWriterLock verrouEvtType = new ReaderWriterLock();

        /// <summary>
        /// Loads the Evt_type cache on demand and returns the same object to every caller for that
        /// server until the next invalidation.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrEvt_type> GetEvtType(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouEvtType.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_EvtType.ContainsKey(serveur) || _EvtType[serveur].Obsolete)
                {
                    LockCookie cookie = verrouEvtType.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_EvtType.ContainsKey(serveur))
                        {
                            if (_EvtType[serveur].Obsolete)
                                _EvtType[serveur].Dispose();
                            else
                                return _EvtType[serveur];
                        }

                        BRIDATOTableEvt_type tableEvt_type = new BRIDATOTableEvt_type(paieCommun);
                        // Wraps the Evt_type table's enregistrements for this server, with no sort
                        // or key name.
                        _EvtType[serveur] = new CacheBRIDATOEnr<BRIDATOEnrEvt_type>(tableEvt_type.enregistrements);
                    }
                    finally
                    {
                        verrouEvtType.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _EvtType[serveur];
            }
            finally
            {
                verrouEvtType.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks this server's Evt_type entry obsolete. The writer lock cannot be taken while any
        /// thread is inside GetEvtType, for any server.
        /// </summary>
        private static void InvaliderEvtType(string serveur)
        {
            if (!_EvtType.ContainsKey(serveur))
                return;

            verrouEvtType.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _EvtType[serveur].Obsolete = true;
            }
            finally
            {
                verrouEvtType.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Famille

        /// <summary>
        /// Famille cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrFamille>> _Famille = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrFamille>>();

        private static readonly ReaderWriterLock verrouFamille = new ReaderWriterLock();

        /// <summary>
        /// Returns the Famille cache. Missing and obsolete entries follow one path: the upgrade,
        /// the second check, then a load.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrFamille> GetFamille(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouFamille.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Famille.ContainsKey(serveur) || _Famille[serveur].Obsolete)
                {
                    LockCookie cookie = verrouFamille.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Famille.ContainsKey(serveur))
                        {
                            // Dispose is called only on an obsolete entry found after the upgrade,
                            // never on the fresh one that the next line stores.
                            if (_Famille[serveur].Obsolete)
                                _Famille[serveur].Dispose();
                            else
                                return _Famille[serveur];
                        }

                        BRIDATOTableFamille tableFamille = new BRIDATOTableFamille(paieCommun);
                        _Famille[serveur] = new CacheBRIDATOEnr<BRIDATOEnrFamille>(tableFamille.enregistrements);
                    }
                    finally
                    {
                        verrouFamille.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Famille[serveur];
            }
            finally
            {
                verrouFamille.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Famille for one server. Other servers keep their entries, which are still valid.
        /// </summary>
        private static void InvaliderFamille(string serveur)
        {
            if (!_Famille.ContainsKey(serveur))
                return;

            verrouFamille.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Famille[serveur].Obsolete = true;
            }
            finally
            {
                verrouFamille.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Famille_rubrique

        /// <summary>
        /// Famille_rubrique cache per server, read on its first request.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrFamille_rubrique>> _FamilleRubrique = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrFamille_rubrique>>();

        private static readonly ReaderWriterLock verrouFamilleRubrique = new ReaderWriterLock();

        /// <summary>
        /// Returns the Famille_rubrique cache for the connection's server, reading the table only
        /// when no valid entry exists.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrFamille_rubrique> GetFamilleRubrique(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouFamilleRubrique.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_FamilleRubrique.ContainsKey(serveur) || _FamilleRubrique[serveur].Obsolete)
                {
                    LockCookie cookie = verrouFamilleRubrique.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_FamilleRubrique.ContainsKey(serveur))
                        {
                            if (_FamilleRubrique[serveur].Obsolete)
                                _FamilleRubrique[serveur].Dispose();
                            else
                                return _FamilleRubrique[serveur];
                        }

                        BRIDATOTableFamille_rubrique tableFamille_rubrique = new BRIDATOTableFamille_rubrique(paieCommun);
                        // Builds the new cache from the Famille_rubrique table's enregistrements
                        // and stores it under the server key while the writer lock is held.
                        _FamilleRubrique[serveur] = new CacheBRIDATOEnr<BRIDATOEnrFamille_rubrique>(tableFamille_rubrique.enregistrements);
                    }
                    finally
                    {
                        verrouFamilleRubrique.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _FamilleRubrique[serveur];
            }
            finally
            {
                verrouFamilleRubrique.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Sets the obsolete flag. The cached rows remain readable until GetFamilleRubrique
        /// replaces them.
        /// </summary>
        private static void InvaliderFamilleRubrique(string serveur)
        {
            if (!_FamilleRubrique.ContainsKey(serveur))
                return;

            verrouFamilleRubrique.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _FamilleRubrique[serveur].Obsolete = true;
            }
            finally
            {
                verrouFamilleRubrique.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Gestion_base_assuj

        /// <summary>
        /// Gestion_base_assuj cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrGestion_base_assuj>> _GestionBaseAssuj = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrGestion_base_assuj>>();

        private static readonly ReaderWriterLock verrouGestionBaseAssuj = new ReaderWriterLock();

        /// <summary>
        /// Returns the Gestion_base_assuj cache, using the reader-lock fast path once a valid entry
        /// exists for the server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrGestion_base_assuj> GetGestionBaseAssuj(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouGestionBaseAssuj.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_GestionBaseAssuj.ContainsKey(serveur) || _GestionBaseAssuj[serveur].Obsolete)
                {
                    // Upgrading while other threads hold reader locks waits until those threads
                    // release their locks before this thread becomes the writer.
                    LockCookie cookie = verrouGestionBaseAssuj.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_GestionBaseAssuj.ContainsKey(serveur))
                        {
                            if (_GestionBaseAssuj[serveur].Obsolete)
                                _GestionBaseAssuj[serveur].Dispose();
                            else
                                return _GestionBaseAssuj[serveur];
                        }

                        BRIDATOTableGestion_base_assuj tableGestion_base_assuj = new BRIDATOTableGestion_base_assuj(paieCommun);
                        _GestionBaseAssuj[serveur] = new CacheBRIDATOEnr<BRIDATOEnrGestion_base_assuj>(tableGestion_base_assuj.enregistrements);
                    }
                    finally
                    {
                        verrouGestionBaseAssuj.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _GestionBaseAssuj[serveur];
            }
            finally
            {
                verrouGestionBaseAssuj.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Gestion_base_assuj as obsolete for this server. The reload waits for the next
        /// GetGestionBaseAssuj call.
        /// </summary>
        private static void InvaliderGestionBaseAssuj(string serveur)
        {
            if (!_GestionBaseAssuj.ContainsKey(serveur))
                return;

            verrouGestionBaseAssuj.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _GestionBaseAssuj[serveur].Obsolete = true;
            }
            finally
            {
                verrouGestionBaseAssuj.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Grille

        /// <summary>
        /// Grille cache per server, in the preload set. ligne_grille rows are kept separately in
        /// _LigneGrille.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrGrille>> _Grille = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrGrille>>();

        private static readonly ReaderWriterLock verrouGrille = new ReaderWriterLock();

        /// <summary>
        /// Returns the Grille cache. After Precharger it is already loaded for this server, unless
        /// an invalidation has happened since.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrGrille> GetGrille(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouGrille.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Grille.ContainsKey(serveur) || _Grille[serveur].Obsolete)
                {
                    LockCookie cookie = verrouGrille.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Grille.ContainsKey(serveur))
                        {
                            if (_Grille[serveur].Obsolete)
                                _Grille[serveur].Dispose();
                            else
                                return _Grille[serveur];
                        }

                        BRIDATOTableGrille tableGrille = new BRIDATOTableGrille(paieCommun);
                        // The Grille rows are cached in the table object's order. ligne_grille, by
                        // contrast, is explicitly sorted before caching.
                        _Grille[serveur] = new CacheBRIDATOEnr<BRIDATOEnrGrille>(tableGrille.enregistrements);
                    }
                    finally
                    {
                        verrouGrille.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Grille[serveur];
            }
            finally
            {
                verrouGrille.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flagged by InvaliderCachesAuto. ligne_grille is flagged separately by Invalider through
        /// InvaliderLigneGrille, so both are invalidated together when Invalider is called.
        /// </summary>
        private static void InvaliderGrille(string serveur)
        {
            if (!_Grille.ContainsKey(serveur))
                return;

            verrouGrille.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Grille[serveur].Obsolete = true;
            }
            finally
            {
                verrouGrille.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Libelle_ducs

        /// <summary>
        /// Libelle_ducs cache per server, loaded on first use.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLibelle_ducs>> _LibelleDucs = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLibelle_ducs>>();

        private static readonly ReaderWriterLock verrouLibelleDucs = new ReaderWriterLock();

        /// <summary>
        /// Returns the Libelle_ducs cache for the connection's server, loading the table only on
        /// the first request or after an invalidation.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrLibelle_ducs> GetLibelleDucs(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouLibelleDucs.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_LibelleDucs.ContainsKey(serveur) || _LibelleDucs[serveur].Obsolete)
                {
                    LockCookie cookie = verrouLibelleDucs.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_LibelleDucs.ContainsKey(serveur))
                        {
                            if (_LibelleDucs[serveur].Obsolete)
                                _LibelleDucs[serveur].Dispose();
                            else
                                return _LibelleDucs[serveur];
                        }

                        BRIDATOTableLibelle_ducs tableLibelle_ducs = new BRIDATOTableLibelle_ducs(paieCommun);
                        // Wraps the Libelle_ducs table's enregistrements and stores the result
                        // under the writer lock.
                        _LibelleDucs[serveur] = new CacheBRIDATOEnr<BRIDATOEnrLibelle_ducs>(tableLibelle_ducs.enregistrements);
                    }
                    finally
                    {
                        verrouLibelleDucs.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _LibelleDucs[serveur];
            }
            finally
            {
                verrouLibelleDucs.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Sets Obsolete under the writer lock. Nothing happens for a server with no Libelle_ducs
        /// entry.
        /// </summary>
        private static void InvaliderLibelleDucs(string serveur)
        {
            if (!_LibelleDucs.ContainsKey(serveur))
                return;

            verrouLibelleDucs.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _LibelleDucs[serveur].Obsolete = true;
            }
            finally
            {
                verrouLibelleDucs.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Libelle_reference

        /// <summary>
        /// Libelle_reference cache per server, preloaded by PrechargerCachesAuto.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLibelle_reference>> _LibelleReference = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLibelle_reference>>();

        private static readonly ReaderWriterLock verrouLibelleReference = new ReaderWriterLock();

        /// <summary>
        /// Returns the Libelle_reference cache. During a preload, this call runs after the Grille
        /// call and before the Parametre_conventionnel call, each taking a different lock.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrLibelle_reference> GetLibelleReference(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouLibelleReference.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_LibelleReference.ContainsKey(serveur) || _LibelleReference[serveur].Obsolete)
                {
                    LockCookie cookie = verrouLibelleReference.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_LibelleReference.ContainsKey(serveur))
                        {
                            if (_LibelleReference[serveur].Obsolete)
                                _LibelleReference[serveur].Dispose();
                            else
                                return _LibelleReference[serveur];
                        }

                        BRIDATOTableLibelle_reference tableLibelle_reference = new BRIDATOTableLibelle_reference(paieCommun);
                        // Stores the freshly loaded Libelle_reference cache under the server key,
                        // replacing any disposed entry.
                        _LibelleReference[serveur] = new CacheBRIDATOEnr<BRIDATOEnrLibelle_reference>(tableLibelle_reference.enregistrements);
                    }
                    finally
                    {
                        verrouLibelleReference.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _LibelleReference[serveur];
            }
            finally
            {
                verrouLibelleReference.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags this entry. The next preload or GetLibelleReference call rebuilds it.
        /// </summary>
        private static void InvaliderLibelleReference(string serveur)
        {
            if (!_LibelleReference.ContainsKey(serveur))
                return;

            verrouLibelleReference.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _LibelleReference[serveur].Obsolete = true;
            }
            finally
            {
                verrouLibelleReference.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Ligne_plan_paie

        /// <summary>
        /// Ligne_plan_paie cache per server. It is not preloaded, and it is the only table here
        /// that is loaded through an explicit select call.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLigne_plan_paie>> _LignePlanPaie = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrLigne_plan_paie>>();

        private static readonly ReaderWriterLock verrouLignePlanPaie = new ReaderWriterLock();

        /// <summary>
        /// Returns the Ligne_plan_paie cache. It locks exactly like the other tables, but the load
        /// differs: rows are fetched with SQLSelectEnregistrements before wrapping, and the cache
        /// receives the key name "PP_RUB".
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrLigne_plan_paie> GetLignePlanPaie(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouLignePlanPaie.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_LignePlanPaie.ContainsKey(serveur) || _LignePlanPaie[serveur].Obsolete)
                {
                    LockCookie cookie = verrouLignePlanPaie.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_LignePlanPaie.ContainsKey(serveur))
                        {
                            if (_LignePlanPaie[serveur].Obsolete)
                                _LignePlanPaie[serveur].Dispose();
                            else
                                return _LignePlanPaie[serveur];
                        }

                        // Only constructs the table object; the rows the cache wraps are fetched
                        // by the call on the next line.
                        BRIDATOTableLigne_plan_paie tableLignePlanPaie = new BRIDATOTableLigne_plan_paie(paieCommun);
                        // The select is called with an empty record array and the column text
                        // "PP_CODE, RUB_ID". The enregistrements it leaves on the table object are
                        // what the cache wraps on the next line.
                        tableLignePlanPaie.SQLSelectEnregistrements(new BRIDATOEnrLigne_plan_paie[] { }, "PP_CODE, RUB_ID");
                        // "PP_RUB" goes to the cache constructor as its second argument, just as
                        // "CLEUNIQUE" does for ligne_grille.
                        _LignePlanPaie[serveur] = new CacheBRIDATOEnr<BRIDATOEnrLigne_plan_paie>(tableLignePlanPaie.enregistrements, "PP_RUB");
                    }
                    finally
                    {
                        verrouLignePlanPaie.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _LignePlanPaie[serveur];
            }
            finally
            {
                verrouLignePlanPaie.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Ligne_plan_paie as obsolete. The rebuild on the next call repeats the explicit
        /// select.
        /// </summary>
        private static void InvaliderLignePlanPaie(string serveur)
        {
            if (!_LignePlanPaie.ContainsKey(serveur))
                return;

            verrouLignePlanPaie.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _LignePlanPaie[serveur].Obsolete = true;
            }
            finally
            {
                verrouLignePlanPaie.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Liste_dsn

        /// <summary>
        /// Liste_dsn cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrListe_dsn>> _ListeDsn = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrListe_dsn>>();

        private static readonly ReaderWriterLock verrouListeDsn = new ReaderWriterLock();

        /// <summary>
        /// Returns the Liste_dsn cache for the connection's server, with the same locking sequence
        /// and the same plain wrapping of enregistrements as most tables here.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrListe_dsn> GetListeDsn(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouListeDsn.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ListeDsn.ContainsKey(serveur) || _ListeDsn[serveur].Obsolete)
                {
                    LockCookie cookie = verrouListeDsn.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ListeDsn.ContainsKey(serveur))
                        {
                            if (_ListeDsn[serveur].Obsolete)
                                _ListeDsn[serveur].Dispose();
                            else
                                return _ListeDsn[serveur];
                        }

                        BRIDATOTableListe_dsn tableListe_dsn = new BRIDATOTableListe_dsn(paieCommun);
                        // Wraps the Liste_dsn table's enregistrements without a key name and
                        // stores them for this server.
                        _ListeDsn[serveur] = new CacheBRIDATOEnr<BRIDATOEnrListe_dsn>(tableListe_dsn.enregistrements);
                    }
                    finally
                    {
                        verrouListeDsn.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ListeDsn[serveur];
            }
            finally
            {
                verrouListeDsn.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags this server's Liste_dsn entry. The next GetListeDsn call reloads it.
        /// </summary>
        private static void InvaliderListeDsn(string serveur)
        {
            if (!_ListeDsn.ContainsKey(serveur))
                return;

            verrouListeDsn.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ListeDsn[serveur].Obsolete = true;
            }
            finally
            {
                verrouListeDsn.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Liste_opca

        /// <summary>
        /// Liste_opca cache per server. It is not in the preload set.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrListe_opca>> _ListeOpca = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrListe_opca>>();

        private static readonly ReaderWriterLock verrouListeOpca = new ReaderWriterLock();

        /// <summary>
        /// Returns the Liste_opca cache, reading the table when there is no entry for the server or
        /// when the entry is flagged.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrListe_opca> GetListeOpca(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouListeOpca.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ListeOpca.ContainsKey(serveur) || _ListeOpca[serveur].Obsolete)
                {
                    LockCookie cookie = verrouListeOpca.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ListeOpca.ContainsKey(serveur))
                        {
                            // An entry that is still obsolete after the upgrade is disposed before
                            // replacement. An entry that has already been refreshed is returned
                            // directly.
                            if (_ListeOpca[serveur].Obsolete)
                                _ListeOpca[serveur].Dispose();
                            else
                                return _ListeOpca[serveur];
                        }

                        BRIDATOTableListe_opca tableListe_opca = new BRIDATOTableListe_opca(paieCommun);
                        _ListeOpca[serveur] = new CacheBRIDATOEnr<BRIDATOEnrListe_opca>(tableListe_opca.enregistrements);
                    }
                    finally
                    {
                        verrouListeOpca.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ListeOpca[serveur];
            }
            finally
            {
                verrouListeOpca.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Liste_opca as obsolete for this server under the writer lock.
        /// </summary>
        private static void InvaliderListeOpca(string serveur)
        {
            if (!_ListeOpca.ContainsKey(serveur))
                return;

            verrouListeOpca.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ListeOpca[serveur].Obsolete = true;
            }
            finally
            {
                verrouListeOpca.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Liste_type_regle

        /// <summary>
        /// Liste_type_regle cache per server, loaded on first request.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrListe_type_regle>> _ListeTypeRegle = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrListe_type_regle>>();

        private static readonly ReaderWriterLock verrouListeTypeRegle = new ReaderWriterLock();

        /// <summary>
        /// Returns the Liste_type_regle cache. Every caller for the same server receives the same
        /// instance until it is invalidated and rebuilt.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrListe_type_regle> GetListeTypeRegle(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouListeTypeRegle.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ListeTypeRegle.ContainsKey(serveur) || _ListeTypeRegle[serveur].Obsolete)
                {
                    LockCookie cookie = verrouListeTypeRegle.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ListeTypeRegle.ContainsKey(serveur))
                        {
                            if (_ListeTypeRegle[serveur].Obsolete)
                                _ListeTypeRegle[serveur].Dispose();
                            else
                                return _ListeTypeRegle[serveur];
                        }

                        BRIDATOTableListe_type_regle tableListe_type_regle = new BRIDATOTableListe_type_regle(paieCommun);
                        // Stores the new Liste_type_regle cache under the server key.
                        _ListeTypeRegle[serveur] = new CacheBRIDATOEnr<BRIDATOEnrListe_type_regle>(tableListe_type_regle.enregistrements);
                    }
                    finally
                    {
                        verrouListeTypeRegle.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ListeTypeRegle[serveur];
            }
            finally
            {
                verrouListeTypeRegle.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Sets the flag only. The reload is deferred to the next GetListeTypeRegle call.
        /// </summary>
        private static void InvaliderListeTypeRegle(string serveur)
        {
            if (!_ListeTypeRegle.ContainsKey(serveur))
                return;

            verrouListeTypeRegle.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ListeTypeRegle[serveur].Obsolete = true;
            }
            finally
            {
                verrouListeTypeRegle.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Memoire

        /// <summary>
        /// Memoire cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrMemoire>> _Memoire = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrMemoire>>();

        private static readonly ReaderWriterLock verrouMemoire = new ReaderWriterLock();

        /// <summary>
        /// Returns the Memoire cache for the connection's server, loading it on the first call and
        /// after each invalidation.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrMemoire> GetMemoire(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouMemoire.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Memoire.ContainsKey(serveur) || _Memoire[serveur].Obsolete)
                {
                    LockCookie cookie = verrouMemoire.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Memoire.ContainsKey(serveur))
                        {
                            if (_Memoire[serveur].Obsolete)
                                _Memoire[serveur].Dispose();
                            else
                                return _Memoire[serveur];
                        }

                        BRIDATOTableMemoire tableMemoire = new BRIDATOTableMemoire(paieCommun);
                        // Wraps the Memoire table's enregistrements and stores them while the
                        // writer lock is held.
                        _Memoire[serveur] = new CacheBRIDATOEnr<BRIDATOEnrMemoire>(tableMemoire.enregistrements);
                    }
                    finally
                    {
                        verrouMemoire.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Memoire[serveur];
            }
            finally
            {
                verrouMemoire.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Memoire as obsolete for this server. Servers without an entry return immediately.
        /// </summary>
        private static void InvaliderMemoire(string serveur)
        {
            if (!_Memoire.ContainsKey(serveur))
                return;

            verrouMemoire.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Memoire[serveur].Obsolete = true;
            }
            finally
            {
                verrouMemoire.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Modele_param

        /// <summary>
        /// Modele_param cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrModele_param>> _ModeleParam = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrModele_param>>();

        private static readonly ReaderWriterLock verrouModeleParam = new ReaderWriterLock();

        /// <summary>
        /// Returns the Modele_param cache. Any number of threads can pass the fast path at once;
        /// only a load takes the exclusive lock.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrModele_param> GetModeleParam(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouModeleParam.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ModeleParam.ContainsKey(serveur) || _ModeleParam[serveur].Obsolete)
                {
                    LockCookie cookie = verrouModeleParam.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ModeleParam.ContainsKey(serveur))
                        {
                            if (_ModeleParam[serveur].Obsolete)
                                _ModeleParam[serveur].Dispose();
                            else
                                return _ModeleParam[serveur];
                        }

                        BRIDATOTableModele_param tableModele_param = new BRIDATOTableModele_param(paieCommun);
                        // Stores the Modele_param cache built from the table's enregistrements.
                        _ModeleParam[serveur] = new CacheBRIDATOEnr<BRIDATOEnrModele_param>(tableModele_param.enregistrements);
                    }
                    finally
                    {
                        verrouModeleParam.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ModeleParam[serveur];
            }
            finally
            {
                verrouModeleParam.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Modele_param as obsolete. The rows are rebuilt when GetModeleParam is next called
        /// for this server.
        /// </summary>
        private static void InvaliderModeleParam(string serveur)
        {
            if (!_ModeleParam.ContainsKey(serveur))
                return;

            verrouModeleParam.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ModeleParam[serveur].Obsolete = true;
            }
            finally
            {
                verrouModeleParam.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Motif_abs

        /// <summary>
        /// Motif_abs cache per server, read on first use.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrMotif_abs>> _MotifAbs = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrMotif_abs>>();

        private static readonly ReaderWriterLock verrouMotifAbs = new ReaderWriterLock();

        /// <summary>
        /// Returns the Motif_abs cache for the connection's server, reloading it only when it is
        /// missing or flagged.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrMotif_abs> GetMotifAbs(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouMotifAbs.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_MotifAbs.ContainsKey(serveur) || _MotifAbs[serveur].Obsolete)
                {
                    LockCookie cookie = verrouMotifAbs.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_MotifAbs.ContainsKey(serveur))
                        {
                            if (_MotifAbs[serveur].Obsolete)
                                _MotifAbs[serveur].Dispose();
                            else
                                return _MotifAbs[serveur];
                        }

                        BRIDATOTableMotif_abs tableMotif_abs = new BRIDATOTableMotif_abs(paieCommun);
                        // Wraps the Motif_abs table's enregistrements and stores the result for
                        // the server.
                        _MotifAbs[serveur] = new CacheBRIDATOEnr<BRIDATOEnrMotif_abs>(tableMotif_abs.enregistrements);
                    }
                    finally
                    {
                        verrouMotifAbs.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _MotifAbs[serveur];
            }
            finally
            {
                verrouMotifAbs.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags this server's Motif_abs entry under the writer lock.
        /// </summary>
        private static void InvaliderMotifAbs(string serveur)
        {
            if (!_MotifAbs.ContainsKey(serveur))
                return;

            verrouMotifAbs.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _MotifAbs[serveur].Obsolete = true;
            }
            finally
            {
                verrouMotifAbs.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Motif_evt_courrier

        /// <summary>
        /// Motif_evt_courrier cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrMotif_evt_courrier>> _MotifEvtCourrier = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrMotif_evt_courrier>>();

        private static readonly ReaderWriterLock verrouMotifEvtCourrier = new ReaderWriterLock();

        /// <summary>
        /// Returns the Motif_evt_courrier cache, using the shared reader lock when the entry is
        /// valid and the upgrade path otherwise.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrMotif_evt_courrier> GetMotifEvtCourrier(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouMotifEvtCourrier.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_MotifEvtCourrier.ContainsKey(serveur) || _MotifEvtCourrier[serveur].Obsolete)
                {
                    LockCookie cookie = verrouMotifEvtCourrier.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_MotifEvtCourrier.ContainsKey(serveur))
                        {
                            if (_MotifEvtCourrier[serveur].Obsolete)
                                _MotifEvtCourrier[serveur].Dispose();
                            else
                                return _MotifEvtCourrier[serveur];
                        }

                        BRIDATOTableMotif_evt_courrier tableMotif_evt_courrier = new BRIDATOTableMotif_evt_courrier(paieCommun);
                        // Stores the freshly built Motif_evt_courrier cache under the server key.
                        _MotifEvtCourrier[serveur] = new CacheBRIDATOEnr<BRIDATOEnrMotif_evt_courrier>(tableMotif_evt_courrier.enregistrements);
                    }
                    finally
                    {
                        verrouMotifEvtCourrier.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _MotifEvtCourrier[serveur];
            }
            finally
            {
                verrouMotifEvtCourrier.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Motif_evt_courrier as obsolete. A later GetMotifEvtCourrier call disposes the
        /// entry and reloads it.
        /// </summary>
        private static void InvaliderMotifEvtCourrier(string serveur)
        {
            if (!_MotifEvtCourrier.ContainsKey(serveur))
                return;

            verrouMotifEvtCourrier.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _MotifEvtCourrier[serveur].Obsolete = true;
            }
            finally
            {
                verrouMotifEvtCourrier.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Organisme

        /// <summary>
        /// Organisme cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrOrganisme>> _Organisme = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrOrganisme>>();

        private static readonly ReaderWriterLock verrouOrganisme = new ReaderWriterLock();

        /// <summary>
        /// Returns the Organisme cache for the connection's server. The database is read only on
        /// the first call per server and after each invalidation.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrOrganisme> GetOrganisme(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouOrganisme.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Organisme.ContainsKey(serveur) || _Organisme[serveur].Obsolete)
                {
                    LockCookie cookie = verrouOrganisme.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Organisme.ContainsKey(serveur))
                        {
                            if (_Organisme[serveur].Obsolete)
                                _Organisme[serveur].Dispose();
                            else
                                return _Organisme[serveur];
                        }

                        BRIDATOTableOrganisme tableOrganisme = new BRIDATOTableOrganisme(paieCommun);
                        // Wraps the Organisme table's enregistrements and replaces the previous
                        // entry, if there was one.
                        _Organisme[serveur] = new CacheBRIDATOEnr<BRIDATOEnrOrganisme>(tableOrganisme.enregistrements);
                    }
                    finally
                    {
                        verrouOrganisme.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Organisme[serveur];
            }
            finally
            {
                verrouOrganisme.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Sets Obsolete on this server's Organisme entry. The reload is deferred.
        /// </summary>
        private static void InvaliderOrganisme(string serveur)
        {
            if (!_Organisme.ContainsKey(serveur))
                return;

            verrouOrganisme.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Organisme[serveur].Obsolete = true;
            }
            finally
            {
                verrouOrganisme.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Parametre

        /// <summary>
        /// Parametre cache per server. It is not in the preload set, unlike
        /// Parametre_conventionnel.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParametre>> _Parametre = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParametre>>();

        private static readonly ReaderWriterLock verrouParametre = new ReaderWriterLock();

        /// <summary>
        /// Returns the Parametre cache, loading it on the first request for a server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrParametre> GetParametre(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouParametre.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Parametre.ContainsKey(serveur) || _Parametre[serveur].Obsolete)
                {
                    LockCookie cookie = verrouParametre.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Parametre.ContainsKey(serveur))
                        {
                            if (_Parametre[serveur].Obsolete)
                                _Parametre[serveur].Dispose();
                            else
                                return _Parametre[serveur];
                        }

                        BRIDATOTableParametre tableParametre = new BRIDATOTableParametre(paieCommun);
                        // Stores the new Parametre cache under the server key while the writer
                        // lock is held.
                        _Parametre[serveur] = new CacheBRIDATOEnr<BRIDATOEnrParametre>(tableParametre.enregistrements);
                    }
                    finally
                    {
                        verrouParametre.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Parametre[serveur];
            }
            finally
            {
                verrouParametre.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Parametre as obsolete for this server.
        /// </summary>
        private static void InvaliderParametre(string serveur)
        {
            if (!_Parametre.ContainsKey(serveur))
                return;

            verrouParametre.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Parametre[serveur].Obsolete = true;
            }
            finally
            {
                verrouParametre.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Parametre_conventionnel

        /// <summary>
        /// Parametre_conventionnel cache per server, preloaded by PrechargerCachesAuto.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParametre_conventionnel>> _ParametreConventionnel = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParametre_conventionnel>>();

        private static readonly ReaderWriterLock verrouParametreConventionnel = new ReaderWriterLock();

        /// <summary>
        /// Returns the Parametre_conventionnel cache. After a preload, the entry is already present
        /// and valid until Invalider is called for the server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrParametre_conventionnel> GetParametreConventionnel(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouParametreConventionnel.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ParametreConventionnel.ContainsKey(serveur) || _ParametreConventionnel[serveur].Obsolete)
                {
                    LockCookie cookie = verrouParametreConventionnel.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ParametreConventionnel.ContainsKey(serveur))
                        {
                            if (_ParametreConventionnel[serveur].Obsolete)
                                _ParametreConventionnel[serveur].Dispose();
                            else
                                return _ParametreConventionnel[serveur];
                        }

                        BRIDATOTableParametre_conventionnel tableParametre_conventionnel = new BRIDATOTableParametre_conventionnel(paieCommun);
                        // Wraps the Parametre_conventionnel table's enregistrements and stores
                        // them for this server.
                        _ParametreConventionnel[serveur] = new CacheBRIDATOEnr<BRIDATOEnrParametre_conventionnel>(tableParametre_conventionnel.enregistrements);
                    }
                    finally
                    {
                        verrouParametreConventionnel.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ParametreConventionnel[serveur];
            }
            finally
            {
                verrouParametreConventionnel.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks this entry obsolete. The next preload reloads it, because the preload flag is
        /// cleared at the same time.
        /// </summary>
        private static void InvaliderParametreConventionnel(string serveur)
        {
            if (!_ParametreConventionnel.ContainsKey(serveur))
                return;

            verrouParametreConventionnel.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ParametreConventionnel[serveur].Obsolete = true;
            }
            finally
            {
                verrouParametreConventionnel.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Parametre_dsn

        /// <summary>
        /// Parametre_dsn cache per server, loaded on first use.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParametre_dsn>> _ParametreDsn = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParametre_dsn>>();

        private static readonly ReaderWriterLock verrouParametreDsn = new ReaderWriterLock();

        /// <summary>
        /// Returns the Parametre_dsn cache for the connection's server, reading the table when the
        /// entry is missing or obsolete.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrParametre_dsn> GetParametreDsn(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouParametreDsn.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ParametreDsn.ContainsKey(serveur) || _ParametreDsn[serveur].Obsolete)
                {
                    LockCookie cookie = verrouParametreDsn.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ParametreDsn.ContainsKey(serveur))
                        {
                            if (_ParametreDsn[serveur].Obsolete)
                                _ParametreDsn[serveur].Dispose();
                            else
                                return _ParametreDsn[serveur];
                        }

                        BRIDATOTableParametre_dsn tableParametre_dsn = new BRIDATOTableParametre_dsn(paieCommun);
                        // Stores the Parametre_dsn cache built from the table's enregistrements.
                        _ParametreDsn[serveur] = new CacheBRIDATOEnr<BRIDATOEnrParametre_dsn>(tableParametre_dsn.enregistrements);
                    }
                    finally
                    {
                        verrouParametreDsn.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ParametreDsn[serveur];
            }
            finally
            {
                verrouParametreDsn.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Parametre_dsn as obsolete for this server under the writer lock.
        /// </summary>
        private static void InvaliderParametreDsn(string serveur)
        {
            if (!_ParametreDsn.ContainsKey(serveur))
                return;

            verrouParametreDsn.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ParametreDsn[serveur].Obsolete = true;
            }
            finally
            {
                verrouParametreDsn.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Param_evenement

        /// <summary>
        /// Param_evenement cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParam_evenement>> _ParamEvenement = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrParam_evenement>>();

        private static readonly ReaderWriterLock verrouParamEvenement = new ReaderWriterLock();

        /// <summary>
        /// Returns the Param_evenement cache, with the same double-checked reload as the other
        /// tables.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrParam_evenement> GetParamEvenement(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouParamEvenement.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ParamEvenement.ContainsKey(serveur) || _ParamEvenement[serveur].Obsolete)
                {
                    LockCookie cookie = verrouParamEvenement.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ParamEvenement.ContainsKey(serveur))
                        {
                            if (_ParamEvenement[serveur].Obsolete)
                                _ParamEvenement[serveur].Dispose();
                            else
                                return _ParamEvenement[serveur];
                        }

                        BRIDATOTableParam_evenement tableParam_evenement = new BRIDATOTableParam_evenement(paieCommun);
                        // Wraps the Param_evenement table's enregistrements and stores them under
                        // the server key.
                        _ParamEvenement[serveur] = new CacheBRIDATOEnr<BRIDATOEnrParam_evenement>(tableParam_evenement.enregistrements);
                    }
                    finally
                    {
                        verrouParamEvenement.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ParamEvenement[serveur];
            }
            finally
            {
                verrouParamEvenement.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Param_evenement as obsolete. GetParamEvenement rebuilds it on its next call.
        /// </summary>
        private static void InvaliderParamEvenement(string serveur)
        {
            if (!_ParamEvenement.ContainsKey(serveur))
                return;

            verrouParamEvenement.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ParamEvenement[serveur].Obsolete = true;
            }
            finally
            {
                verrouParamEvenement.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Penibilite

        /// <summary>
        /// Penibilite cache per server, read on first request.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrPenibilite>> _Penibilite = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrPenibilite>>();

        private static readonly ReaderWriterLock verrouPenibilite = new ReaderWriterLock();

        /// <summary>
        /// Returns the Penibilite cache for the connection's server, loading it lazily.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrPenibilite> GetPenibilite(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouPenibilite.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Penibilite.ContainsKey(serveur) || _Penibilite[serveur].Obsolete)
                {
                    LockCookie cookie = verrouPenibilite.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Penibilite.ContainsKey(serveur))
                        {
                            if (_Penibilite[serveur].Obsolete)
                                _Penibilite[serveur].Dispose();
                            else
                                return _Penibilite[serveur];
                        }

                        BRIDATOTablePenibilite tablePenibilite = new BRIDATOTablePenibilite(paieCommun);
                        // Stores the new Penibilite cache for this server.
                        _Penibilite[serveur] = new CacheBRIDATOEnr<BRIDATOEnrPenibilite>(tablePenibilite.enregistrements);
                    }
                    finally
                    {
                        verrouPenibilite.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Penibilite[serveur];
            }
            finally
            {
                verrouPenibilite.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags this server's Penibilite entry as obsolete.
        /// </summary>
        private static void InvaliderPenibilite(string serveur)
        {
            if (!_Penibilite.ContainsKey(serveur))
                return;

            verrouPenibilite.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Penibilite[serveur].Obsolete = true;
            }
            finally
            {
                verrouPenibilite.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Plan_paie

        /// <summary>
        /// Plan_paie cache per server. Ligne_plan_paie is cached separately in _LignePlanPaie and
        /// is also invalidated separately.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrPlan_paie>> _PlanPaie = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrPlan_paie>>();

        private static readonly ReaderWriterLock verrouPlanPaie = new ReaderWriterLock();

        /// <summary>
        /// Returns the Plan_paie cache, reading the table only when no valid entry exists for the
        /// server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrPlan_paie> GetPlanPaie(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouPlanPaie.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_PlanPaie.ContainsKey(serveur) || _PlanPaie[serveur].Obsolete)
                {
                    LockCookie cookie = verrouPlanPaie.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_PlanPaie.ContainsKey(serveur))
                        {
                            if (_PlanPaie[serveur].Obsolete)
                                _PlanPaie[serveur].Dispose();
                            else
                                return _PlanPaie[serveur];
                        }

                        BRIDATOTablePlan_paie tablePlan_paie = new BRIDATOTablePlan_paie(paieCommun);
                        // Wraps the Plan_paie table's enregistrements without an explicit select,
                        // unlike Ligne_plan_paie.
                        _PlanPaie[serveur] = new CacheBRIDATOEnr<BRIDATOEnrPlan_paie>(tablePlan_paie.enregistrements);
                    }
                    finally
                    {
                        verrouPlanPaie.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _PlanPaie[serveur];
            }
            finally
            {
                verrouPlanPaie.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Plan_paie as obsolete for this server.
        /// </summary>
        private static void InvaliderPlanPaie(string serveur)
        {
            if (!_PlanPaie.ContainsKey(serveur))
                return;

            verrouPlanPaie.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _PlanPaie[serveur].Obsolete = true;
            }
            finally
            {
                verrouPlanPaie.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Qualification

        /// <summary>
        /// Qualification cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrQualification>> _Qualification = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrQualification>>();

        private static readonly ReaderWriterLock verrouQualification = new ReaderWriterLock();

        /// <summary>
        /// Returns the Qualification cache for the connection's server, with a reader-lock fast
        /// path and a writer-lock reload.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrQualification> GetQualification(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouQualification.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Qualification.ContainsKey(serveur) || _Qualification[serveur].Obsolete)
                {
                    LockCookie cookie = verrouQualification.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Qualification.ContainsKey(serveur))
                        {
                            if (_Qualification[serveur].Obsolete)
                                _Qualification[serveur].Dispose();
                            else
                                return _Qualification[serveur];
                        }

                        BRIDATOTableQualification tableQualification = new BRIDATOTableQualification(paieCommun);
                        // Stores the Qualification cache built from the table's enregistrements.
                        _Qualification[serveur] = new CacheBRIDATOEnr<BRIDATOEnrQualification>(tableQualification.enregistrements);
                    }
                    finally
                    {
                        verrouQualification.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Qualification[serveur];
            }
            finally
            {
                verrouQualification.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Qualification as obsolete. Readers keep receiving the old rows until the next
        /// GetQualification call.
        /// </summary>
        private static void InvaliderQualification(string serveur)
        {
            if (!_Qualification.ContainsKey(serveur))
                return;

            verrouQualification.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Qualification[serveur].Obsolete = true;
            }
            finally
            {
                verrouQualification.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Reference

        /// <summary>
        /// Reference cache per server, preloaded by PrechargerCachesAuto.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrReference>> _Reference = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrReference>>();

        private static readonly ReaderWriterLock verrouReference = new ReaderWriterLock();

        /// <summary>
        /// Returns the Reference cache, which is normally already loaded after Precharger for the
        /// server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrReference> GetReference(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouReference.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Reference.ContainsKey(serveur) || _Reference[serveur].Obsolete)
                {
                    LockCookie cookie = verrouReference.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Reference.ContainsKey(serveur))
                        {
                            if (_Reference[serveur].Obsolete)
                                _Reference[serveur].Dispose();
                            else
                                return _Reference[serveur];
                        }

                        BRIDATOTableReference tableReference = new BRIDATOTableReference(paieCommun);
                        // Wraps the Reference table's enregistrements and stores them under the
                        // server key.
                        _Reference[serveur] = new CacheBRIDATOEnr<BRIDATOEnrReference>(tableReference.enregistrements);
                    }
                    finally
                    {
                        verrouReference.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Reference[serveur];
            }
            finally
            {
                verrouReference.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Reference as obsolete for this server.
        /// </summary>
        private static void InvaliderReference(string serveur)
        {
            if (!_Reference.ContainsKey(serveur))
                return;

            verrouReference.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Reference[serveur].Obsolete = true;
            }
            finally
            {
                verrouReference.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Regle

        /// <summary>
        /// Regle cache per server. It is in the preload set, and GetRegle with a period and
        /// GetRegleOrdre filter its rows.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRegle>> _Regle = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRegle>>();

        private static readonly ReaderWriterLock verrouRegle = new ReaderWriterLock();

        /// <summary>
        /// Returns the full Regle cache. The period overload calls this first and then filters
        /// Items, so an invalidated cache is reloaded before any filtering happens.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrRegle> GetRegle(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouRegle.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Regle.ContainsKey(serveur) || _Regle[serveur].Obsolete)
                {
                    LockCookie cookie = verrouRegle.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Regle.ContainsKey(serveur))
                        {
                            if (_Regle[serveur].Obsolete)
                                _Regle[serveur].Dispose();
                            else
                                return _Regle[serveur];
                        }

                        BRIDATOTableRegle tableRegle = new BRIDATOTableRegle(paieCommun);
                        // Stores the unfiltered Regle rows. Filtering by DateDebut and DateFin
                        // happens on each period call, not here.
                        _Regle[serveur] = new CacheBRIDATOEnr<BRIDATOEnrRegle>(tableRegle.enregistrements);
                    }
                    finally
                    {
                        verrouRegle.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Regle[serveur];
            }
            finally
            {
                verrouRegle.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Regle as obsolete. The next GetRegle call of either overload rebuilds it.
        /// </summary>
        private static void InvaliderRegle(string serveur)
        {
            if (!_Regle.ContainsKey(serveur))
                return;

            verrouRegle.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Regle[serveur].Obsolete = true;
            }
            finally
            {
                verrouRegle.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Regroupement

        /// <summary>
        /// Regroupement cache per server, loaded on first use.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRegroupement>> _Regroupement = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRegroupement>>();

        private static readonly ReaderWriterLock verrouRegroupement = new ReaderWriterLock();

        /// <summary>
        /// Returns the Regroupement cache for the connection's server, loading it when the entry is
        /// missing or obsolete.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrRegroupement> GetRegroupement(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouRegroupement.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Regroupement.ContainsKey(serveur) || _Regroupement[serveur].Obsolete)
                {
                    LockCookie cookie = verrouRegroupement.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Regroupement.ContainsKey(serveur))
                        {
                            if (_Regroupement[serveur].Obsolete)
                                _Regroupement[serveur].Dispose();
                            else
                                return _Regroupement[serveur];
                        }

                        BRIDATOTableRegroupement tableRegroupement = new BRIDATOTableRegroupement(paieCommun);
                        // Stores the Regroupement cache built from the table's enregistrements.
                        _Regroupement[serveur] = new CacheBRIDATOEnr<BRIDATOEnrRegroupement>(tableRegroupement.enregistrements);
                    }
                    finally
                    {
                        verrouRegroupement.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Regroupement[serveur];
            }
            finally
            {
                verrouRegroupement.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks this server's Regroupement entry as obsolete.
        /// </summary>
        private static void InvaliderRegroupement(string serveur)
        {
            if (!_Regroupement.ContainsKey(serveur))
                return;

            verrouRegroupement.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Regroupement[serveur].Obsolete = true;
            }
            finally
            {
                verrouRegroupement.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Robot_rallevo

        /// <summary>
        /// Robot_rallevo cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRobot_rallevo>> _RobotRallevo = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRobot_rallevo>>();

        private static readonly ReaderWriterLock verrouRobotRallevo = new ReaderWriterLock();

        /// <summary>
        /// Returns the cached Robot_rallevo rows for this server, loaded on first use only.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrRobot_rallevo> GetRobotRallevo(BRIDATOBddDiaClientCnx cnxDia)
        {
            // Besides the first call for a server, a reload also happens whenever
            // InvaliderRobotRallevo has set Obsolete on the entry.
            verrouRobotRallevo.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_RobotRallevo.ContainsKey(serveur) || _RobotRallevo[serveur].Obsolete)
                {
                    LockCookie cookie = verrouRobotRallevo.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_RobotRallevo.ContainsKey(serveur))
                        {
                            // A still-flagged entry is disposed before being replaced. An entry
                            // already refreshed by another thread is returned as it is.
                            if (_RobotRallevo[serveur].Obsolete)
                                _RobotRallevo[serveur].Dispose();
                            else
                                return _RobotRallevo[serveur];
                        }

                        BRIDATOTableRobot_rallevo tableRobot_rallevo = new BRIDATOTableRobot_rallevo(paieCommun);
                        // Wraps the Robot_rallevo table's enregistrements and stores them for this
                        // server.
                        _RobotRallevo[serveur] = new CacheBRIDATOEnr<BRIDATOEnrRobot_rallevo>(tableRobot_rallevo.enregistrements);
                    }
                    finally
                    {
                        verrouRobotRallevo.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _RobotRallevo[serveur];
            }
            finally
            {
                verrouRobotRallevo.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks the Robot_rallevo cache stale, to be rebuilt on next use.
        /// </summary>
        private static void InvaliderRobotRallevo(string serveur)
        {
            // Nothing is flagged, and no lock is taken, for a server that never loaded
            // Robot_rallevo. InvaliderCachesAuto is the only caller.
            if (!_RobotRallevo.ContainsKey(serveur))
                return;

            verrouRobotRallevo.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _RobotRallevo[serveur].Obsolete = true;
            }
            finally
            {
                verrouRobotRallevo.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Rubrique

        /// <summary>
        /// Rubrique cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRubrique>> _Rubrique = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrRubrique>>();

        private static readonly ReaderWriterLock verrouRubrique = new ReaderWriterLock();

        /// <summary>
        /// Returns the Rubrique cache for the connection's server, reading the table only on
        /// demand.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrRubrique> GetRubrique(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouRubrique.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Rubrique.ContainsKey(serveur) || _Rubrique[serveur].Obsolete)
                {
                    LockCookie cookie = verrouRubrique.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Rubrique.ContainsKey(serveur))
                        {
                            if (_Rubrique[serveur].Obsolete)
                                _Rubrique[serveur].Dispose();
                            else
                                return _Rubrique[serveur];
                        }

                        BRIDATOTableRubrique tableRubrique = new BRIDATOTableRubrique(paieCommun);
                        // Stores the Rubrique cache built from the table's enregistrements.
                        _Rubrique[serveur] = new CacheBRIDATOEnr<BRIDATOEnrRubrique>(tableRubrique.enregistrements);
                    }
                    finally
                    {
                        verrouRubrique.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Rubrique[serveur];
            }
            finally
            {
                verrouRubrique.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Rubrique as obsolete for this server under the writer lock.
        /// </summary>
        private static void InvaliderRubrique(string serveur)
        {
            if (!_Rubrique.ContainsKey(serveur))
                return;

            verrouRubrique.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Rubrique[serveur].Obsolete = true;
            }
            finally
            {
                verrouRubrique.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Service_sante

        /// <summary>
        /// Service_sante cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrService_sante>> _ServiceSante = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrService_sante>>();

        private static readonly ReaderWriterLock verrouServiceSante = new ReaderWriterLock();

        /// <summary>
        /// Returns the Service_sante cache, loading it on the first request for each server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrService_sante> GetServiceSante(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouServiceSante.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ServiceSante.ContainsKey(serveur) || _ServiceSante[serveur].Obsolete)
                {
                    LockCookie cookie = verrouServiceSante.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ServiceSante.ContainsKey(serveur))
                        {
                            if (_ServiceSante[serveur].Obsolete)
                                _ServiceSante[serveur].Dispose();
                            else
                                return _ServiceSante[serveur];
                        }

                        BRIDATOTableService_sante tableService_sante = new BRIDATOTableService_sante(paieCommun);
                        // Stores the new Service_sante cache under the server key.
                        _ServiceSante[serveur] = new CacheBRIDATOEnr<BRIDATOEnrService_sante>(tableService_sante.enregistrements);
                    }
                    finally
                    {
                        verrouServiceSante.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ServiceSante[serveur];
            }
            finally
            {
                verrouServiceSante.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Service_sante as obsolete for this server.
        /// </summary>
        private static void InvaliderServiceSante(string serveur)
        {
            if (!_ServiceSante.ContainsKey(serveur))
                return;

            verrouServiceSante.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ServiceSante[serveur].Obsolete = true;
            }
            finally
            {
                verrouServiceSante.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Taux_organisme

        /// <summary>
        /// Taux_organisme cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrTaux_organisme>> _TauxOrganisme = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrTaux_organisme>>();

        private static readonly ReaderWriterLock verrouTauxOrganisme = new ReaderWriterLock();

        /// <summary>
        /// Returns the Taux_organisme cache for the connection's server, with the same upgrade and
        /// second-check reload.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrTaux_organisme> GetTauxOrganisme(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouTauxOrganisme.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_TauxOrganisme.ContainsKey(serveur) || _TauxOrganisme[serveur].Obsolete)
                {
                    LockCookie cookie = verrouTauxOrganisme.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_TauxOrganisme.ContainsKey(serveur))
                        {
                            if (_TauxOrganisme[serveur].Obsolete)
                                _TauxOrganisme[serveur].Dispose();
                            else
                                return _TauxOrganisme[serveur];
                        }

                        BRIDATOTableTaux_organisme tableTaux_organisme = new BRIDATOTableTaux_organisme(paieCommun);
                        // Wraps the Taux_organisme table's enregistrements and stores the result.
                        _TauxOrganisme[serveur] = new CacheBRIDATOEnr<BRIDATOEnrTaux_organisme>(tableTaux_organisme.enregistrements);
                    }
                    finally
                    {
                        verrouTauxOrganisme.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _TauxOrganisme[serveur];
            }
            finally
            {
                verrouTauxOrganisme.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Taux_organisme as obsolete. The next GetTauxOrganisme call reloads it.
        /// </summary>
        private static void InvaliderTauxOrganisme(string serveur)
        {
            if (!_TauxOrganisme.ContainsKey(serveur))
                return;

            verrouTauxOrganisme.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _TauxOrganisme[serveur].Obsolete = true;
            }
            finally
            {
                verrouTauxOrganisme.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Type_exoneration

        /// <summary>
        /// Type_exoneration cache per server, read on first use.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrType_exoneration>> _TypeExoneration = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrType_exoneration>>();

        private static readonly ReaderWriterLock verrouTypeExoneration = new ReaderWriterLock();

        /// <summary>
        /// Returns the Type_exoneration cache, reloading it only when it is missing or flagged.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrType_exoneration> GetTypeExoneration(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouTypeExoneration.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_TypeExoneration.ContainsKey(serveur) || _TypeExoneration[serveur].Obsolete)
                {
                    LockCookie cookie = verrouTypeExoneration.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_TypeExoneration.ContainsKey(serveur))
                        {
                            if (_TypeExoneration[serveur].Obsolete)
                                _TypeExoneration[serveur].Dispose();
                            else
                                return _TypeExoneration[serveur];
                        }

                        BRIDATOTableType_exoneration tableType_exoneration = new BRIDATOTableType_exoneration(paieCommun);
                        // Stores the Type_exoneration cache for this server.
                        _TypeExoneration[serveur] = new CacheBRIDATOEnr<BRIDATOEnrType_exoneration>(tableType_exoneration.enregistrements);
                    }
                    finally
                    {
                        verrouTypeExoneration.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _TypeExoneration[serveur];
            }
            finally
            {
                verrouTypeExoneration.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Type_exoneration as obsolete for this server.
        /// </summary>
        private static void InvaliderTypeExoneration(string serveur)
        {
            if (!_TypeExoneration.ContainsKey(serveur))
                return;

            verrouTypeExoneration.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _TypeExoneration[serveur].Obsolete = true;
            }
            finally
            {
                verrouTypeExoneration.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Type_taux_organisme

        /// <summary>
        /// Type_taux_organisme cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrType_taux_organisme>> _TypeTauxOrganisme = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrType_taux_organisme>>();

        private static readonly ReaderWriterLock verrouTypeTauxOrganisme = new ReaderWriterLock();

        /// <summary>
        /// Returns the Type_taux_organisme cache for the connection's server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrType_taux_organisme> GetTypeTauxOrganisme(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouTypeTauxOrganisme.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_TypeTauxOrganisme.ContainsKey(serveur) || _TypeTauxOrganisme[serveur].Obsolete)
                {
                    LockCookie cookie = verrouTypeTauxOrganisme.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_TypeTauxOrganisme.ContainsKey(serveur))
                        {
                            if (_TypeTauxOrganisme[serveur].Obsolete)
                                _TypeTauxOrganisme[serveur].Dispose();
                            else
                                return _TypeTauxOrganisme[serveur];
                        }

                        BRIDATOTableType_taux_organisme tableType_taux_organisme = new BRIDATOTableType_taux_organisme(paieCommun);
                        // Stores the Type_taux_organisme cache built from the table's
                        // enregistrements.
                        _TypeTauxOrganisme[serveur] = new CacheBRIDATOEnr<BRIDATOEnrType_taux_organisme>(tableType_taux_organisme.enregistrements);
                    }
                    finally
                    {
                        verrouTypeTauxOrganisme.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _TypeTauxOrganisme[serveur];
            }
            finally
            {
                verrouTypeTauxOrganisme.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Type_taux_organisme as obsolete under the writer lock.
        /// </summary>
        private static void InvaliderTypeTauxOrganisme(string serveur)
        {
            if (!_TypeTauxOrganisme.ContainsKey(serveur))
                return;

            verrouTypeTauxOrganisme.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _TypeTauxOrganisme[serveur].Obsolete = true;
            }
            finally
            {
                verrouTypeTauxOrganisme.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Variable

        /// <summary>
        /// Variable cache per server. It is not preloaded, so the first GetVariable call for a
        /// server, with or without a period, reads the table.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVariable>> _Variable = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVariable>>();

        private static readonly ReaderWriterLock verrouVariable = new ReaderWriterLock();

        /// <summary>
        /// Returns the full Variable cache. The overload with a code and a period calls this method
        /// and then searches Items for the latest row at or before that period.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrVariable> GetVariable(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouVariable.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Variable.ContainsKey(serveur) || _Variable[serveur].Obsolete)
                {
                    LockCookie cookie = verrouVariable.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Variable.ContainsKey(serveur))
                        {
                            if (_Variable[serveur].Obsolete)
                                _Variable[serveur].Dispose();
                            else
                                return _Variable[serveur];
                        }

                        BRIDATOTableVariable tableVariable = new BRIDATOTableVariable(paieCommun);
                        // Stores every Variable row regardless of code or month. Selecting by code
                        // and period is done by the caller.
                        _Variable[serveur] = new CacheBRIDATOEnr<BRIDATOEnrVariable>(tableVariable.enregistrements);
                    }
                    finally
                    {
                        verrouVariable.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Variable[serveur];
            }
            finally
            {
                verrouVariable.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Variable as obsolete. The next lookup by code reloads the rows first.
        /// </summary>
        private static void InvaliderVariable(string serveur)
        {
            if (!_Variable.ContainsKey(serveur))
                return;

            verrouVariable.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Variable[serveur].Obsolete = true;
            }
            finally
            {
                verrouVariable.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Variable_conventionnelle

        /// <summary>
        /// Variable_conventionnelle cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVariable_conventionnelle>> _VariableConventionnelle = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVariable_conventionnelle>>();

        private static readonly ReaderWriterLock verrouVariableConventionnelle = new ReaderWriterLock();

        /// <summary>
        /// Returns the Variable_conventionnelle cache for the connection's server, loading it on
        /// demand.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrVariable_conventionnelle> GetVariableConventionnelle(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouVariableConventionnelle.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_VariableConventionnelle.ContainsKey(serveur) || _VariableConventionnelle[serveur].Obsolete)
                {
                    LockCookie cookie = verrouVariableConventionnelle.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_VariableConventionnelle.ContainsKey(serveur))
                        {
                            if (_VariableConventionnelle[serveur].Obsolete)
                                _VariableConventionnelle[serveur].Dispose();
                            else
                                return _VariableConventionnelle[serveur];
                        }

                        BRIDATOTableVariable_conventionnelle tableVariable_conventionnelle = new BRIDATOTableVariable_conventionnelle(paieCommun);
                        // Stores the Variable_conventionnelle cache under the server key.
                        _VariableConventionnelle[serveur] = new CacheBRIDATOEnr<BRIDATOEnrVariable_conventionnelle>(tableVariable_conventionnelle.enregistrements);
                    }
                    finally
                    {
                        verrouVariableConventionnelle.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _VariableConventionnelle[serveur];
            }
            finally
            {
                verrouVariableConventionnelle.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Variable_conventionnelle as obsolete for this server.
        /// </summary>
        private static void InvaliderVariableConventionnelle(string serveur)
        {
            if (!_VariableConventionnelle.ContainsKey(serveur))
                return;

            verrouVariableConventionnelle.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _VariableConventionnelle[serveur].Obsolete = true;
            }
            finally
            {
                verrouVariableConventionnelle.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Version

        /// <summary>
        /// Version cache per server, read on first use.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVersion>> _Version = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVersion>>();

        private static readonly ReaderWriterLock verrouVersion = new ReaderWriterLock();

        /// <summary>
        /// Returns the Version cache, reading the table only when the server has no valid entry.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrVersion> GetVersion(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouVersion.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_Version.ContainsKey(serveur) || _Version[serveur].Obsolete)
                {
                    LockCookie cookie = verrouVersion.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_Version.ContainsKey(serveur))
                        {
                            if (_Version[serveur].Obsolete)
                                _Version[serveur].Dispose();
                            else
                                return _Version[serveur];
                        }

                        BRIDATOTableVersion tableVersion = new BRIDATOTableVersion(paieCommun);
                        // Stores the Version cache built from the table's enregistrements.
                        _Version[serveur] = new CacheBRIDATOEnr<BRIDATOEnrVersion>(tableVersion.enregistrements);
                    }
                    finally
                    {
                        verrouVersion.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _Version[serveur];
            }
            finally
            {
                verrouVersion.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Version as obsolete for this server.
        /// </summary>
        private static void InvaliderVersion(string serveur)
        {
            if (!_Version.ContainsKey(serveur))
                return;

            verrouVersion.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _Version[serveur].Obsolete = true;
            }
            finally
            {
                verrouVersion.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Version_base

        /// <summary>
        /// Version_base cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVersion_base>> _VersionBase = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrVersion_base>>();

        private static readonly ReaderWriterLock verrouVersionBase = new ReaderWriterLock();

        /// <summary>
        /// Returns the Version_base cache for the connection's server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrVersion_base> GetVersionBase(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouVersionBase.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_VersionBase.ContainsKey(serveur) || _VersionBase[serveur].Obsolete)
                {
                    LockCookie cookie = verrouVersionBase.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_VersionBase.ContainsKey(serveur))
                        {
                            if (_VersionBase[serveur].Obsolete)
                                _VersionBase[serveur].Dispose();
                            else
                                return _VersionBase[serveur];
                        }

                        BRIDATOTableVersion_base tableVersion_base = new BRIDATOTableVersion_base(paieCommun);
                        // Stores the Version_base cache for this server.
                        _VersionBase[serveur] = new CacheBRIDATOEnr<BRIDATOEnrVersion_base>(tableVersion_base.enregistrements);
                    }
                    finally
                    {
                        verrouVersionBase.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _VersionBase[serveur];
            }
            finally
            {
                verrouVersionBase.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Version_base as obsolete under the writer lock.
        /// </summary>
        private static void InvaliderVersionBase(string serveur)
        {
            if (!_VersionBase.ContainsKey(serveur))
                return;

            verrouVersionBase.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _VersionBase[serveur].Obsolete = true;
            }
            finally
            {
                verrouVersionBase.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Zone_contrat_conditionnelle_liste

        /// <summary>
        /// Zone_contrat_conditionnelle_liste cache per server. It is not preloaded.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrZone_contrat_conditionnelle_liste>> _ZoneContratConditionnelleListe = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrZone_contrat_conditionnelle_liste>>();

        private static readonly ReaderWriterLock verrouZoneContratConditionnelleListe = new ReaderWriterLock();

        /// <summary>
        /// Returns the Zone_contrat_conditionnelle_liste cache, loading it on the first request and
        /// after each invalidation.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrZone_contrat_conditionnelle_liste> GetZoneContratConditionnelleListe(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouZoneContratConditionnelleListe.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_ZoneContratConditionnelleListe.ContainsKey(serveur) || _ZoneContratConditionnelleListe[serveur].Obsolete)
                {
                    LockCookie cookie = verrouZoneContratConditionnelleListe.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_ZoneContratConditionnelleListe.ContainsKey(serveur))
                        {
                            if (_ZoneContratConditionnelleListe[serveur].Obsolete)
                                _ZoneContratConditionnelleListe[serveur].Dispose();
                            else
                                return _ZoneContratConditionnelleListe[serveur];
                        }

                        BRIDATOTableZone_contrat_conditionnelle_liste tableZone_contrat_conditionnelle_liste = new BRIDATOTableZone_contrat_conditionnelle_liste(paieCommun);
                        // Stores the Zone_contrat_conditionnelle_liste cache under the server key.
                        _ZoneContratConditionnelleListe[serveur] = new CacheBRIDATOEnr<BRIDATOEnrZone_contrat_conditionnelle_liste>(tableZone_contrat_conditionnelle_liste.enregistrements);
                    }
                    finally
                    {
                        verrouZoneContratConditionnelleListe.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _ZoneContratConditionnelleListe[serveur];
            }
            finally
            {
                verrouZoneContratConditionnelleListe.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Marks Zone_contrat_conditionnelle_liste as obsolete for this server.
        /// </summary>
        private static void InvaliderZoneContratConditionnelleListe(string serveur)
        {
            if (!_ZoneContratConditionnelleListe.ContainsKey(serveur))
                return;

            verrouZoneContratConditionnelleListe.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _ZoneContratConditionnelleListe[serveur].Obsolete = true;
            }
            finally
            {
                verrouZoneContratConditionnelleListe.ReleaseWriterLock();
            }
        }

        #endregion

        #region Table Periodes_calcul_indemnite

        /// <summary>
        /// Periodes_calcul_indemnite cache per server, loaded lazily.
        /// </summary>
        private static readonly Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrPeriodes_calcul_indemnite>> _PeriodesCalculIndemnite = new Dictionary<string, CacheBRIDATOEnr<BRIDATOEnrPeriodes_calcul_indemnite>>();

        private static readonly ReaderWriterLock verrouPeriodesCalculIndemnite = new ReaderWriterLock();

        /// <summary>
        /// Returns the Periodes_calcul_indemnite cache for the connection's server.
        /// </summary>
        public static CacheBRIDATOEnr<BRIDATOEnrPeriodes_calcul_indemnite> GetPeriodesCalculIndemnite(BRIDATOBddDiaClientCnx cnxDia)
        {
            verrouPeriodesCalculIndemnite.AcquireReaderLock(Timeout.Infinite);
            try
            {
                BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
                string serveur = paieCommun.host + ":" + paieCommun.port;
                if (!_PeriodesCalculIndemnite.ContainsKey(serveur) || _PeriodesCalculIndemnite[serveur].Obsolete)
                {
                    LockCookie cookie = verrouPeriodesCalculIndemnite.UpgradeToWriterLock(Timeout.Infinite);
                    try
                    {
                        if (_PeriodesCalculIndemnite.ContainsKey(serveur))
                        {
                            if (_PeriodesCalculIndemnite[serveur].Obsolete)
                                _PeriodesCalculIndemnite[serveur].Dispose();
                            else
                                return _PeriodesCalculIndemnite[serveur];
                        }

                        BRIDATOTablePeriodes_calcul_indemnite tablePeriodes_calcul_indemnite = new BRIDATOTablePeriodes_calcul_indemnite(paieCommun);
                        // Stores the Periodes_calcul_indemnite cache built from the table's
                        // enregistrements.
                        _PeriodesCalculIndemnite[serveur] = new CacheBRIDATOEnr<BRIDATOEnrPeriodes_calcul_indemnite>(tablePeriodes_calcul_indemnite.enregistrements);
                    }
                    finally
                    {
                        verrouPeriodesCalculIndemnite.DowngradeFromWriterLock(ref cookie);
                    }
                }
                return _PeriodesCalculIndemnite[serveur];
            }
            finally
            {
                verrouPeriodesCalculIndemnite.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Flags Periodes_calcul_indemnite as obsolete. It is the last table flagged by
        /// InvaliderCachesAuto.
        /// </summary>
        private static void InvaliderPeriodesCalculIndemnite(string serveur)
        {
            if (!_PeriodesCalculIndemnite.ContainsKey(serveur))
                return;

            verrouPeriodesCalculIndemnite.AcquireWriterLock(Timeout.Infinite);
            try
            {
                _PeriodesCalculIndemnite[serveur].Obsolete = true;
            }
            finally
            {
                verrouPeriodesCalculIndemnite.ReleaseWriterLock();
            }
        }

        #endregion

        /// <summary>
        /// Flags the 53 tables other than ligne_grille as obsolete for one server, then clears that
        /// server's preload flag. Each InvaliderX takes and releases its own writer lock in turn,
        /// so the tables become obsolete one after another rather than all at once. Only Invalider
        /// calls this method.
        /// </summary>
        private static void InvaliderCachesAuto(string serveur)
        {
            // ligne_grille is not in this list; Invalider flags it before calling this method.
            InvaliderBlocDsn(serveur);
            InvaliderCodeTypePers(serveur);
            InvaliderConditionCritere(serveur);
            InvaliderConditionRegle(serveur);
            InvaliderConvCol(serveur);
            InvaliderConvColRegle(serveur);
            InvaliderCritereValeurs(serveur);
            InvaliderDsnControle(serveur);
            InvaliderEltComposant(serveur);
            InvaliderEltLimiteProrataAbs(serveur);
            InvaliderEltProrataAbs(serveur);
            InvaliderEltRegleCalcul(serveur);
            InvaliderEltRegleParam(serveur);
            InvaliderEvtAcquisitionCp(serveur);
            InvaliderEvtFamille(serveur);
            InvaliderEvtType(serveur);
            InvaliderFamille(serveur);
            InvaliderFamilleRubrique(serveur);
            InvaliderGestionBaseAssuj(serveur);
            InvaliderGrille(serveur);
            InvaliderLibelleDucs(serveur);
            InvaliderLibelleReference(serveur);
            InvaliderLignePlanPaie(serveur);
            InvaliderListeDsn(serveur);
            InvaliderListeOpca(serveur);
            InvaliderListeTypeRegle(serveur);
            InvaliderMemoire(serveur);
            InvaliderModeleParam(serveur);
            InvaliderMotifAbs(serveur);
            InvaliderMotifEvtCourrier(serveur);
            InvaliderOrganisme(serveur);
            InvaliderParametre(serveur);
            InvaliderParametreConventionnel(serveur);
            InvaliderParametreDsn(serveur);
            InvaliderParamEvenement(serveur);
            InvaliderPenibilite(serveur);
            InvaliderPlanPaie(serveur);
            InvaliderQualification(serveur);
            InvaliderReference(serveur);
            InvaliderRegle(serveur);
            InvaliderRegroupement(serveur);
            InvaliderRobotRallevo(serveur);
            InvaliderRubrique(serveur);
            InvaliderServiceSante(serveur);
            InvaliderTauxOrganisme(serveur);
            InvaliderTypeExoneration(serveur);
            InvaliderTypeTauxOrganisme(serveur);
            InvaliderVariable(serveur);
            InvaliderVariableConventionnelle(serveur);
            InvaliderVersion(serveur);
            InvaliderVersionBase(serveur);
            InvaliderZoneContratConditionnelleListe(serveur);
            InvaliderPeriodesCalculIndemnite(serveur);

            // TryUpdate changes the flag only from true to false. A server that was never
            // preloaded gets no entry, and a flag that is already false stays false.
            prechargementEffectue.TryUpdate(serveur, false, true);
        }

        /// <summary>
        /// Précharge les caches générés automatiquement, à ne faire qu'une fois pour un serveur MySQL donné.
        /// </summary>
        /// <param name="cnxDia"></param>
        /// <returns>true si le préchargement a été effectué, false s'il ne l'a pas été car il l'a déjà été pour ce serveur MySQL</returns>
        private static bool PrechargerCachesAuto(BRIDATOBddDiaClientCnx cnxDia)
        {
            // Builds the same host and port key as the GetX methods, so the preload flag and the
            // caches refer to the same server.
            BRIDATOBddMySQLCnx paieCommun = cnxDia.getConnexionPaieCommun();
            string serveur = paieCommun.host + ":" + paieCommun.port;

            bool dejaPrecharge;
            // A true flag means a preload has already started for this server since the last
            // invalidation. Nothing is loaded, and the false result tells Precharger to skip
            // ligne_grille as well.
            if (prechargementEffectue.TryGetValue(serveur, out dejaPrecharge) && dejaPrecharge)
                return false;
            // The flag is set before any table is read, so a Precharger that checks after this
            // point returns early instead of loading the same tables. If a load below throws, the
            // flag stays true, and later Precharger calls skip the preload until Invalider clears
            // it.
            prechargementEffectue.AddOrUpdate(serveur, true, (k, v) => true);

            // Each GetX loads its table if it is absent or obsolete and returns the cache, which
            // is discarded here; the aim is to fill the static dictionaries. Thirteen tables are
            // loaded in this order. The other tables stay lazy until their GetX is first called.
            GetConditionCritere(cnxDia);
            GetConditionRegle(cnxDia);
            GetConvCol(cnxDia);
            GetConvColRegle(cnxDia);
            GetCritereValeurs(cnxDia);
            GetEltComposant(cnxDia);
            GetEltRegleCalcul(cnxDia);
            GetEltRegleParam(cnxDia);
            GetGrille(cnxDia);
            GetLibelleReference(cnxDia);
            GetParametreConventionnel(cnxDia);
            GetReference(cnxDia);
            GetRegle(cnxDia);

            // true lets Precharger go on to load ligne_grille.
            return true;
        }
    }
}
