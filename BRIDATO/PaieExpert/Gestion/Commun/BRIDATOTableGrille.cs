using Bridato.UtilsDivers;
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table access for pay grids keyed by GRI_CODE. Deleting a grid also deletes its grid lines
    /// and its grid/agreement links on the same connection.
    /// </summary>
    internal class BRIDATOTableGrille : BRIDATOTable<BRIDATOEnrGrille>
    {
        /// <summary>
        /// Nom du champs GRI_CODE
        /// </summary>
        private const String GRI_CODE = "GRI_CODE";

        /// <summary>
        /// Nom du champs GRI_LIB
        /// </summary>
        private const String GRI_LIB = "GRI_LIB";

        /// <summary>
        /// Nom du champs GRI_I_TYPE_SORTIE
        /// </summary>
        private const String GRI_I_TYPE_SORTIE = "GRI_I_TYPE_SORTIE";

        /// <summary>
        /// Nom du champs GRI_REF_VAL_E1
        /// </summary>
        private const String GRI_REF_VAL_E1 = "GRI_REF_VAL_E1";

        /// <summary>
        /// Nom du champs GRI_REF_VAL_E2
        /// </summary>
        private const String GRI_REF_VAL_E2 = "GRI_REF_VAL_E2";

        /// <summary>
        /// Nom du champs GRI_LIB_VAL_E1
        /// </summary>
        private const String GRI_LIB_VAL_E1 = "GRI_LIB_VAL_E1";

        /// <summary>
        /// Nom du champs GRI_LIB_VAL_E2
        /// </summary>
        private const String GRI_LIB_VAL_E2 = "GRI_LIB_VAL_E2";

        /// <summary>
        /// Nom du champs GRI_B_SORTIE_BASE_SAL
        /// </summary>
        private const String GRI_B_SORTIE_BASE_SAL = "GRI_B_SORTIE_BASE_SAL";

        /// <summary>
        /// Nom du champs GRI_B_SORTIE_TAUX_SAL
        /// </summary>
        private const String GRI_B_SORTIE_TAUX_SAL = "GRI_B_SORTIE_TAUX_SAL";

        /// <summary>
        /// Nom du champs GRI_B_SORTIE_MTT_SAL
        /// </summary>
        private const String GRI_B_SORTIE_MTT_SAL = "GRI_B_SORTIE_MTT_SAL";

        /// <summary>
        /// Nom du champs GRI_B_SORTIE_BASE_PAT
        /// </summary>
        private const String GRI_B_SORTIE_BASE_PAT = "GRI_B_SORTIE_BASE_PAT";

        /// <summary>
        /// Nom du champs GRI_B_SORTIE_TAUX_PAT
        /// </summary>
        private const String GRI_B_SORTIE_TAUX_PAT = "GRI_B_SORTIE_TAUX_PAT";

        /// <summary>
        /// Nom du champs GRI_B_SORTIE_MTT_PAT
        /// </summary>
        private const String GRI_B_SORTIE_MTT_PAT = "GRI_B_SORTIE_MTT_PAT";

        /// <summary>
        /// Nom du champs GRI_I_TYPE
        /// </summary>
        private const String GRI_I_TYPE = "GRI_I_TYPE";

        /// <summary>
        /// Nom du champs GRI_TYP_VAL_E1
        /// </summary>
        private const String GRI_TYP_VAL_E1 = "GRI_TYP_VAL_E1";

        /// <summary>
        /// Nom du champs GRI_TYP_VAL_E2
        /// </summary>
        private const String GRI_TYP_VAL_E2 = "GRI_TYP_VAL_E2";

        /// <summary>
        /// Nom du champs REF_ID_VAL_E1
        /// </summary>
        private const String REF_ID_VAL_E1 = "REF_ID_VAL_E1";

        /// <summary>
        /// Nom du champs REF_ID_VAL_E2
        /// </summary>
        private const String REF_ID_VAL_E2 = "REF_ID_VAL_E2";

        /// <summary>
        /// Table interne utilisée pour les chargements lors des suppressions
        /// </summary>
        private BRIDATOTableGrille tableInterne;

        /// <summary>
        /// Enregistrements inclus dans la table.
        /// </summary>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrGrille[] enregistrements
        {
            get
            {
                // The getter sorts by sCode and returns a new array on each read, so the order the
                // base query produced is lost and changes to the returned array do not reach the
                // base records.
                return base.enregistrements.OrderBy(enr => enr.sCode).ToArray();
            }
        }

        /// <summary>
        /// Retourne les enregistrement correspondant à la clause where des enregistrement passés en argument.
        /// le résultat est affectés aux enregistrements de l'instance
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements modèles</param>
        /// <param name="psOrderBy">Ordre dans lequel doivent être les enregistrements (nom du champs SQL seul pour le moment)</param>
        /// <param name="psLimit">Restrictions sur les enregistrements à récupérer(par exemple : last sert à récupérer le dernier enregistrement)</param>
        /// <returns>Nombre d'enregistrements trouvés.</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrGrille[] enrsFiltre, String psOrderBy = "", String psLimit = "")
        {
            // This passes straight through to the base and returns a count instead of the records.
            // Callers are meant to use RecupererParFiltre.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Charge tous les identifiants enregistrementGrilles possibles.
        /// Attention, peut prendre un certain temps et ne pas être débrayable selon les implémentations (échec de portabilité).
        /// Si il y a trop d'enregistrements dans la table, il est préférable de passer par BRIDATOQuery.
        /// Remplace le résultat de la requête précédente par les nouveaux résultats.
        /// </summary>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Charge tous les enregistrementGrilles de la base.
        /// Attention, peut prendre un certain temps et ne pas être débrayable selon les implémentations (échec de portabilité).
        /// Si il y a trop d'enregistrements dans la table, il est préférable de passer par BRIDATOQuery.
        /// Les enregistrements sont triés selon l'ordre du code de la table.
        /// </summary>
        /// <returns>Enregistrements de la base</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille[] RecupererTous()
        {
            // Loading all rows replaces whatever result the instance held before. The records
            // returned are the code-sorted copy.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="enrsFiltre">
        /// Enregistrements déterminant les conditions de la requête. 
        /// Il n'est pas possible de filter après les opérations, le faire directement avec une requête.
        /// </param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille[] RecupererParFiltre(params BRIDATOEnrGrille[] enrsFiltre)
        {
            // With no arguments, params gives an empty array, so the empty-filter guard below
            // returns no rows instead of the whole table.
            return this.RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="enrsFiltre">
        /// Enregistrements déterminant les conditions de la requête. 
        /// Il n'est pas possible de filter après les opérations, le faire directement avec une requête.
        /// </param>
        /// <param name="psOrderBy">Ordre dans lequel doivent être les enregistrements (nom du champs SQL seul en cours)</param>
        /// <param name="psLimit">Restrictions sur les enregistrements à récupérer (par exemple : last sert à récupérer le dernier enregistrement)</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille[] RecupererParFiltre(IEnumerable<BRIDATOEnrGrille> enrsFiltre, String psOrderBy, String psLimit = "")
        {
            // An empty or null filter returns an empty array without touching the database.
            // Without this guard a query with no condition could select every row.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrGrille[0];
            }
            // The base stores the query result in the instance, so this replaces the records from
            // any earlier call on the same object.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The null fallback guarantees callers always get an array, never null.
            return enregistrements ?? new BRIDATOEnrGrille[0];
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="condition">Clause WHERE sous forme de chaine de caractères</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        public BRIDATOEnrGrille[] RecupererParCondition(String condition)
        {
            // The condition goes to the base as is, with no null or empty check. The result has no
            // null fallback, unlike RecupererParFiltre.
            base.SQLSelectEnregistrements(condition);
            return enregistrements;
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête en filtrant avec la clé primaire
        /// </summary>
        /// <param name="cles">Liste des clés primaire selon lesquelles il faut filtrer</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille[] RecupererParListeCles(IEnumerable<String> cles)
        {
            // A null key list stays null through ?. and ends in the empty-filter guard, so it
            // returns an empty array. Each key becomes a template holding only sCode, so the
            // filter matches any of the given codes.
            return RecupererParFiltre(cles?.Select(c => new BRIDATOEnrGrille { sCode = c }), "", "");
        }

        /// <summary>
        /// Supprime les enregistrements de cette table dans les tables de détails situées sur la même base de données que cette table.
        /// </summary>
        /// <param name="enrs">Tableau d'enregistrements dont il faut supprimer les enregistrements associés dans les tables de détails</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        private void SupprimerDansTablesDetails(BRIDATOEnrGrille[] enrs)
        {
            // The sequence is lazy and is enumerated again by each detail table. This is harmless
            // because enrs is an array that does not change meanwhile.
            IEnumerable<String> lescles = enrs.Select(e => e.sCode);

            // Detail rows are removed before the grid rows themselves, so no line or agreement
            // link is left pointing at a missing grid.
            new BRIDATOTableLigne_grille(cnx).DeleteEnregistrementsParGrilles(lescles);
            new BRIDATOTableGrille_conventionnelle(cnx).DeleteEnregistrementsParGrilles(lescles);
        }

        /// <summary>
        /// Reloads go through a separate instance so that selecting a record for deletion does not
        /// overwrite the records this instance holds. The instance is rebuilt when cnx has changed,
        /// so it always queries the current connection.
        /// </summary>
        private BRIDATOTableGrille GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableGrille(cnx);
            }
            return tableInterne;
        }

        /// <summary>
        /// Supprime l'enregistrement de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrement(BRIDATOEnrGrille enregistrement)
        {
            if (enregistrement == null)
            {
                // A null record counts as successfully deleted, since there is nothing to remove.
                return true;
            }
            // Wrapping the record in an array routes it through the cascade in
            // DeleteEnregistrements.
            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Supprime l'enregistrement de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="clePrimaire">Clé primaire de l'enregistrement à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrement(Object clePrimaire)
        {
            // The key is looked up on the internal table so that the records held by this instance
            // stay untouched. A missing key is treated as already deleted.
            BRIDATOEnrGrille enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }
            return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="enrs">Liste des enregistrements à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrements(BRIDATOEnrGrille[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // Detail tables are cleared first. If the base delete then fails, the details are
            // already gone; nothing here rolls them back.
            this.SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="condition">Clause WHERE de type caractère</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrements(string condition)
        {
            // The rows are loaded first so that the detail cascade can see their codes. A plain
            // DELETE by condition would skip the cascade.
            BRIDATOEnrGrille[] enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Comptage de l'enregistrements
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements modèle</param>
        /// <returns>Nombre d'enregistrements qui vérifie la condition</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public int Compter(IEnumerable<BRIDATOEnrGrille> enrsFiltre = null)
        {
            // An empty where counts every row. That covers both a null filter and an empty
            // sequence.
            String where = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    where = outilSQL.ajouteCondition(where, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }

            // Each template becomes its own parenthesised condition and the conditions are joined
            // with OR. For example, two templates give "(c1) OR (c2)".
            return SQLCompte(where);
        }

        

        /// <summary>
        /// Constructeur de la classe BRIDATOTableGrille
        /// </summary>
        /// <param name="bddcnx">Connexeion à la Bdd</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        /// <exception cref="ArgumentNullException">Si la connexion est null</exception>
        public BRIDATOTableGrille(BRIDATOBddCnx bddcnx) : this(bddcnx, false)
        {
        }

        /// <summary>
        /// Constructeur de la classe BRIDATOTableGrille
        /// </summary>
        /// <param name="bddcnx">Connexeion à la Bdd</param>
        /// <param name="barchive">Fonctionnement en mode archive</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        /// <exception cref="ArgumentNullException">Si la connexion est null</exception>
        internal BRIDATOTableGrille(BRIDATOBddCnx bddcnx, Boolean barchive = false) : base(bddcnx, barchive)
        {
        }

        /// <summary>
        /// Retourne le type des enregistrements
        /// </summary>
        /// <returns>Type des enregistrements</returns>
        protected override Type getTypeEnregistrement()
        {
            // The base relies on this type to know which record class to build.
            return typeof(BRIDATOEnrGrille);
        }
    }
}
