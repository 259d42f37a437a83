using BRIDATO.DiaClient.Metier;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.VersionDonneesBase;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Concurrent;
using System.Linq;
using BRIDATOEnrParametre = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParametre;

namespace BRIDATO.PaieExpert.Metier
{
    public partial class BRIDATOMetierPaieExpert
    {
        //---------------------------------------------------------
        // Classe des erreurs.
        //---------------------------------------------------------
        /// <summary>
        /// Définition de la classe erreur.
        /// </summary>
        public class Erreur
        {
            /// <summary>
            /// Nested so the error type travels with the Erreur class; it carries the offending
            /// parameter name as ArgumentException does.
            /// </summary>
            public class BRIDATOErreurException : ArgumentException
            {
                //
                // Summary:
                //     Initializes a new instance of the System.ArgumentException class with a specified
                //     error message and the name of the parameter that causes this exception.
                //
                // Parameters:
                //   message:
                //     The error message that explains the reason for the exception.
                //
                //   paramName:
                //     The name of the parameter that caused the current exception.
                public BRIDATOErreurException(string message, string paramName)
                    : base(message, paramName)
                { }
            }

            // message de l'erreur
            public string Message { get; set; }
            // type d'information sur l'erreur
            public TypeErreur TypeErreur { get; set; }
            // champ de l'enregistrement à l'origine de l'erreur
            public string Champ { get; set; }


            // Constructeurs.
            public Erreur() { }
            public Erreur(TypeErreur type, string m, string champ)
            {
                TypeErreur = type;
                Message = m;
                Champ = champ;
            }
            public Erreur(TypeErreur type, string m)
            {
                TypeErreur = type;
                Message = m;
            }
            /// <summary>
            /// Messages without a type default to a blocking error with an empty field.
            /// </summary>
            public Erreur(string m)
                : this(TypeErreur.erreur, m, "")
            { }
            public Erreur(string m, string champ)
                : this(TypeErreur.erreur, m, champ)
            { }

        }


        //--------------------------------------------------------
        // Liste des différentes erreurs.
        //--------------------------------------------------------
        /// <summary>
        /// Type definissant ou non si les erreurs sont bloquantes o non .
        /// </summary>
        public enum TypeErreur
        {
            /// <summary>
            /// Non-blocking; erreur is the blocking level.
            /// </summary>
            avertissement,
            erreur,
            // Noms employés par la partie 003 (calcul)
            information = avertissement, ERR_ALERTE = avertissement, Erreur = erreur, ERREUR = erreur, Blocage = erreur,
        }

        /// <summary>
        /// Contrôle la version des données de la base de paie et les met à jour si nécessaire.
        /// </summary>
        private protected void ControlerVersionDonneesBddPaie(BRIDATOBddCnx cnx)
        {
            // Si verrou impossible on arrete de traiter le programme
            if (!AcquerirVerrou(cnx, cnx.database, 25))
                throw new MiseAjourException("Un autre programme fait une mise à jour de base de données " + TypeBddExtension.EnChaine(BRIDATOTableVersion_base.TypeBDD.Paie) +
                ". Celle-ci est momentanément inaccessible. Veuillez réessayer plus tard.");

            // The lock is released in finally on every path, including the early returns and a
            // failed upgrade.
            try
            {
                var versionEnBase = RecupererVersionDonnees(cnx);
                var versionCode = (IACDVersionDonnees)BRIDATOVersionDonnees.Parser(BRIDATO.PaieExpert.Gestion.VersionDonneesBase.CurrentVersion);
                var comparaison = versionEnBase.CompareTo(versionCode);

                if (comparaison == 0)
                {
                    return;
                }

                // A database newer than the code is left untouched and only a warning is traced,
                // so older code never downgrades data.
                if (comparaison > 0)
                {
                    BridatoTrace.TraceWarning("Les données de la base sont plus récentes que la version du code");
                    return;
                }

                // Upgrades run from the stored version to the code version before the new version
                // is saved, so a failed upgrade leaves the old version recorded and it is retried
                // next time.
                MiseAJourDonneesMetier.MettreAJourDonneesMetier(cnxDia, versionEnBase, versionCode);

                SauvegarderVersionDonnees(versionCode);
            }
            finally
            {
                // libère la la BDD
                LibererVerrou(cnx, cnx.database);
            }
        }

        //--------------------------------------------------------
        // Version des données métier
        //--------------------------------------------------------
        private static ConcurrentDictionary<(string, string), IACDVersionDonnees> _cache;
        /// <summary>
        /// Static, so the cached version is shared by every instance in the process.
        /// </summary>
        private static ConcurrentDictionary<(string, string), IACDVersionDonnees> Cache
        {
            get
            {
                // Lazy creation without a lock can build two dictionaries under a race; a value
                // stored in the one discarded is lost and reread from the database.
                return _cache ?? (_cache = new ConcurrentDictionary<(string, string), IACDVersionDonnees>());
            }
        }

        public IACDVersionDonnees RecupererVersionDonnees(BRIDATOBddCnx cnx, bool rafraichir = false)
        {
            var cleCache = RecupererCleCacheSelonCnx(cnx);

            // Cached values are returned without touching the database; pass rafraichir to force a
            // fresh read after another process may have changed it.
            if (!rafraichir && Cache.TryGetValue(cleCache, out var valeurEnCache))
            {
                return valeurEnCache;
            }
            var enrVersionEnBase = RecupererVersionDonneesEnBase();
            // A missing version record gives a null value to the parser.
            var versionEnBase = BRIDATOVersionDonnees.Parser(enrVersionEnBase?.sVal);

            // The cached value is always overwritten with what was just read.
            Cache.AddOrUpdate(cleCache, versionEnBase, (clé, val) => versionEnBase);
            return versionEnBase;
        }

        private BRIDATOEnrParametre RecupererVersionDonneesEnBase()
        {
            return tableParametre.RecupererParFiltre(
                    new BRIDATOEnrParametre()
                    {
                        sSection = SECTION_VERSION,
                        sEntree = ENTREE_VERSION_DONNEES,
                    }).FirstOrDefault();
        }

        private (string ipServeur, string code) RecupererCleCacheSelonCnx(BRIDATOBddCnx cnx)
        {
            // Keyed by server and file code, so the same file code on two servers is cached
            // separately.
            return (cnx.ipserveur, $"paie_{cnxDia.adresseEnCours.sCode}");
        }

        public void SauvegarderVersionDonnees(IACDVersionDonnees version)
        {
            // Reuses the existing record when present so the version entry is updated rather than
            // duplicated.
            var enreg = RecupererVersionDonneesEnBase() ?? new BRIDATOEnrParametre();

            enreg.sSection = SECTION_VERSION;
            enreg.sEntree = ENTREE_VERSION_DONNEES;
            enreg.sVal = version.ToString();

            tableParametre.SauvegardeEnregistrement(enreg);

            // Keeps the cache in step with the saved value so later reads see the new version
            // without querying the database.
            Cache.AddOrUpdate(RecupererCleCacheSelonCnx(cnx), version, (clé, val) => version);
        }
    }
}
