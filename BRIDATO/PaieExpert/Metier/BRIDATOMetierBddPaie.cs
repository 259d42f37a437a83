/*
 * Checks that a payroll database schema exists at the version this program expects, and creates or
 * upgrades it if not; it also holds the client connection and the common payroll connection for
 * subclasses. ControlerStructureBdd picks the target version, connection factory, schema name and
 * server for the requested database type. It then either builds the schema from ini and SQL
 * descriptions read from the common base, or migrates the existing one. Both paths run under a
 * MySQL named lock taken with AcquerirVerrou and released by LibererVerrou in a finally block. A
 * second process that finds the lock taken fails with MiseAjourException instead of waiting, and
 * estMajEnCours lets callers poll that same lock.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.IO;
using System.Threading;

namespace BRIDATO.PaieExpert.Metier
{
    public abstract class BRIDATOMetierBddPaie
    {
        protected readonly BRIDATOBddDiaClientCnx cnxDia;
        /// <summary>
        /// Taken from cnxDia at construction and possibly null; the creation path in
        /// ControlerStructureBdd checks it before reading the stored descriptions.
        /// </summary>
        protected readonly BRIDATOBddMySQLCnx cnxCommun;

        public BRIDATOMetierBddPaie(BRIDATOBddDiaClientCnx cDia)
        {
            // A null client connection is rejected here because every other member reads settings,
            // credentials and connections from cnxDia.
            this.cnxDia = cDia ?? throw new BRIDATOException("Connexion inexistante");
            this.cnxCommun = this.cnxDia.getConnexionPaieCommun();
        }

        #region gestion du verrou
        /// <summary>
        /// Lock names are this prefix, an underscore and the lowercased base name, so paie_ABC
        /// gives VERROU_RALLEVO_paie_abc; LibererVerrou and estMajEnCours write the same prefix as
        /// a literal, and all three must match or release and polling would target a different
        /// lock.
        /// </summary>
        private const string prefixeVerrouRallevo = "VERROU_RALLEVO";

        /// <summary>
        /// Demande un verrou sur la base spécifiée
        /// </summary>
        /// <param name="nomBase">Le nom de la base sur laquelle on souhaite un verrou</param>
        /// <param name="cnxS">La connexion au serveur SQL</param>
        /// <param name="attenteSecondes">Attente en seconde pour obtenir le verrou</param>
        /// <returns>True si le verrou a été acquis, false sinon</returns>
        private protected bool AcquerirVerrou(BRIDATOBddCnx cnxS, string nomBase, int attenteSecondes = 0)
        {
            // Named locks are implemented only for MySQL connections; any other connection type
            // throws NotImplementedException.
            if (!(cnxS is BRIDATOBddMySQLCnx cnxMySQL))
                throw new NotImplementedException("verrou pas géré pour ce type de connexion " + cnxS.GetType().ToString());
            else
            {
                // The base name is lowercased, with backslashes and single quotes doubled, so it
                // fits inside the quoted SQL literal; GET_LOCK returns 1 when the lock is obtained
                // within attenteSecondes, 0 on timeout and NULL on error.
                using (ACDSQL sql = new ACDSQL(cnxMySQL))
                {
                    // https://dev.mysql.com/doc/refman/8.0/en/locking-functions.html#function_get-lock
                    // https://dev.mysql.com/doc/refman/5.7/en/locking-functions.html#function_get-lock
                    // ne pas utiliser l'adresse si on utilise MySQL
                    if (sql.Exec($"SELECT GET_LOCK('{prefixeVerrouRallevo}_{nomBase.ToLower().Replace("\\", "\\\\").Replace("'", "''")}', {attenteSecondes})") && sql.Suivant())
                    {
                        if (sql.bdd is BRIDATOBddMySQL MySQL)
                        {
                            // A NULL result is raised as an exception rather than returned as
                            // false, so false means the lock is held elsewhere.
                            if (MySQL.dataReader.IsDBNull(0))
                                throw new BRIDATOException("Une erreur s'est produite lors du verrouillage de la base de données (GET_LOCK(VERROU_RALLEVO_" + nomBase + ")).");
                            else
                                return MySQL.dataReader.GetInt32(0) == 1;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Relâche le verrou posé par la méthode AcquerirVerrou
        /// </summary>
        /// <param name="nomBase">Le nom de la base sur laquelle on souhaite libérer le verrou</param>
        /// <param name="cnxS">La connexion au serveur SQL</param>
        private protected void LibererVerrou(BRIDATOBddCnx cnxS, string nomBase)
        {
            if (!(cnxS is BRIDATOBddMySQLCnx cnxMySQL))
                throw new NotImplementedException("verrou pas géré pour ce type de connexion " + cnxS.GetType().ToString());
            else
            {
                // The lock name is rebuilt with the same lowercasing and escaping as in
                // AcquerirVerrou; ControlerStructureBdd passes the same cnxSystem object to both
                // calls, since MySQL named locks belong to the session that took them.
                using (ACDSQL sql = new ACDSQL(cnxMySQL))
                    sql.Exec("SELECT RELEASE_LOCK('VERROU_RALLEVO_" + nomBase.ToLower().Replace("\\", "\\\\").Replace("'", "''") + "')");
            }
        }

        /// <summary>
        /// Permet de savoir si une opération de mise à jour de base de données est en cours
        /// </summary>
        /// <param name="cnxS">La connexion au serveur SQL à interroger</param>
        /// <param name="nomBase">Le nom de la base sur laquelle on souhaite tester le vérrou</param>
        /// <param name="attenteSecondes">Concerve l'appel pendant N secondes pour voir si le processus se termine</param>
        /// <returns>True s'il y a une opération en cours, false sinon</returns>
        private protected bool estMajEnCours(BRIDATOBddCnx cnxS, string nomBase, int attenteSecondes = 0)
        {
            if (!(cnxS is BRIDATOBddMySQLCnx cnxMySQL))
                throw new NotImplementedException("verrou pas géré pour ce type de connexion " + cnxS.GetType().ToString());
            else
            {
                try
                {
                    // Negative waits count as zero; with attenteSecondes 2 the loop checks, sleeps
                    // 500 ms and repeats, giving five checks over about two seconds, then returns
                    // true if the lock is still held.
                    int attenteMillisecondes = Math.Max(0, attenteSecondes) * 1000;
                    while (true)
                    {
                        bool estLibre = false;
                        using (ACDSQL sql = new ACDSQL(cnxMySQL))
                        {
                            if (sql.Exec("SELECT IS_USED_LOCK('VERROU_RALLEVO_" + nomBase.ToLower().Replace("\\", "\\\\").Replace("'", "''") + "')") && sql.Suivant())
                            {
                                // IS_USED_LOCK returns the holding connection id, or NULL when the
                                // lock is free, so estLibre is true while some session holds it.
                                if (sql.bdd is BRIDATOBddMySQL MySQL)
                                    estLibre = !MySQL.dataReader.IsDBNull(0);
                            }
                        }

                        // sortir car process plus actif
                        if (!estLibre)
                            break;

                        // on repasse pour voir s'il se rend compte du kill
                        if (attenteMillisecondes <= 0)
                            return true;
                        else
                        {
                            int sleepMil = Math.Min(Math.Max(0, attenteMillisecondes), 500);
                            Thread.Sleep(sleepMil);
                            attenteMillisecondes -= sleepMil;
                        }
                    }
                    // Reached once the lock is seen free, meaning no update is running.
                    return false;
                }
                catch
                {
                    // Any exception while querying or sleeping is reported as no update in
                    // progress.
                    return false;
                }
            }
        } 
        #endregion
        /// <summary>
        /// Ensures the schema for typeBdd is at versionMaj and returns a connection to it through
        /// connexionMaj. A missing schema is created, an older one is migrated, and a newer one is
        /// refused with a BRIDATOException. connexionMaj can come back null if creation ran but the
        /// new base still cannot be opened.
        /// </summary>
        private protected void ControlerStructureBdd(out BRIDATOBddCnx connexionMaj, BRIDATOTableVersion_base.TypeBDD typeBdd)
        {
            int versionMaj;
            Func<BRIDATOBddCnx> fCnx;
            string nomBase;
            string srv;
            // Set only in the payroll case; the other cases migrate structure without a data step.
            Action<BRIDATOBddMySQLCnx, int, int> mettreAJourDonnees = null;
            switch (typeBdd)
            {
                case BRIDATOTableVersion_base.TypeBDD.DossierCommunDsn:
                    // The schema name comes from the current dossier code, so both dossier cases
                    // require a current dossier.
                    if (this.cnxDia.adresseEnCours == null)
                        throw new Exception(string.Format("Pas de dossier en cours, impossible de mettre à jour la base {0}", typeBdd));

                    // Target structure version, compared below with the version stored in the
                    // existing schema.
                    versionMaj = 46;
                    fCnx = () => this.cnxDia.getConnexionPaieDsnAdresseEnCours();
                    // For a dossier coded ABC this gives dsn_ABC; dossier bases use the data
                    // server, while the supervisor base uses the common server.
                    nomBase = $"dsn_{this.cnxDia.adresseEnCours.sCode}";
                    srv = this.cnxDia.RecupererEnvironnementPaie().sSrvdataRallevo;
                    break;

                case BRIDATOTableVersion_base.TypeBDD.DossierCommunPaie:
                    if (this.cnxDia.adresseEnCours == null)
                        throw new Exception(string.Format("Pas de dossier en cours, impossible de mettre à jour la base {0}", typeBdd));

                    versionMaj = 230;
                    fCnx = () => this.cnxDia.GetConnexionPaieAdresseEnCours();
                    nomBase = $"paie_{this.cnxDia.adresseEnCours.sCode}";
                    srv = this.cnxDia.RecupererEnvironnementPaie().sSrvdataRallevo;
                    // Runs after the structural migration with the versions before and after, so a
                    // base at 228 gives MettreAJourPaie(cnxSystem, 228, 230).
                    mettreAJourDonnees = (MaJBddPaieCnx, versionAvant, versionApres) => MiseAJourDonneeBDD.MettreAJourPaie(MaJBddPaieCnx, versionAvant, versionApres);
                    break;

                case BRIDATOTableVersion_base.TypeBDD.Common:
                    // The common base is returned as is, with no version check, creation or lock.
                    connexionMaj = this.cnxDia.getConnexionPaieCommun();
                    return;

                case BRIDATOTableVersion_base.TypeBDD.Superviseur:
                    versionMaj = 6;
                    fCnx = () => this.cnxDia.getConnexionPaieSuperviseur();
                    nomBase = "c_superviseur_paie";
                    srv = this.cnxDia.RecupererEnvironnementPaie().sSrvcommunRallevo;
                    break;

                default:
                    throw new Exception(string.Format("Mise à jour de la base {0} non gérée", typeBdd));
            }

            FileInfo cheminIni = null;
            FileInfo cheminSql = null;
            // A null connection from the factory is taken to mean the schema does not exist yet.
            connexionMaj = fCnx();
            try
            {
                // si la base de données n'existe pas (première fois sur la machine), on la crée.
                if (connexionMaj == null)
                {
                    //impossible de se connecter, il faut créer la base
                    BridatoTrace.TraceInformation($"La création de la base {typeBdd.EnChaine()} est nécessaire");

                    // lire l'ini et les sql à partir des communs
                    if (this.cnxCommun == null)
                        throw new Exception($"La connexion à la base des communs de paie n'a pas été créée. (Serveur : '{this.cnxDia.RecupererEnvironnementPaie()?.sSrvcommunRallevo}')");

                    // Both descriptions are read for the target version: the ini description is
                    // mandatory and the SQL script is optional, hence the different null handling
                    // below.
                    byte[] contenuIni = (new BRIDATOTableVersion_base(this.cnxCommun)).RecupererDescriptionIni(typeBdd, versionMaj);
                    byte[] contenuSql = (new BRIDATOTableVersion_base(this.cnxCommun)).RecupererStructBaseSql(typeBdd, versionMaj);
                    if (contenuIni == null)
                    {
                        BridatoTrace.TraceError($"La description de la base {typeBdd.EnChaine()} version {versionMaj} est introuvable dans les communs de Paie");
                        throw new BRIDATOException("Impossible d'accéder au programme, une mise à jour est nécessaire. Veuillez contacter votre cabinet.");
                    }

                    // The stored bytes are written to temporary files because the model builder
                    // takes paths; the outer finally deletes them whatever the outcome.
                    cheminIni = BRIDATOFile.getFichierTemporaire();
                    BRIDATOFile.ByteToFile(contenuIni, cheminIni);

                    if (contenuSql != null)
                    {
                        cheminSql = BRIDATOFile.getFichierTemporaire();
                        BRIDATOFile.ByteToFile(contenuSql, cheminSql);
                    }

                    //créer la base
                    using (BRIDATOBddMySQLCnx cnxSystem = new BRIDATOBddMySQLCnx())
                    {
                        try
                        {
                            // The system account connects with an empty database name because the
                            // schema is not created yet; connection errors are rethrown with the
                            // server name.
                            cnxSystem.Connect(this.cnxDia.UserSystem, this.cnxDia.PassSystem, srv, "");
                        }
                        catch (Exception ex)
                        {
                            throw new Exception($"Erreur lors de la connection au serveur '{srv}' :" +
                                $" {ex.GetType()} - {ex.Message}");
                        }

                        // Zero wait: if another process holds the lock for this base, this one
                        // gives up at once with MiseAjourException.
                        if (!AcquerirVerrou(cnxSystem, nomBase, 0))
                            throw new MiseAjourException($"Un autre programme fait une mise à jour de base de données {typeBdd.EnChaine()}. Celle-ci est momentanément inaccessible. Veuillez réessayer plus tard.");

                        try
                        {
                            using (ACDSQL sql = new ACDSQL(cnxSystem))
                            {
                                string nomCreationBase = nomBase;
                                // Backticks in the name are doubled to stay inside the quoted
                                // identifier; ChangeDatabase then targets the new schema.
                                sql.ExecClose("create schema `" + nomCreationBase.Replace("`", "``") + "`");
                                sql.ChangeDatabase(nomCreationBase);
                            }
                            new BRIDATODescriptionModele(cnxSystem).creerBDD(cheminIni.FullName, cheminSql != null ? cheminSql.FullName : null);

                            // The factory is called again to check the new schema opens; if it
                            // does not, only an error is traced and connexionMaj stays null.
                            connexionMaj = fCnx();
                            if (connexionMaj == null)
                                BridatoTrace.TraceError("echec de création de la base de donnée");
                            else
                                BridatoTrace.TraceInformation("la base de donnée à été créée");
                        }
                        finally
                        {
                            // Released in finally so a failed creation does not leave the base
                            // locked.
                            this.LibererVerrou(cnxSystem, nomBase);
                        }
                    }
                }
                //sinon il faut peut être la mettre à jour
                else
                {
                    // Equal versions skip both branches below and return the connection unchanged.
                    int versionAvantMaj = connexionMaj.RecupererVersionBase();

                    // A base newer than versionMaj blocks access with a BRIDATOException, which
                    // the outer catch rethrows unchanged.
                    if (versionAvantMaj > versionMaj)
                    {
                        BridatoTrace.TraceError("Attention la version du programme (" + versionMaj + ") est antérieure à celle de la base de donnée (" + versionAvantMaj + ")");
                        throw new Util.BRIDATOException("Impossible d'accéder au programme, une mise à jour est nécessaire. Veuillez contacter votre cabinet.");
                    }

                    if (versionAvantMaj < versionMaj)
                    {
                        BridatoTrace.TraceInformation($"une mise à jour de base de donnée {typeBdd.EnChaine()} de la version {versionAvantMaj} vers la version {versionMaj} est nécessaire");

                        //mise à jour de la base
                        using (BRIDATOBddMySQLCnx cnxSystem = new BRIDATOBddMySQLCnx())
                        {
                            // Unlike creation, the system connection here opens the existing
                            // schema by name.
                            cnxSystem.Connect(this.cnxDia.UserSystem, this.cnxDia.PassSystem, srv, nomBase);

                            if (!AcquerirVerrou(cnxSystem, nomBase, 0))
                                throw new MiseAjourException($"Un autre programme fait une mise à jour de base de données {typeBdd.EnChaine()}. Celle-ci est momentanément inaccessible. Veuillez réessayer plus tard.");

                            try
                            {
                                // The version is read again once the lock is held; if another
                                // process completed the migration between the first read and the
                                // lock, nothing more is done.
                                if (connexionMaj.RecupererVersionBase(true) >= versionMaj)
                                {
                                    BridatoTrace.TraceInformation($"La mise à jour de base de donnée {typeBdd.EnChaine()} à été effectuée par un autre processus");
                                    return;
                                }

                                BridatoTrace.TraceInformation("début de la mise à jour");

                                try
                                {
                                    byte[] contenuIni = (new BRIDATOTableVersion_base(this.cnxCommun)).RecupererDescriptionIni(typeBdd, versionMaj);
                                    if (contenuIni == null)
                                    {
                                        BridatoTrace.TraceError($"La description de la base {typeBdd.EnChaine()} version {versionMaj} est introuvable dans les communs de Paie");
                                        throw new Util.BRIDATOException("Impossible d'accéder au programme, une mise à jour est nécessaire. Veuillez contacter votre cabinet.");
                                    }

                                    cheminIni = BRIDATOFile.getFichierTemporaire();
                                    BRIDATOFile.ByteToFile(contenuIni, cheminIni);

                                    byte[] contenuSql = (new BRIDATOTableVersion_base(this.cnxCommun)).RecupererStructBaseSql(typeBdd, versionMaj);
                                    if (contenuSql != null)
                                    {
                                        cheminSql = BRIDATOFile.getFichierTemporaire();
                                        BRIDATOFile.ByteToFile(contenuSql, cheminSql);
                                    }

                                    var modeleBdd = new BRIDATODescriptionModele(cnxSystem);
                                    // The data step is attached only when defined, and
                                    // MiseAJourBDD receives the ini path and the SQL path when one
                                    // exists.
                                    if (mettreAJourDonnees != null)
                                        modeleBdd.patchApresMigration = () => mettreAJourDonnees(cnxSystem, versionAvantMaj, versionMaj);
                                    modeleBdd.MiseAJourBDD(cheminIni.FullName, cheminSql != null ? cheminSql.FullName : null);
                                }
                                finally
                                {
                                    // Traced in finally so the resulting version is logged even
                                    // when migration throws.
                                    BridatoTrace.TraceInformation($"Version après mise à jour : {connexionMaj.RecupererVersionBase(true)}");
                                }
                            }
                            finally
                            {
                                this.LibererVerrou(cnxSystem, nomBase);
                            }
                        }
                    }
                }
            }
            catch (Util.BRIDATOException)
            {
                // BRIDATOException, including MiseAjourException, passes through untouched so its
                // message reaches the user.
                throw;
            }
            catch (Exception ex)
            {
                BridatoTrace.TraceError($"Erreur innatendue : {ex.GetType()} - {ex.Message}");
                BridatoTrace.Flush();
                // Other exceptions are traced, flushed and replaced; the message chooses creation
                // or migration by whether connexionMaj is still null.
                throw new Util.BRIDATOException(connexionMaj == null ? "Erreur lors de la création de la base" : "Erreur lors de la mise à jour de la base");
            }
            finally
            {
                if (cheminIni != null)
                    cheminIni.Delete();
                if (cheminSql != null)
                    cheminSql.Delete();
            }
        }

        /// <summary>
        /// Derives from BRIDATOException, so ControlerStructureBdd rethrows it unchanged, while
        /// callers can catch it separately to tell a base locked by another process from other
        /// failures.
        /// </summary>
        public class MiseAjourException : BRIDATO.Util.BRIDATOException
        {
            public MiseAjourException(string message) : base(message)
            {
            }
        }
    }
}
